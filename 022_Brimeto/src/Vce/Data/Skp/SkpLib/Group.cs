/*
 * Wraps a native group handle held in m_Handle and reads or writes its contents, transform, layer,
 * name and hidden state through native API calls. Layer and hidden state go through the group's
 * drawing-element form from GroupAPI.ToDrawingElement, not through the group handle itself.
 * Dispose only clears the handle; no native release call is made here.
 */
using System;

namespace Brimeto.Vce.Data.Skp.SkpLib
{
    internal class Group : SKPEntity
    {
        internal Group(IntPtr handle)
        {
            m_Handle = handle;
        }

        /// <summary>
        /// Each read asks the native side again and returns a new Entities wrapper.
        /// </summary>
        internal Entities Entities
        {
            get
            {
                IntPtr entities = IntPtr.Zero;
                GroupAPI.GetEntities(m_Handle, out entities);
                return new Entities(entities);
            }
        }

        /// <summary>
        /// Copies the 4x4 matrix row by row into a flat 16-value array, with element (i, j) at
        /// index i * 4 + j, so (1, 2) lands at index 6; GetTransform reads it back with the same
        /// layout.
        /// </summary>
        public void TransformBy(Brimeto.Vce.Geometry.Matrix4D matrix)
        {
            SkpMatrix value = new SkpMatrix(16);
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    value.values[i * 4 + j] = matrix[i, j];
                }
            }
            GroupAPI.SetTransform(m_Handle, ref value);
        }

        public Brimeto.Vce.Geometry.Matrix4D GetTransform()
        {
            SkpMatrix transform = new SkpMatrix(16);
            // On any status other than SU_ERROR_NONE the method returns Matrix4D(1.0, 1.0, 1.0)
            // instead of throwing.
            if (GroupAPI.GetTransform(m_Handle, out transform) == SKPResult.SU_ERROR_NONE)
            {
                Brimeto.Vce.Geometry.Matrix4D result = new Brimeto.Vce.Geometry.Matrix4D();
                for (int i = 0; i < 4; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        result[i, j] = transform.values[i * 4 + j];
                    }
                }
                return result;
            }
            return new Brimeto.Vce.Geometry.Matrix4D(1.0, 1.0, 1.0);
        }

        public override Layer Layer
        {
            set
            {
                // A null layer is ignored, so this setter cannot detach the group from its layer.
                if (value != null)
                {
                    DrawingElementAPI.SetLayer(GroupAPI.ToDrawingElement(m_Handle), value.Handle);
                }
            }
            get
            {
                IntPtr layer;
                // Returns null when the native lookup fails.
                return (DrawingElementAPI.GetLayer(GroupAPI.ToDrawingElement(m_Handle), out layer) == SKPResult.SU_ERROR_NONE) ? new Layer(layer) : null;
            }
        }

        public string Name
        {
            set
            {
                // Null or empty names are ignored, so the name cannot be cleared through this
                // setter.
                if (!string.IsNullOrEmpty(value))
                {
                    GroupAPI.SetName(m_Handle, value);
                }
            }
            get
            {
                IntPtr name;
                // A native string must exist before GetName can fill it. The finally block
                // releases it whether GetName fails or GetString returns, and any failure yields
                // string.Empty.
                if (UtilAPI.CreateString(out name) == SKPResult.SU_ERROR_NONE)
                {
                    try
                    {
                        if (GroupAPI.GetName(m_Handle, ref name) == SKPResult.SU_ERROR_NONE)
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

        public override bool HiddenFlag
        {
            set
            {
                DrawingElementAPI.SetHidden(GroupAPI.ToDrawingElement(m_Handle), value);
            }
            get
            {
                DrawingElementAPI.GetHidden(GroupAPI.ToDrawingElement(m_Handle), out bool isHidden);
                return isHidden;
            }
        }

        public override void Dispose()
        {
            m_Handle = IntPtr.Zero;
        }
    }
}
