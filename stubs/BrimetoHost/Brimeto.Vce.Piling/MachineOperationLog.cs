// Stand-in for Brimeto.Vce.Piling.MachineOperationLog of the host application's SDK: a piling machine's working period, as its log gives it.
using System;
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Piling
{
    public class MachineOperationLog : EntityBase
    {
        public MachineOperationLog(uint serialNumber) : base(serialNumber) { }

        public string MachineName { get; set; }
        public string OperatorFirstName { get; set; }
        public string OperatorLastName { get; set; }
        public DateTime StartTime { get; set; }
        public TimeSpan TotalUpTime { get; set; }
        public TimeSpan WorkingTime { get; set; }
        public TimeSpan NavigationTime { get; set; }
        public TimeSpan IdleTime { get; set; }
    }
}
