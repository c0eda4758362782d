/*
 * Carries the camera, centre point, projection plane, source and output image paths, and three
 * angles for an orthographic correction, as plain data with no behaviour.
 */
using GARTEBEX.Imaging.Model.Geometry;

namespace GARTEBEX.Imaging.Model
{
    public class OrthographicCorrectionParameters
    {
        public TotalStationCameraParameters Camera { get; set; }
        public Point3D Center { get; set; }
        public Plane ProjectedPlane { get; set; }
        public string OriginalImagePath { get; set; }
        public string OrthoImagePath { get; set; }
        public double HorizontalAngle { get; set; }
        public double VerticalAngle { get; set; }
        public double BackSightAngle { get; set; }
    }
}
