/*
 * Base of the spatial dispose chain: Dispose() calls the virtual Dispose(true), so the
 * most-derived override runs, then suppresses finalization; this level only releases managed
 * state.
 */
using System;
using System.Runtime.InteropServices;

namespace IfcExportSDK.CLI
{
    public class IfcSpatialElement: IfcProduct, IDisposable
    {
        private void ReleaseManaged()
        {
        }
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
				this.ReleaseManaged();
            }
        }
        public void Dispose()
        {
			this.Dispose(true);
			GC.SuppressFinalize(this);
        }
    }
}
