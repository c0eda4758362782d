/*
 * Wraps a native space-boundary record. SetRelatingSpace links it to an IfcSpace by passing that
 * space's native record, and SetInternalOrExternalBoundary forwards an enum cast by value. Freeze
 * returns the entity id. Without a native record of its own, every setter does nothing and Freeze
 * returns 0.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using IfcExportSDK.CLI;
using NativeLayouts;

namespace IfcExportSDK.CLI.Spatial
{
    public partial class IfcRelSpaceBoundary : IfcRoot, IDisposable
    {
        public unsafe IfcRelSpaceBoundary()
        {
            this.m_Instance = null;
        }

        /// <summary>
        /// Links only when the space exists, has a record whose leading long is non-zero, and this
        /// boundary has a record too; a space whose record holds 0 there is silently ignored. The
        /// boundary's handle goes by value, the space's record by pointer.
        /// </summary>
        public unsafe void SetRelatingSpace(IfcSpace space)
        {
            if (space != null)
            {
                LongBlock50* instance = space.GetInstance();
                bool isValid;
                if (instance == null || *(long*)instance == 0L)
                {
                    isValid = false;
                }
                else
                {
                    isValid = true;
                }
                if (isValid && this.m_Instance != null)
                {
                    Module1.SetSpaceBoundaryRelatingSpace(*(long*)this.m_Instance, instance);
                    // Keeps space reachable so its finalizer cannot free the record while native
                    // code uses it.
                    GC.KeepAlive(space);
                }
            }
            GC.KeepAlive(this);
        }
        public unsafe void SetInternalOrExternalBoundary(IfcRelSpaceBoundary.IfcInternalOrExternalEnum InternalOrExternalEnum)
        {
            if (this.m_Instance != null)
            {
                Module1.SetSpaceBoundaryInternalOrExternal(*(long*)this.m_Instance, (IfcExportSDK.Spatial.IfcRelSpaceBoundary.IfcInternalOrExternalEnum)InternalOrExternalEnum);
            }
            GC.KeepAlive(this);
        }

        public unsafe uint Freeze()
        {
            LongBlock48* instance = this.m_Instance;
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

        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Managed state and the native object on explicit disposal; the native object from the finalizer.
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
        ~IfcRelSpaceBoundary()
        {
            this.Dispose(false);
        }
        protected unsafe LongBlock48* m_Instance;

        /// <summary>
        /// Members are cast by underlying value to the native enum, so these numbers must stay as
        /// they are.
        /// </summary>
        public enum IfcInternalOrExternalEnum
        {
            INTERNAL = 0x30C,
            EXTERNAL = 0x21C,
            EXTERNAL_EARTH = 0x21D,
            EXTERNAL_WATER = 0x21F,
            EXTERNAL_FIRE = 0x21E,
            NOTDEFINED = 0x3E8,
        }
    }
}
