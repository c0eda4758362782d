/*
 * Result types for geometry extraction. A basic result holds a message and a list of extracted
 * features, and it reports success when its count is above zero. A derived result counts created
 * shape serials instead of features. An extension method gives a success check that also accepts
 * null. Each feature carries rotation, mirroring, a first point, confidence, shape points and a
 * transformation.
 */
namespace Brimeto.Vce.FeatureExtraction
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Brimeto.Vce.Geometry;

    public static class ExtractGeometryResultExtensions
    {
        /// <summary>
        /// Returns false for a null result instead of throwing, so callers can test the outcome of
        /// an extraction directly.
        /// </summary>
        public static bool Success(this IExtractGeometryResult result)
        {
            return result != null && result.FxSuccess;
        }
    }

    /// <summary>
    /// Implements IExtractGeometryResult.
    /// </summary>
    public class ExtractGeometryResult : IExtractGeometryResult
    {
        private string message;

        private List<IExtractGeometryFeature> features;

        /// <summary>
        /// Starts with an empty list, so a new result has Count 0 and FxSuccess false until
        /// features are added.
        /// </summary>
        public ExtractGeometryResult()
        {
            this.Features = new List<IExtractGeometryFeature>();
        }

        /// <summary>
        /// Reads the virtual Count, so in ExtractGeometryCreatedShapesResult success follows the
        /// shape serials, not the features; for example, two serials with no features gives true.
        /// </summary>
        public bool FxSuccess => this.Count > 0;

        public virtual int Count => this.Features.Count;

        public string Message
        {
            get
            {
                return this.message;
            }

            set
            {
                this.message = value;
            }
        }

        /// <summary>
        /// The setter replaces the whole list, and Count and FxSuccess then follow the new list.
        /// </summary>
        public List<IExtractGeometryFeature> Features
        {
            get
            {
                return this.features;
            }

            set
            {
                this.features = value;
            }
        }
    }

    public class ExtractGeometryFeature : IExtractGeometryFeature
    {
        private double rotation;

        private bool mirrored;

        private Point3D firstPt;

        private double confidence;

        private List<Point3D> shapePoints;

        private Matrix4D transformation;

        public double Rotation
        {
            get
            {
                return this.rotation;
            }

            set
            {
                this.rotation = value;
            }
        }

        public bool Mirrored
        {
            get
            {
                return this.mirrored;
            }

            set
            {
                this.mirrored = value;
            }
        }

        public Point3D FirstPt
        {
            get
            {
                return this.firstPt;
            }

            set
            {
                this.firstPt = value;
            }
        }

        public double Confidence
        {
            get
            {
                return this.confidence;
            }

            set
            {
                this.confidence = value;
            }
        }

        public List<Point3D> ShapePoints
        {
            get
            {
                return this.shapePoints;
            }

            set
            {
                this.shapePoints = value;
            }
        }

        public Matrix4D Transformation
        {
            get
            {
                return this.transformation;
            }

            set
            {
                this.transformation = value;
            }
        }
    }

    public class ExtractGeometryCreatedShapesResult : ExtractGeometryResult
    {
        /// <summary>
        /// ShapeSerials has no default value, so it must be assigned before Count or FxSuccess is
        /// read; Enumerable.Count throws ArgumentNullException on null.
        /// </summary>
        override public int Count => ShapeSerials.Count();

        public IList<uint> ShapeSerials { get; set; }
    }
}
