/*
 * Console entry point: builds a HardwareComm with one board-to-sensor mapping, prints every metric
 * from GetAllInfo as key:value, then waits for Enter.
 */
using System;
using System.Collections.Generic;

namespace HardwareCommon
{
    class Program
    {
        static void Main(string[] args)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("X99-F8", "Temperature #2");
            HardwareComm hardwareComm = new HardwareComm(dic);

            foreach (var item in hardwareComm.GetAllInfo())
            {
                Console.WriteLine(item.Key + ":" + item.Value);
            }

            Console.ReadLine();
        }
    }
}
