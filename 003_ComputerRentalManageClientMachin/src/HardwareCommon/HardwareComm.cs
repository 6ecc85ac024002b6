/*
 * Reads CPU, Nvidia GPU, RAM and mainboard sensor values through OpenHardwareMonitor and returns
 * them keyed by short metric names. The constructor opens the shared Computer, takes a first
 * sensor update and fills dicComp, the table that maps each metric key to a hardware type, sensor
 * type and sensor name. GetAllInfo refreshes all hardware with the visitor and resolves each table
 * entry through GetInfo. GetRamTotal and GetHardwareName read the same Computer without refreshing
 * it. GetInfo returns 0 whenever no matching sensor is found.
 */
using System;
using System.Collections.Generic;
using OpenHardwareMonitor.Hardware;
using ComputerRentalManageClientMachine;

namespace HardwareCommon
{
    public class HardwareComm
    {

        /// <summary>
        /// Opened in the constructor and closed by the finalizer; GetInfo and GetHardwareName walk
        /// its Hardware array.
        /// </summary>
        private Computer computer = new Computer();

        private UpdateVisitor updateVisitor = new UpdateVisitor();

        /// <summary>
        /// Maps a metric key to its sensor lookup; its entries decide which keys GetAllInfo
        /// returns.
        /// </summary>
        private Dictionary<string, HardwareInfo> dicComp = new Dictionary<string, HardwareInfo>();

        /// <summary>
        /// Optional map from a mainboard's hardware name to the sensor name to read for that board;
        /// may be null.
        /// </summary>
        private Dictionary<string, string> dicSensorsName = null;

        public HardwareComm(Dictionary<string, string> dicSName)
        {
            dicSensorsName = dicSName;
            computer.CPUEnabled = true;
            computer.GPUEnabled = true;
            computer.MainboardEnabled = true;
            computer.RAMEnabled = true;

            // Open must come before the update, and this update fills sensor values before any
            // query, since GetRamTotal and GetHardwareName do no refresh of their own.
            computer.Open();
            computer.Accept(updateVisitor);

            dicComp.Add("CPUUsage", new HardwareInfo() { HardwareType = HardwareType.CPU, SensorType = SensorType.Load, SensorsName = "CPU Total" });
            dicComp.Add("CPUTemp", new HardwareInfo() { HardwareType = HardwareType.CPU, SensorType = SensorType.Temperature, SensorsName = "CPU Package" });
            // Only hardware reported as GpuNvidia matches these two entries, so on other GPUs both
            // keys come back as 0.
            dicComp.Add("GPUUsage", new HardwareInfo() { HardwareType = HardwareType.GpuNvidia, SensorType = SensorType.Load, SensorsName = "GPU Core" });
            dicComp.Add("GPUTemp", new HardwareInfo() { HardwareType = HardwareType.GpuNvidia, SensorType = SensorType.Temperature, SensorsName = "GPU Core" });
            dicComp.Add("RamUsage", new HardwareInfo() { HardwareType = HardwareType.RAM, SensorType = SensorType.Load, SensorsName = "Memory" });
            // The empty name sends GetInfo to its range filter unless dicSensorsName names a
            // sensor for the board.
            dicComp.Add("MainboardTemp", new HardwareInfo() { HardwareType = HardwareType.Mainboard, SensorType = SensorType.Temperature, SensorsName = "" });
        }

        ~HardwareComm() 
        {
            computer.Close();
        }

        public Dictionary<string, double> GetAllInfo()
        {
            // Refresh first, so each call reports current readings rather than those from the last
            // update.
            computer.Accept(updateVisitor);
            Dictionary<string, double> dicAll = new Dictionary<string, double>();

            HardwareType hardwareType;
            SensorType sensorType;
            string sensorsName;

            foreach (var item in dicComp)
            {
                hardwareType = item.Value.HardwareType;
                sensorType = item.Value.SensorType;
                sensorsName = item.Value.SensorsName;
                // Rounded to two places away from zero; for example, a reading of 45.125 becomes
                // 45.13.
                dicAll[item.Key] = Math.Round(GetInfo(hardwareType, sensorType, sensorsName), 2, MidpointRounding.AwayFromZero);
            }

            return dicAll;
        }

