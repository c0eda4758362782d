// Added: one shape found by a geometry extraction, as ExtractGeometryFeature implements it.
using System.Collections.Generic;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.FeatureExtraction
{
    public interface IExtractGeometryFeature
    {
        double Rotation { get; set; }
        bool Mirrored { get; set; }
        Point3D FirstPt { get; set; }
        double Confidence { get; set; }
        List<Point3D> ShapePoints { get; set; }
        Matrix4D Transformation { get; set; }
    }
}
