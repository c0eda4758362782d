/*
 * Native spatial-zone wrapper built on IfcSpatialElement. SetPredefinedType casts the managed enum
 * by value to the native one, Freeze returns the entity id or 0, and GetInstance exposes the
 * pointer. Disposal frees this level's state and then, through finally, the base level's, on both
 * the explicit and the finalizer path.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using IfcExportSDK.CLI;
using NativeLayouts;

namespace IfcExportSDK.CLI.Spatial
{
    public partial class IfcSpatialZone : IfcSpatialElement
    {
        /// <summary>
        /// Starts detached: setters do nothing and Freeze returns 0.
        /// </summary>
        public unsafe IfcSpatialZone()
        {
            this.m_Instance = null;
        }
        public override unsafe uint Freeze()
        {
            LongBlock51* instance = this.m_Instance;
            uint est;
            if (instance != null)
            {
                est = Module1.GetEntityId(*(long*)instance);
            }
            else
            {
                est = 0u;
            }
            GC.KeepAlive(this);
            return est;
        }
        public unsafe void SetPredefinedType(IfcSpatialZoneTypeEnum type)
        {
            LongBlock51* instance = this.m_Instance;
            if (instance != null)
            {
                Module1.SetSpatialZoneType(*(long*)instance, (IfcExportSDK.Spatial.IfcSpatialZoneTypeEnum) type);
            }
            GC.KeepAlive(this);
        }
        public unsafe LongBlock51* GetInstance()
        {
            return this.m_Instance;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Managed release comes first; if either call throws, the finally still
                    // disposes the base.
                    this.ReleaseManaged();
                    this.ReleaseNative();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    // The native object is released on this path too.
                    this.ReleaseNative();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        /// <summary>
        /// Finalization reaches only the native release; SuppressFinalize in the inherited
        /// Dispose() stops it after explicit disposal.
        /// </summary>
        ~IfcSpatialZone()
        {
            this.Dispose(false);
        }
        private unsafe LongBlock51* m_Instance;

    }
}
