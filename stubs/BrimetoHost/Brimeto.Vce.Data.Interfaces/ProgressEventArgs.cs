// Stand-in for Brimeto.Vce.Data.Interfaces.ProgressEventArgs of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Data.Interfaces
{
    /// <summary>Progress of an import or export.</summary>
    public class ProgressEventArgs : EventArgs
    {
        public int ProgressPercentage { get; set; }
        public string ProgressDescription { get; set; }
        /// <summary>How many passes the work takes, and which one runs.</summary>
        public int NumberOfLoops { get; set; }
        public int LoopIndex { get; set; }
    }
}
