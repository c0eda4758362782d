// Stand-in for the host SDK's scan data engine wrapper (Brimeto.Sde): a camera of the engine, placed by eye, target and up
// direction (right-handed), with an orthographic view of a height, an aspect (width over height) and near and far planes.
// Project gives a point's place in the camera's image (u, v from 0 to 1) and whether it lies between the planes. Only the
// coordinates of the WPF points and vectors are read, so that the run-time stand-in of PresentationCore serves under Mono.
using System;
using System.Windows.Media.Media3D;

namespace Brimeto.Sde
{
    public class Camera
    {
        public class OrthographicProperty
        {
            public OrthographicProperty(double height, double aspect, double nearPlane = 0, double farPlane = double.PositiveInfinity)
            {
                Height = height;
                Aspect = aspect;
                NearPlane = nearPlane;
                FarPlane = farPlane;
            }

            public double Height { get; }
            public double Aspect { get; }
            public double NearPlane { get; }
            public double FarPlane { get; }
        }

        private double[] eye = { 0, 0, 0 };
        private double[] forward = { 0, 0, -1 };
        private double[] up = { 0, 1, 0 };
        private double[] right = { 1, 0, 0 };

        public OrthographicProperty OrthographicRightHanded { get; set; }

        public void LookAtRightHanded(Point3D eye, Point3D target, Vector3D up)
        {
            this.eye = new[] { eye.X, eye.Y, eye.Z };
            forward = Unit(new[] { target.X - eye.X, target.Y - eye.Y, target.Z - eye.Z });
            right = Unit(Cross(forward, new[] { up.X, up.Y, up.Z }));
            this.up = Cross(right, forward);
        }

        /// <summary>The point's place in the image; false when it lies before the near or beyond the far plane.</summary>
        public bool Project(double x, double y, double z, out PointUV uv)
        {
            var view = OrthographicRightHanded ?? throw new InvalidOperationException("The camera has no view.");
            var d = new[] { x - eye[0], y - eye[1], z - eye[2] };
            double depth = Dot(d, forward);
            uv = new PointUV(0.5 + Dot(d, right) / (view.Height * view.Aspect), 0.5 - Dot(d, up) / view.Height);
            return depth >= view.NearPlane && depth <= view.FarPlane;
        }

        private static double Dot(double[] a, double[] b) => a[0] * b[0] + a[1] * b[1] + a[2] * b[2];

        private static double[] Cross(double[] a, double[] b) => new[] { a[1] * b[2] - a[2] * b[1], a[2] * b[0] - a[0] * b[2], a[0] * b[1] - a[1] * b[0] };

        private static double[] Unit(double[] a)
        {
            double length = Math.Sqrt(Dot(a, a));
            return new[] { a[0] / length, a[1] / length, a[2] / length };
        }
    }
}
