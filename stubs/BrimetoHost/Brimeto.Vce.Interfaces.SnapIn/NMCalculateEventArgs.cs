// Stand-in for Brimeto.Vce.Interfaces.SnapIn.NMCalculateEventArgs of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    public class NMCalculateEventArgs : EventArgs
    {
        public NMCalculateEventArgs(ReasonForCalculate reason) { Reason = reason; }
        public ReasonForCalculate Reason { get; }

        /// <summary>Set by a member whose change the user interface must show.</summary>
        public bool NotifyUIOfChange { get; set; }

        public static class Reasons
        {
            public const ReasonForCalculate Verify = ReasonForCalculate.Verify;
        }
    }
}
