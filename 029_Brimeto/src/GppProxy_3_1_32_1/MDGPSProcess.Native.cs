using System;

namespace GppProxy_3_1_32_1
{
    public partial class MDGPSProcess
    {
        public unsafe void SetAntInfo(MDGpsRcvr rcvr, MDGPSAntInfo antInfo, MDGPSAntPCVType pcvType)
        {
            Module1.DGPSProcess_SetAntInfo(process, (Int32)rcvr, antInfo.GetWrappedObject(), (Int32)pcvType);
            GC.KeepAlive(antInfo);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Deletes the native object with the type it was created with; the pointer is cleared,
        /// so a second Dispose does nothing.
        /// </summary>
        unsafe void FinalizeManaged()
        {
            DGPSProcess* _pThis = process;
            if (_pThis != null)
            {
                Module1.GppDeleteObject(objectType, _pThis);
                process = null;
            }
            GC.KeepAlive(this);
        }
    }
}
