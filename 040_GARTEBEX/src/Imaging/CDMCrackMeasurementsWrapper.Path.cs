using System;
using GARTEBEX.CDM;

namespace GARTEBEX.Imaging
{
    public partial class CDMCrackMeasurementsWrapper
    {
        /// <summary>
        /// A crack along the given path, for the filter to classify.
        /// </summary>
        public unsafe CDMCrackMeasurementsWrapper(SVPoint[] path)
        {
            m_pImpl = null;
            m_bSetNative = false;
            // Each path point must be non-null, since its native pointer is taken without a check.
            var points = new Point2D*[path.Length];
            for (int i = 0; i < path.Length; i++)
            {
                points[i] = (Point2D*)path[i].Native;
            }
            // This is a raw block of 176 bytes, and the same size must go to delete if
            // construction fails.
            Crack* ptr = (Crack*)Module1.AllocateMemory(176uL);
            bool value = false;
            Crack* m_pImpl2;
            try
            {
                fixed (Point2D** pathPointers = points)
                {
                    // A failed allocation leaves the crack null instead of calling the constructor
                    // on a null block.
                    m_pImpl2 = ((ptr != null) ? Module1.ConstructCrack(ptr, pathPointers, points.Length) : ((Crack*)0));
                }
                value = true;
            }
            finally
            {
                // The block is freed only when ConstructCrack threw. After success it belongs to
                // this wrapper.
                if (!value)
                {
                    Module1.delete(ptr, 176uL);
                }
            }
            GC.KeepAlive(path);
            // m_pImpl is set only after construction finished, so an exception leaves it null.
            m_pImpl = m_pImpl2;
        }

        /// <summary>
        /// The points along the crack, in pixels, copied out.
        /// </summary>
        public unsafe SVPoint[] Path
        {
            get
            {
                // A negative point count reads as an empty path. Widths follows the same rule.
                var result = new SVPoint[Math.Max(0, Module1.CrackPointCount(m_pImpl))];
                for (int i = 0; i < result.Length; i++)
                {
                    result[i] = new SVPoint(Module1.CrackPointX(m_pImpl, i), Module1.CrackPointY(m_pImpl, i));
                }
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// The width measured at each point of the path, in millimetres.
        /// </summary>
        public unsafe float[] Widths
        {
            get
            {
                var result = new float[Math.Max(0, Module1.CrackPointCount(m_pImpl))];
                for (int i = 0; i < result.Length; i++)
                {
                    result[i] = Module1.CrackPointWidth(m_pImpl, i);
                }
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
