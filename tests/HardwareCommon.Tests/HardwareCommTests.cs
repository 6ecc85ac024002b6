// Jobs H1 (read sensors) and H2 (names and RAM) through HardwareComm; readings come from this machine, except in the
// test that hands HardwareComm sensors without a reading.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using HardwareCommon;
using OpenHardwareMonitor.Hardware;
using Xunit;

/// <summary>
/// Reads real sensors of the machine running the tests, except in the last test, which puts
/// hardware with unread sensors into HardwareComm's Computer.
/// </summary>
public class HardwareCommTests
{
    [Fact]
    public void H1_GetAllInfo_GivesTheSixReadings()
    {
        var all = new HardwareComm(null).GetAllInfo();
        // The keys come in this fixed order, and usage values are percentages.
        Assert.Equal(new[] { "CPUUsage", "CPUTemp", "GPUUsage", "GPUTemp", "RamUsage", "MainboardTemp" }, all.Keys.ToArray());
        Assert.InRange(all["CPUUsage"], 0, 100);
        Assert.True(all["RamUsage"] > 0 && all["RamUsage"] <= 100);
    }

    [Fact]
    public void H2_HardwareNamesAndRamTotal()
    {
        var names = new HardwareComm(null).GetHardwareName(new[] { "CPU", "RAM", "Mainboard", "NoSuchKind" });
        Assert.False(string.IsNullOrEmpty(names["CPU"]));
        Assert.False(string.IsNullOrEmpty(names["RAM"]));
        // A kind that is not recognised is left out of the result rather than given an empty name.
        Assert.False(names.ContainsKey("NoSuchKind"));
        // The mainboard is present only when the machine gives its name.
        Assert.Equal(File.Exists("/sys/class/dmi/id/board_name") || File.Exists("/sys/class/dmi/id/product_name"), names.ContainsKey("Mainboard"));
        Assert.True(new HardwareComm(null).GetRamTotal() > 0);
    }

    // Hardware whose sensors exist but give no reading now, as a temperature without elevated rights.
    class Unread : ISensor
    {
        public SensorType SensorType { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// A null Value stands for a sensor that gives no reading now.
        /// </summary>
        public float? Value => null;
    }

    class Device : IHardware
    {
        public HardwareType HardwareType { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Empty arrays by default mean a walk over sensors or sub-hardware finds nothing instead
        /// of null.
        /// </summary>
        public ISensor[] Sensors { get; set; } = new ISensor[0];
        public IHardware[] SubHardware { get; set; } = new IHardware[0];
        public void Update() { }
        public void Accept(IVisitor visitor) { }
    }

    [Fact]
    public void H1_Sensors_without_a_reading_read_as_zero()
    {
        // The map ties the mainboard named X99-F8 to the sensor named Temperature #2, which sits
        // on the board's SuperIO sub-hardware.
        var comm = new HardwareComm(new Dictionary<string, string> { { "X99-F8", "Temperature #2" } });
        // The private computer field is read by reflection, and its Hardware is replaced with the
        // two devices built here.
        var computer = (Computer)typeof(HardwareComm).GetField("computer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(comm);
        var board = new Device { HardwareType = HardwareType.SuperIO, Sensors = new ISensor[] { new Unread { SensorType = SensorType.Temperature, Name = "Temperature #2" } } };
        typeof(Computer).GetProperty("Hardware").SetValue(computer, new IHardware[] {
            new Device { HardwareType = HardwareType.CPU, Sensors = new ISensor[] { new Unread { SensorType = SensorType.Temperature, Name = "CPU Package" } } },
            new Device { HardwareType = HardwareType.Mainboard, Name = "X99-F8", SubHardware = new IHardware[] { board } } });
        var all = comm.GetAllInfo();
        // Both temperatures have a null Value, and each reads as 0.
        Assert.Equal(0, all["CPUTemp"]);
        Assert.Equal(0, all["MainboardTemp"]);
    }
}
