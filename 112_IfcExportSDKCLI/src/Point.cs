using NativeLayouts;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace IfcExportSDK.CLI
{
    /// <summary>
    /// 3D point or 2D point with NaN z value
    /// </summary>
    public class Point
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Point"/> class in 3D space.
        /// </summary>
        /// <param name="x">Double value of the x Coordinate</param>
        /// <param name="y">Double value of the y Coordinate</param>
        /// <param name="z">Double value of the z Coordinate</param>
        public Point(double x, double y, double z)
        {
            m_x = x;
            m_y = y;
            m_z = z;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Point"/> class in 2D space with a NaN z  value.
        /// </summary>
        /// <param name="x">Double value of the x Coordinate</param>
        /// <param name="y">Double value of the y Coordinate</param>
        public Point(double x, double y)
        {
            m_x = x;
            m_y = y;
            m_z = double.NaN;
        }

        public Point(Point pnt)
        {
            m_x = pnt.m_x;
            m_y = pnt.m_y;
            // Z is virtual, so a subclass override of Z is what gets copied here, not necessarily
            // the raw m_z.
            m_z = pnt.Z;
        }

        public Point(IndexedPoint pnt)
        {
            m_x = pnt.m_x;
            m_y = pnt.m_y;
            m_z = pnt.Z;
        }

        /// <summary>
        /// Vector addition (this + dir * distance) = result
        /// </summary>
        /// <param name="dir">Unit length direction vector</param>
        /// <param name="distance">Scale modifier for the distance of the result from the start point</param>
        /// <returns>Point or null if the input dir is null.</returns>
        public Point Polar(UnitVector dir, double distance)
        {
            if (dir != null)
            {
                // A NaN in either this point or the direction yields a NaN coordinate instead of a
                // partial offset.
                var x = (!double.IsNaN(m_x) && !double.IsNaN(dir.m_x)) ? dir.m_x * distance + m_x : double.NaN;
                var y = (!double.IsNaN(m_y) && !double.IsNaN(dir.m_y)) ? dir.m_y * distance + m_y : double.NaN;
                var zFinal = double.NaN;
                // Z is virtual and is read here instead of m_z, so a subclass's Z override decides
                // whether the result is 3D.
                if (!double.IsNaN(Z) && !double.IsNaN(dir.Z))
                {
                    var z = dir.Z * distance;
                    zFinal = Z + z;
                }

                Point p;
                // If any component is NaN, the result is built with the 2D constructor. Its z is
                // NaN, and the x or y value is kept even when it is NaN.
                if (double.IsNaN(x) || double.IsNaN(y) || double.IsNaN(zFinal))
                {
                    p = new Point(x, y);
                }
                else
                {
                    p = new Point(x, y, zFinal);
                }
                GC.KeepAlive(this);
                return p;
            }
            return null;
        }

        /// <summary>
        /// finds distance between this and pnt
        /// </summary>
        /// <param name="pnt">Point to find distance to, if either point is 2D the z difference is ignored.</param>
        public double Distance(Point pnt)
        {
            double dz = 0;
            // For example, (0,0,NaN) to (3,4,5) gives dx=3, dy=4, dz ignored, so the distance is
            // 5.
            double dx = pnt.m_x - m_x;
            double dy = pnt.m_y - m_y;
            //NaN means 2D so ignore it and treat it like distance is 0
            if (!double.IsNaN(pnt.m_z) && !double.IsNaN(m_z))
            {
                dz = pnt.m_z - m_z;
            }
            return System.Math.Sqrt(dy * dy + dx * dx + dz * dz);
        }

        public Point op_SubtractionAssignment(Point pnt)
        {
            // This mutates and returns the left operand itself. It does not create a new point, so
            // the operator - below changes its left argument.
            m_x = m_x - pnt.m_x;
            m_y = m_y - pnt.m_y;
            // If either point is 2D, NaN propagates, and the result becomes 2D with a NaN z.
            m_z = m_z - pnt.m_z;
            return this;
        }

        /// <summary>
        /// Both `a - b` and `a -= b` overwrite a's coordinates. Callers that need a unchanged must
        /// copy it first with new Point(a).
        /// </summary>
        public static Point operator -(Point left, Point right)
        {
            return left.op_SubtractionAssignment(right);
        }

        public double X { get { return m_x; } set { m_x = value; } }
        public double Y { get { return m_y; } set { m_y = value; } }
        public virtual double Z { get { return m_z; } set { m_z = value; } }
        protected double m_x;
        protected double m_y;
        protected double m_z;
    }

    public class UnitVector : Point
    {
        public UnitVector(Point pnt) : base(pnt) { }
    }

    public class IndexedPoint : Point
    {
        public enum Type
        {
            Curve,
            Line
        }

        public IndexedPoint(Point pt, Type type) : base(pt)
        {
            m_type = type;
        }
        /// <summary>
        /// This default applies only when the one-argument constructor is used; the two-argument
        /// constructor overwrites it.
        /// </summary>
        private Type m_type = Type.Line;
        public IndexedPoint(Point pt) : base(pt)
        {
        }

        public Type IndexedPointType { get { return m_type; } }
    }

    public partial class ManagedInstanceHandle : IDisposable
    {
        protected unsafe NativeRecord017* m_Instance;

        public virtual unsafe uint Freeze()
        {
            NativeRecord017* instance = m_Instance;
            // A null native record gives 0 instead of an entity id, so 0 is the "no instance"
            // value. A non-null record is read as a pointer to an IfcBase pointer.
            uint result = instance != null ? Module1.GetEntityId(*(IfcBase**)instance) : 0;
            // This keeps the handle reachable until the native read finishes, so finalization
            // cannot free m_Instance during the call.
            GC.KeepAlive(this);
            return result;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // An explicit Dispose destroys the native instance. The finalizer path (disposing
            // false) goes through FinalizeInstance instead.
            if (disposing)
            {
                DestroyInstance();
                return;
            }

            FinalizeInstance();
        }

        public void Dispose()
        {
            Dispose(true);
            // The native instance has already been released, so the finalizer is skipped to avoid
            // releasing it a second time.
            GC.SuppressFinalize(this);
        }
        public unsafe NativeRecord017* GetInstance()
        {
            // The raw pointer is returned without a GC.KeepAlive, so the caller must keep this
            // handle alive while using it.
            return m_Instance;
        }
    }

    public partial class ManagedInstanceHandleB : IDisposable
    {
        protected unsafe NativeRecord029* m_Instance;

        public virtual unsafe uint Freeze()
        {
            NativeRecord029* instance = m_Instance;
            uint result = instance != null ? Module1.GetEntityId(*(IfcBase**)instance) : 0;
            GC.KeepAlive(this);
            return result;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DestroyInstance();
                return;
            }

            FinalizeInstance();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        public unsafe NativeRecord029* GetInstance()
        {
            return m_Instance;
        }
    }

    public partial class ManagedInstanceHandleC : IDisposable
    {
        protected unsafe NativeRecord010* m_Instance;

        public virtual unsafe uint Freeze()
        {
            NativeRecord010* instance = m_Instance;
            uint result = instance != null ? Module1.GetEntityId(*(IfcBase**)instance) : 0;
            GC.KeepAlive(this);
            return result;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DestroyInstance();
                return;
            }

            FinalizeInstance();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        public unsafe NativeRecord010* GetInstance()
        {
            return m_Instance;
        }
    }
}