        /// <summary>
        /// Maps each requested type name to the name of the hardware of that type; types with no
        /// hardware present get no key.
        /// </summary>
        public Dictionary<string, string> GetHardwareName(string[] arrHardwareType)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();

            for (int i = 0; i < arrHardwareType.Length; i++)
            {
                try
                {
                    // A string that is not a HardwareType name throws here and the catch skips it,
                    // so the result lacks that key.
                    HardwareType type = (HardwareType)Enum.Parse(typeof(HardwareType), arrHardwareType[i]);

                    for (int j = 0; j < computer.Hardware.Length; j++)
                    {
                        if (computer.Hardware[j].HardwareType == type)
                        {
                            // If two devices share a type, the second Add throws on the duplicate
                            // key and the catch keeps only the first name.
                            dic.Add(arrHardwareType[i], computer.Hardware[j].Name);
                        }
                    }
                }
                catch (Exception)
                {
                }
                
            }

            return dic;
        }

        public double GetRamTotal()
        {
            // The total is the sum of the used and available memory data sensors, each rounded
            // first; for example, 3.375 and 4.625 give 3.38 + 4.63 = 8.01. Values come from the
            // last update.
            double used = Math.Round(GetInfo(HardwareType.RAM, SensorType.Data, "Used Memory"), 2, MidpointRounding.AwayFromZero);
            double available = Math.Round(GetInfo(HardwareType.RAM, SensorType.Data, "Available Memory"), 2, MidpointRounding.AwayFromZero); 
            double value = used + available;
            return value;
        }

        /// <summary>
        /// Scans hardware of the given type in order and returns the value of the first sensor that
        /// matches type and name; a null value gives 0, and 0 is also returned when nothing
        /// matches.
        /// </summary>
        private float GetInfo(HardwareType hardwareType, SensorType sensorType, string sensorsName)
        {
            for (int i = 0; i < computer.Hardware.Length; i++)
            {
                if (computer.Hardware[i].HardwareType == hardwareType)
                {
                    // Mainboard sensors are searched only on its sub-hardware, not on the board
                    // itself.
                    if (computer.Hardware[i].HardwareType == HardwareType.Mainboard)
                    {
                        // A sensor name mapped for this board replaces the requested one.
                        if(dicSensorsName != null && dicSensorsName.ContainsKey(computer.Hardware[i].Name))
                        {
                            sensorsName = dicSensorsName[computer.Hardware[i].Name];
                        }

                        for (int j = 0; j < computer.Hardware[i].SubHardware.Length; j++)
                        {
                            for (int k = 0; k < computer.Hardware[i].SubHardware[j].Sensors.Length; k++)
                            {
                                if (computer.Hardware[i].SubHardware[j].Sensors[k].SensorType == sensorType)
                                {
                                    if (!string.IsNullOrEmpty(sensorsName))
                                    {
                                        if (computer.Hardware[i].SubHardware[j].Sensors[k].Name == sensorsName)
                                        {
                                            return computer.Hardware[i].SubHardware[j].Sensors[k].Value ?? 0;
                                        }
                                    }
                                    else
                                    {
                                        // With no sensor name, the first reading strictly between
                                        // 0 and 105 wins; a null or out-of-range reading is passed
                                        // over and the search goes on.
                                        if (computer.Hardware[i].SubHardware[j].Sensors[k].Value > 0 && computer.Hardware[i].SubHardware[j].Sensors[k].Value < 105)
                                        {
                                            return computer.Hardware[i].SubHardware[j].Sensors[k].Value.Value;
                                        }                                        
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        for (int j = 0; j < computer.Hardware[i].Sensors.Length; j++)
                        {
                            if (computer.Hardware[i].Sensors[j].SensorType == sensorType)
                            {
                                if (!string.IsNullOrEmpty(sensorsName))
                                {
                                    if (computer.Hardware[i].Sensors[j].Name == sensorsName)
                                    {
                                        return computer.Hardware[i].Sensors[j].Value ?? 0;
                                    }
                                }
                                else
                                {
                                    // With no sensor name, the first sensor of the type is
                                    // returned whatever its value.
                                    return computer.Hardware[i].Sensors[j].Value ?? 0;
                                }
                            }
                        }
                    }                    
                }
            }

            return 0;
        }

    }
}
