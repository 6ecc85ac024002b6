// Stands in for the OpenHardwareMonitor library (namespace OpenHardwareMonitor.Hardware), which is not available
// here: only the types and members HardwareComm, HardwareInfo and UpdateVisitor use. Readings come from this
// machine's /proc and /sys: CPU load from /proc/stat (difference between two refreshes), memory from
// /proc/meminfo, temperatures from /sys/class/hwmon, the board name from /sys/class/dmi/id. Whatever the machine
// lacks is simply absent.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace OpenHardwareMonitor.Hardware
{
    /// <summary>
    /// Open turns each enabled flag into Hardware objects, each with an optional refresh action and
    /// sensors whose values come from closures over file reads or over state that the refresh fills
    /// in. A sensor is kept only if it gives a value when created, so a file the machine lacks
    /// leaves no sensor. Update runs the refresh first and then rereads the sensors. CPU load stays
    /// 0 until the first Update after Open, because the constructor's refresh only sets the base
    /// counts. Traverse hands only the top-level hardware to the visitor, and sub-hardware is
    /// reached through SubHardware.
    /// </summary>
    public enum HardwareType { Mainboard, SuperIO, CPU, RAM, GpuNvidia, GpuAti }

    /// <summary>
    /// Only three sensor kinds exist in this stub, while the library has many more, such as
    /// voltage, clock and fan.
    /// </summary>
    public enum SensorType { Temperature, Load, Data }

    public interface IParameter { string Name { get; } float Value { get; } }

    public interface IVisitor
    {
        void VisitComputer(IComputer computer);
        void VisitHardware(IHardware hardware);
        void VisitSensor(ISensor sensor);
        void VisitParameter(IParameter parameter);
    }

    public interface IComputer
    {
        IHardware[] Hardware { get; }
        void Accept(IVisitor visitor);
        void Traverse(IVisitor visitor);
    }

    public interface ISensor
    {
        SensorType SensorType { get; }
        string Name { get; }
        float? Value { get; }
    }

    public interface IHardware
    {
        HardwareType HardwareType { get; }
        string Name { get; }
        ISensor[] Sensors { get; }
        IHardware[] SubHardware { get; }
        void Update();
        void Accept(IVisitor visitor);
    }

    class Sensor : ISensor
    {
        readonly Func<float?> read;
        public Sensor(string name, SensorType type, Func<float?> read) { Name = name; SensorType = type; this.read = read; Value = read(); }
        public SensorType SensorType { get; private set; }
        public string Name { get; private set; }
        public float? Value { get; private set; }
        public void Update() { Value = read() ?? Value; } // a failed read keeps the last value
    }

    class Hardware : IHardware
    {
        readonly Action refresh;
        readonly List<Sensor> sensors = new List<Sensor>();
        public Hardware(HardwareType type, string name, Action refresh = null) { HardwareType = type; Name = name; this.refresh = refresh; refresh?.Invoke(); }
        public HardwareType HardwareType { get; private set; }
        public string Name { get; private set; }
        public ISensor[] Sensors => sensors.ToArray<ISensor>();
        public IHardware[] SubHardware { get; set; } = new IHardware[0];
        public void Update() { refresh?.Invoke(); foreach (var s in sensors) s.Update(); }
        public void Accept(IVisitor visitor) { visitor.VisitHardware(this); }
        // Only a sensor that gives a reading now is added.
        public void Add(string name, SensorType type, Func<float?> read)
        {
            var s = new Sensor(name, type, read);
            if (s.Value.HasValue) sensors.Add(s);
        }
    }

    public class Computer : IComputer
    {
        static readonly string[] CpuChips = { "coretemp", "k10temp", "k8temp", "zenpower", "cpu_thermal", "via_cputemp" };
        static readonly string[] NotBoard = { "nvme", "drivetemp", "iwlwifi", "BAT", "nouveau", "nvidia", "amdgpu", "radeon" };

        public bool CPUEnabled { get; set; }
        public bool GPUEnabled { get; set; }
        public bool MainboardEnabled { get; set; }
        public bool RAMEnabled { get; set; }
        public IHardware[] Hardware { get; private set; } = new IHardware[0];

        public void Open()
        {
            var list = new List<IHardware>();
            // hwmon chips: (name, directory, temp*_input files in order)
            var dirs = Directory.Exists("/sys/class/hwmon") ? Directory.GetDirectories("/sys/class/hwmon") : new string[0];
            var chips = dirs.OrderBy(d => Num(Path.GetFileName(d))).Select(d => new { Name = Read(d + "/name") ?? "", Dir = d,
                Temps = Directory.GetFiles(d, "temp*_input").OrderBy(f => Num(Path.GetFileName(f))).ToArray() }).ToList();

            if (MainboardEnabled)
            {
                string board = Read("/sys/class/dmi/id/board_name") ?? Read("/sys/class/dmi/id/product_name");
                if (!string.IsNullOrEmpty(board))
                {
                    var main = new Hardware(HardwareType.Mainboard, board);
                    var boardChips = chips.Where(c => !CpuChips.Contains(c.Name) && !NotBoard.Any(n => c.Name.StartsWith(n)) && c.Temps.Length > 0).ToList();
                    if (boardChips.Count > 0)
                    {
                        var sio = new Hardware(HardwareType.SuperIO, boardChips[0].Name);
                        int n = 0;
                        foreach (var f in boardChips.SelectMany(c => c.Temps)) sio.Add("Temperature #" + ++n, SensorType.Temperature, () => ReadF(f));
                        main.SubHardware = new IHardware[] { sio };
                    }
                    list.Add(main);
                }
            }
            if (CPUEnabled)
            {
                long[] last = null; float load = 0;
                var cpu = new Hardware(HardwareType.CPU, CpuName(), () =>
                {
                    // cpu user nice system idle iowait irq softirq steal (clock ticks since boot)
                    var f = (Read("/proc/stat") ?? "").Split('\n')[0].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (f.Length < 5 || f[0] != "cpu") return;
                    long total = f.Skip(1).Take(8).Sum(long.Parse), idle = f.Skip(4).Take(2).Sum(long.Parse);
                    if (last != null)
                    {
                        long dt = total - last[0];
                        if (dt <= 0) return; // too short to measure: keep the earlier refresh as base
                        load = 100f * (dt - (idle - last[1])) / dt;
                    }
                    last = new[] { total, idle };
                });
                // Only a total load is given in this stub, while the library also gives a load
                // sensor for each core.
                cpu.Add("CPU Total", SensorType.Load, () => load);
                var chip = chips.FirstOrDefault(c => CpuChips.Contains(c.Name) && c.Temps.Length > 0);
                if (chip != null)
                {
                    string[] labels = chip.Temps.Select(t => Read(t.Replace("_input", "_label")) ?? "").ToArray();
                    int i = new[] { "Package", "Tdie", "Tctl" }.Select(p => Array.FindIndex(labels, l => l.StartsWith(p))).Where(x => x >= 0).DefaultIfEmpty(0).First();
                    cpu.Add("CPU Package", SensorType.Temperature, () => ReadF(chip.Temps[i]));
                }
                list.Add(cpu);
            }
            if (RAMEnabled)
            {
                var mem = new Dictionary<string, float>();
                var ram = new Hardware(HardwareType.RAM, "Memory", () =>
                {
                    foreach (var l in (Read("/proc/meminfo") ?? "").Split('\n'))
                    {
                        var p = l.Split(new[] { ':', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        if (p.Length > 1) mem[p[0]] = long.Parse(p[1]) / 1048576f; // kB -> GB
                    }
                    if (!mem.ContainsKey("MemAvailable") && mem.ContainsKey("MemFree")) mem["MemAvailable"] = mem["MemFree"];
                });
                if (mem.ContainsKey("MemTotal") && mem.ContainsKey("MemAvailable"))
                {
                    ram.Add("Memory", SensorType.Load, () => 100f * (mem["MemTotal"] - mem["MemAvailable"]) / mem["MemTotal"]);
                    ram.Add("Used Memory", SensorType.Data, () => mem["MemTotal"] - mem["MemAvailable"]);
                    ram.Add("Available Memory", SensorType.Data, () => mem["MemAvailable"]);
                    list.Add(ram);
                }
            }
            if (GPUEnabled)
            {
                foreach (var c in chips.Where(c => new[] { "nouveau", "nvidia", "amdgpu", "radeon" }.Contains(c.Name)))
                {
                    var gpu = new Hardware(c.Name == "amdgpu" || c.Name == "radeon" ? HardwareType.GpuAti : HardwareType.GpuNvidia, "GPU (" + c.Name + ")");
                    if (c.Temps.Length > 0) gpu.Add("GPU Core", SensorType.Temperature, () => ReadF(c.Temps[0]));
                    gpu.Add("GPU Core", SensorType.Load, () => ReadF(c.Dir + "/device/gpu_busy_percent", 1));
                    list.Add(gpu);
                }
            }
            Hardware = list.ToArray();
        }

        public void Close() { Hardware = new IHardware[0]; }

        public void Accept(IVisitor visitor) { visitor.VisitComputer(this); }

        public void Traverse(IVisitor visitor) { foreach (var h in Hardware) h.Accept(visitor); }

        static string CpuName()
        {
            var line = (Read("/proc/cpuinfo") ?? "").Split('\n').FirstOrDefault(l => l.StartsWith("model name"));
            return line != null ? line.Substring(line.IndexOf(':') + 1).Trim() : Environment.ProcessorCount + "-core CPU";
        }

        static int Num(string s) { int n; int.TryParse(new string(s.Where(char.IsDigit).ToArray()), out n); return n; }

        static string Read(string path) { try { var s = File.ReadAllText(path).Trim(); return s.Length > 0 ? s : null; } catch { return null; } }

        static float? ReadF(string path, float unit = 1000)
        {
            float v;
            return float.TryParse(Read(path), NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v / unit : (float?)null;
        }
    }
}
