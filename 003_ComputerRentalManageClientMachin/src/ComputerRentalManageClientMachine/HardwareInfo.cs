/*
 * Describes one metric lookup: which hardware type, sensor type and sensor name to read.
 */
using OpenHardwareMonitor.Hardware;

namespace ComputerRentalManageClientMachine
{
    public class HardwareInfo
    {
        public HardwareType HardwareType { get; set; }

        public SensorType SensorType { get; set; }

        public string SensorsName { get; set; }
    }
}
