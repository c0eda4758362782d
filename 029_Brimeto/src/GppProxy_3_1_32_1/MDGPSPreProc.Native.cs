using System;

namespace GppProxy_3_1_32_1
{
    public partial class MDGPSPreProc
    {
        /// <summary>
        /// Opens the binary input files of the pre-processor; 0 means success.
        /// </summary>
        public unsafe Int32 InitBfiles()
        {
            Int32 result = Module1.InitBfiles(preProc);
            GC.KeepAlive(this);
            return result;
        }
    }
}
