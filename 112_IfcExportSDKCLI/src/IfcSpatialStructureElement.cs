/*
 * Spatial-structure level of the dispose chain, with a public composition-type field; its override
 * releases this level's managed state and then defers to the base.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace IfcExportSDK.CLI
{
    public class IfcSpatialStructureElement : IfcSpatialElement
    {
        public IfcElementCompositionEnum m_CompositionType;

        private void ReleaseManaged()
        {
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The finally lets the base level run even if this release throws.
                try
                {
                    this.ReleaseManaged();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
