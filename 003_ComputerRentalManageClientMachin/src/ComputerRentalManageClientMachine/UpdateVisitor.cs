/*
 * Refreshes sensor readings: visiting the computer walks its hardware, and each hardware updates
 * itself, then passes the visitor on to its sub-hardware.
 */
using OpenHardwareMonitor.Hardware;

namespace ComputerRentalManageClientMachine
{
    public class UpdateVisitor : IVisitor
    {
        public void VisitComputer(IComputer computer)
        {
            computer.Traverse(this);
        }
        public void VisitHardware(IHardware hardware)
        {
            hardware.Update();
            foreach (IHardware subHardware in hardware.SubHardware)
                subHardware.Accept(this);
        }
        public void VisitSensor(ISensor sensor) { }
        public void VisitParameter(IParameter parameter) { }
    }
}
