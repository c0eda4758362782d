/*
 * Wraps a native space record on top of the spatial-structure dispose chain. Two setters forward
 * the predefined type (cast by value) and the elevation with flooring. Freeze returns the entity
 * id or 0, and GetInstance exposes the record, which IfcRelSpaceBoundary reads when linking. Its
 * Dispose override frees this level's managed and native state and then hands off to the base
 * levels through finally.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using IfcExportSDK.CLI;
using NativeLayouts;

namespace IfcExportSDK.CLI.Spatial
{
    public partial class IfcSpace : IfcSpatialStructureElement
    {
        public unsafe IfcSpace()
        {
            this.m_Instance = null;
        }

        public override unsafe uint Freeze()
        {
            LongBlock50* instance = this.m_Instance;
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


        public unsafe void SetPredefinedType(IfcSpaceTypeEnum type)
        {
            LongBlock50* instance = this.m_Instance;
            if (instance != null)
            {
                Module1.SetSpaceType(*(long*)instance, (IfcExportSDK.Spatial.IfcSpaceTypeEnum) type);
            }
            GC.KeepAlive(this);
        }

        public unsafe void SetElevationWithFlooring(double elevationWithFlooring)
        {
            LongBlock50* instance = this.m_Instance;
            if (instance != null)
            {
                Module1.SetSpaceElevationWithFlooring(*(long*)instance, elevationWithFlooring);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Also read by IfcRelSpaceBoundary.SetRelatingSpace, which checks the record's leading
        /// long before using it.
        /// </summary>
        public unsafe LongBlock50* GetInstance()
        {
            return this.m_Instance;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // Even if a release throws, finally still runs the base levels' disposal.
                try
                {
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
                    // The finalizer path frees the native object of this space too.
                    this.ReleaseNative();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        /// <summary>
        /// Runs the native-only path, which still passes through the base levels with disposing
        /// false.
        /// </summary>
        ~IfcSpace()
        {
            this.Dispose(false);
        }

        private unsafe LongBlock50* m_Instance;
    }
}
