/*
 * Wraps a native guide point handle, taken as given or made by copying a Point3D's X, Y and Z into
 * an SkpPoint3D and calling Create. Position reads coordinates back and yields Point3D.Undefined
 * if the call fails. Layer and HiddenFlag first convert the handle to a drawing element and then
 * use the drawing element calls.
 */
using System;

namespace Brimeto.Vce.Data.Skp.SkpLib
{
    internal class GuidePoint : SKPEntity
    {
        internal GuidePoint(IntPtr handle)
        {
            m_Handle = handle;
        }

        public GuidePoint(Brimeto.Vce.Geometry.Point3D p)
        {
            SkpPoint3D skpPoint3D = default(SkpPoint3D);
            skpPoint3D.X = p.X;
            skpPoint3D.Y = p.Y;
            skpPoint3D.Z = p.Z;
            GuidePointAPI.Create(out m_Handle, ref skpPoint3D);
        }

        public Brimeto.Vce.Geometry.Point3D Position
        {
            get
            {
                SkpPoint3D pt;
                return (GuidePointAPI.GetPosition(m_Handle, out pt) == SKPResult.SU_ERROR_NONE) ? new Brimeto.Vce.Geometry.Point3D(pt.X, pt.Y, pt.Z) : Brimeto.Vce.Geometry.Point3D.Undefined;
            }
        }

        public override Layer Layer
        {
            set
            {
                // A null layer is ignored, so the element keeps its current layer.
                if (value != null)
                {
                    DrawingElementAPI.SetLayer(GuidePointAPI.ToDrawingElement(m_Handle), value.Handle);
                }
            }
            get
            {
                IntPtr layer;
                // Each read wraps the returned handle in a new Layer object, so two reads give two
                // distinct wrappers.
                return (DrawingElementAPI.GetLayer(GuidePointAPI.ToDrawingElement(m_Handle), out layer) == SKPResult.SU_ERROR_NONE) ? new Layer(layer) : null;
            }
        }

        public override bool HiddenFlag
        {
            set
            {
                DrawingElementAPI.SetHidden(GuidePointAPI.ToDrawingElement(m_Handle), value);
            }
            get
            {
                // The result code is not checked, so the flag is returned as the call left it.
                DrawingElementAPI.GetHidden(GuidePointAPI.ToDrawingElement(m_Handle), out bool isHidden);
                return isHidden;
            }
        }

        public override void Dispose()
        {
            // Only the managed handle is cleared; no API call is made here.
            m_Handle = IntPtr.Zero;
        }
    }
}
