// Jobs H1 (read sensors) and H2 (names and RAM) through HardwareComm; readings come from this machine.
using System.IO;
using System.Linq;
using HardwareCommon;
using Xunit;

public class HardwareCommTests
{
    [Fact]
    public void H1_GetAllInfo_GivesTheSixReadings()
    {
        var all = new HardwareComm(null).GetAllInfo();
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
        Assert.False(names.ContainsKey("NoSuchKind"));
        // The mainboard is present only when the machine gives its name.
        Assert.Equal(File.Exists("/sys/class/dmi/id/board_name") || File.Exists("/sys/class/dmi/id/product_name"), names.ContainsKey("Mainboard"));
        Assert.True(new HardwareComm(null).GetRamTotal() > 0);
    }
}
