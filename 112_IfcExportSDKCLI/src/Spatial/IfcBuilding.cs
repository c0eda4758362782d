/*
 * Wraps the native building record: two elevation setters forward to native code, Freeze returns
 * its entity id, and GetInstance hands out the raw pointer. The constructor starts with no record,
 * so until one is attached the setters do nothing and Freeze returns 0. Each native call
 * null-checks the pointer and keeps the wrapper alive until it returns, since the finalizer frees
 * the record.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using IfcExportSDK.CLI;
using NativeLayouts;

namespace IfcExportSDK.CLI.Spatial
{
    public partial class IfcBuilding : IfcProduct, IDisposable
    {
        public unsafe IfcBuilding()
        {
            this.m_Instance = null;
        }

        public override unsafe uint Freeze()
        {
            LongBlock44* instance = this.m_Instance;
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

        /// <summary>
        /// The elevation is passed through unchanged; no units or range are checked here.
        /// </summary>
        public unsafe void SetElevationToSeaLevel(double elevation)
        {
            LongBlock44* instance = this.m_Instance;
            if (instance != null)
            {
                Module1.SetBuildingElevationToSeaLevel(*(long*)instance, elevation);
            }
            GC.KeepAlive(this);
        }

        public unsafe void SetElevationToTerrainLevel(double elevation)
        {
            LongBlock44* instance = this.m_Instance;
            if (instance != null)
            {
                Module1.SetBuildingElevationToTerrainLevel(*(long*)instance, elevation);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The pointer stays owned by this wrapper and is freed when it is disposed or finalized,
        /// so a caller must keep the wrapper alive while using it.
        /// </summary>
        public unsafe LongBlock44* GetInstance()
        {
            return this.m_Instance;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both paths release the native object; only explicit disposal releases managed state.
            if (disposing)
            {
                this.ReleaseManaged();
                this.ReleaseNative();
            }
            else
            {
                this.ReleaseNative();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~IfcBuilding()
        {
            this.Dispose(false);
        }

        private unsafe LongBlock44* m_Instance;
    }
}
