/*
 * Wraps a native layer handle, reading and writing its name and visibility through LayerAPI;
 * Dispose only clears the handle.
 */
using System;

namespace Brimeto.Vce.Data.Skp.SkpLib
{
    internal class Layer : SKPObject
    {
        internal Layer(IntPtr handle)
        {
            m_Handle = handle;
        }

        public string Name
        {
            set
            {
                // Null or empty names are ignored.
                if (!string.IsNullOrEmpty(value))
                {
                    LayerAPI.SetName(m_Handle, value);
                }
            }
            get
            {
                IntPtr name;
                // The native string is created first so that GetName can fill it, and it is
                // released in finally on every path. A failed create or lookup returns
                // string.Empty.
                if (UtilAPI.CreateString(out name) == SKPResult.SU_ERROR_NONE)
                {
                    try
                    {
                        if (LayerAPI.GetName(m_Handle, ref name) == SKPResult.SU_ERROR_NONE)
                        {
                            return GetString(name);
                        }
                    }
                    finally
                    {
                        UtilAPI.ReleaseString(ref name);
                    }
                }
                return string.Empty;
            }
        }

        public bool Visible
        {
            set
            {
                LayerAPI.SetVisibility(m_Handle, value);
            }
            get
            {
                bool visible = true;
                LayerAPI.GetVisibility(m_Handle, out visible);
                return visible;
            }
        }

        public override void Dispose()
        {
            m_Handle = IntPtr.Zero;
        }
    }
}
