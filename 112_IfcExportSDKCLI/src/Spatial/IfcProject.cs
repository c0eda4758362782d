/*
 * Native project wrapper derived from IfcObjectDefinition rather than IfcProduct. It has no
 * constructor, so m_Instance starts as the default null pointer. Freeze returns the native entity
 * id or 0, GetInstance exposes the pointer, and disposal frees the record.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using IfcExportSDK.CLI;
using NativeLayouts;

namespace IfcExportSDK.CLI.Spatial
{
    public partial class IfcProject : IfcObjectDefinition, IDisposable
    {
        public unsafe uint Freeze()
        {
            LongBlock46* instance = this.m_Instance;
            uint est;
            if (instance != null)
            {
                est = Module1.GetEntityId(*(long*)instance);
            }
            else
            {
                est = 0u;
            }
            // Prevents the finalizer, which releases the record, from running before GetEntityId
            // has returned.
            GC.KeepAlive(this);
            return est;
        }

        /// <summary>
        /// Ownership stays here: keep this wrapper alive while the pointer is in use.
        /// </summary>
        public unsafe LongBlock46* GetInstance()
        {
            return this.m_Instance;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Dispose releases managed state and the native object; the finalizer the native object.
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
        ~IfcProject()
        {
            this.Dispose(false);
        }
        private unsafe LongBlock46* m_Instance;
    }
}
