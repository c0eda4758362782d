/*
 * Wraps a native material handle. Each property forwards to MaterialAPI and converts between
 * native and managed types. The name is read through a temporary native string that is always
 * released. The colour is written with full alpha. The Texture wrapper is cached in a field,
 * filled on first read, and primed by the handle constructor.
 */
using System;
using System.Drawing;

namespace Brimeto.Vce.Data.Skp.SkpLib
{
    internal class Material : SKPObject
    {
        /// <summary>
        /// Cached texture wrapper; null means it has not been fetched yet or the last fetch failed.
        /// </summary>
        private Texture m_Texture;

        internal Material(IntPtr handle)
        {
            m_Handle = handle;
            // Goes through the getter, so the native texture is queried when the object is
            // constructed.
            m_Texture = Texture;
        }

        public Material(string name)
        {
            MaterialAPI.Create(out m_Handle);
            if (!string.IsNullOrEmpty(name))
            {
                Name = name;
            }
        }

        public string Name
        {
            set
            {
                // Null or empty values are dropped, so this setter cannot clear a name.
                if (!string.IsNullOrEmpty(value))
                {
                    MaterialAPI.SetName(m_Handle, value);
                }
            }
            get
            {
                IntPtr name;
                // If the string cannot be created, GetName is skipped and an empty string is
                // returned.
                if (UtilAPI.CreateString(out name) == SKPResult.SU_ERROR_NONE)
                {
                    try
                    {
                        if (MaterialAPI.GetName(m_Handle, ref name) == SKPResult.SU_ERROR_NONE)
                        {
                            return GetString(name);
                        }
                    }
                    finally
                    {
                        // Runs even when GetName fails or GetString throws, so the native string
                        // is released on every path.
                        UtilAPI.ReleaseString(ref name);
                    }
                }
                return string.Empty;
            }
        }

        public Color Color
        {
            set
            {
                SkpColor color = default(SkpColor);
                color.green = value.G;
                color.blue = value.B;
                color.red = value.R;
                // Alpha is fixed, so Color.FromArgb(128, 10, 20, 30) is stored as fully opaque
                // (255, 10, 20, 30).
                color.alpha = 255;
                MaterialAPI.SetColor(m_Handle, ref color);
            }
            get
            {
                if (MaterialAPI.GetColor(m_Handle, out SkpColor pColor) == SKPResult.SU_ERROR_NONE)
                {
                    return Brimeto.Vce.Graphics.BrimetoColor.GetKnownColor(Color.FromArgb(pColor.alpha, pColor.red, pColor.green, pColor.blue));
                }
                // Returned when the native read fails.
                return Color.Empty;
            }
        }

        public MaterialType Type
        {
            set
            {
                MaterialAPI.SetType(m_Handle, value);
            }
            get
            {
                // The result code is ignored; pType is returned as the call left it.
                MaterialAPI.GetType(m_Handle, out MaterialType pType);
                return pType;
            }
        }

        public Texture Texture
        {
            set
            {
                // The cache is set before the native call, so later reads return this wrapper
                // without querying again.
                m_Texture = value;
                MaterialAPI.SetTexture(m_Handle, value.Handle);
            }
            get
            {
                // Once the cache holds a wrapper, the native texture is not queried again, so
                // changes made through other handles are not seen.
                if (m_Texture == null)
                {
                    IntPtr pValue = IntPtr.Zero;
                    if (MaterialAPI.GetTexture(m_Handle, out pValue) == SKPResult.SU_ERROR_NONE)
                    {
                        m_Texture = new Texture(pValue);
                    }
                }
                return m_Texture;
            }
        }

        public override void Dispose()
        {
            m_Handle = IntPtr.Zero;
        }
    }
}
