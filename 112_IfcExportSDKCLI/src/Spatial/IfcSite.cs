/*
 * Wraps a native site record: an elevation setter, latitude and longitude setters in three forms,
 * Freeze for the entity id and GetInstance for the raw pointer. The double overloads split a
 * decimal-degree value with ToCompoundAngle into degrees, minutes, seconds and millionths of a
 * second. The three-int overloads pass int.MinValue as the fourth part, and the four-int overloads
 * pass all parts unchanged. Latitude goes to SetSiteRefLatLong and longitude to SetSiteLatLong,
 * and every setter does nothing while no native record is attached.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using IfcExportSDK.CLI;
using NativeLayouts;

namespace IfcExportSDK.CLI.Spatial
{
    public partial class IfcSite : IfcProduct, IDisposable
    {
        public unsafe IfcSite()
        {
            this.m_Instance = null;
        }

        public override unsafe uint Freeze()
        {
            LongBlock49* instance = this.m_Instance;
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
        /// Forwards the value to SetSiteRefElevation with no conversion.
        /// </summary>
        public unsafe void SetElevationToSeaLevel(double elevation)
        {
            LongBlock49* instance = this.m_Instance;
            if (instance != null)
            {
                Module1.SetSiteRefElevation(*(long*)instance, elevation);
            }
            GC.KeepAlive(this);
        }
        public unsafe void SetLatitude(double angle)
        {
            LongBlock49* instance = this.m_Instance;
            if (instance != null)
            {
                int degrees, minutes, seconds, millionthSeconds;
                ToCompoundAngle(angle, out degrees, out minutes, out seconds, out millionthSeconds);
                Module1.SetSiteRefLatLong(*(long*)instance, degrees, minutes, seconds, millionthSeconds);
            }
            GC.KeepAlive(this);
        }
        public unsafe void SetLatitude(int degrees, int minutes, int seconds)
        {
            LongBlock49* instance = this.m_Instance;
            if (instance != null)
            {
                // int.MinValue fills the millionths slot, a value distinct from an explicit 0 and
                // outside the range ToCompoundAngle yields for ordinary angles.
                Module1.SetSiteRefLatLong(*(long*)instance, degrees, minutes, seconds, int.MinValue);
            }
            GC.KeepAlive(this);
        }
        public unsafe void SetLatitude(int degrees, int minutes, int seconds, int millionthSeconds)
        {
            LongBlock49* instance = this.m_Instance;
            if (instance != null)
            {
                Module1.SetSiteRefLatLong(*(long*)instance, degrees, minutes, seconds, millionthSeconds);
            }
            GC.KeepAlive(this);
        }
        public unsafe void SetLongitude(double angle)
        {
            LongBlock49* instance = this.m_Instance;
            if (instance != null)
            {
                int degrees, minutes, seconds, millionthSeconds;
                ToCompoundAngle(angle, out degrees, out minutes, out seconds, out millionthSeconds);
                // Same split as SetLatitude, sent to the longitude call.
                Module1.SetSiteLatLong(*(long*)instance, degrees, minutes, seconds, millionthSeconds);
            }
            GC.KeepAlive(this);
        }
        public unsafe void SetLongitude(int degrees, int minutes, int seconds)
        {
            LongBlock49* instance = this.m_Instance;
            if (instance != null)
            {
                Module1.SetSiteLatLong(*(long*)instance, degrees, minutes, seconds, int.MinValue);
            }
            GC.KeepAlive(this);
        }

        public unsafe void SetLongitude(int degrees, int minutes, int seconds, int millionthSeconds)
        {
            LongBlock49* instance = this.m_Instance;
            if (instance != null)
            {
                Module1.SetSiteLatLong(*(long*)instance, degrees, minutes, seconds, millionthSeconds);
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Ownership stays with this wrapper; its disposal or finalizer frees the record.
        /// </summary>
        public unsafe LongBlock49* GetInstance()
        {
            return this.m_Instance;
        }

        /// <summary>
        /// Truncates at each step: it takes the whole part, scales the fraction by 60 (or by
        /// 1,000,000 at the end) and takes the next whole part. For 12.5: degrees 12, then 0.5
        /// times 60 is 30, so minutes 30, seconds 0, millionths 0. Casts truncate toward zero, so
        /// -12.5 gives -12 and -30, and every part carries the sign. Parts are cut, not rounded, so
        /// a scaled value just under a whole number drops to the lower one.
        /// </summary>
        private static void ToCompoundAngle(double angle, out int degrees, out int minutes, out int seconds, out int millionthSeconds)
        {
            double rest = angle;
            degrees = (int)rest;
            rest = (rest - degrees) * 60.0;
            minutes = (int)rest;
            rest = (rest - minutes) * 60.0;
            seconds = (int)rest;
            rest = (rest - seconds) * 1000000.0;
            millionthSeconds = (int)rest;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Explicit disposal releases managed state and the native object; the finalizer
            // releases the native object.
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

        ~IfcSite()
        {
            this.Dispose(false);
        }

        private unsafe LongBlock49* m_Instance;
    }
}
