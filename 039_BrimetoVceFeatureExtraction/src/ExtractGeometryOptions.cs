namespace Brimeto.Vce.FeatureExtraction
{
    using System;
    using Brimeto.Sde;
    using Brimeto.Vce.Geometry;

    /// <summary>
    /// Settings for one extraction run. The instance owns Cloud, so disposing the options also
    /// disposes that cloud.
    /// </summary>
    public class ExtractGeometryOptions : IDisposable
    {
        public uint ShapeSerialNumber { get; set; }
        public Point3D Location { get; set; }

        public byte IntensityThreshold { get; set; }

        /// <summary>
        /// Both matching flags default to false, so only unrotated, unmirrored matches are sought
        /// unless a caller opts in.
        /// </summary>
        public bool AllowRotation { get; set; } = false;

        public bool IncludeMirroredShapes { get; set; } = false;

        /// <summary>
        /// Defaults to None, so matches are only returned and nothing is drawn or created.
        /// </summary>
        public ResultAction PostExtractionAction { get; set; } = ResultAction.None;

        public uint LayerSerial { get; set; }

        public Cloud Cloud { get; set; }

        public int? VisiblePointsHash { get; set; }

        public uint AreaShapeSerialNumber { get; set; } = 0;

        public ExtractionMethod ExtractionType { get; set; } = ExtractionMethod.Single;

        public double InitialConfidence { get; set; } = 0;

        public void Dispose()
        {
            // Dispose releases only the cloud; the other settings hold no resources. Copying to a
            // local first means Cloud is read once, so the null check and the call see the same
            // reference.
            var cl = this.Cloud;
            if (cl != null)
            {
                cl.Dispose();
            }
        }

        public enum ResultAction
        {
            /// <summary>
            /// Don't do anything with match results.
            /// </summary>
            None,

            /// <summary>
            /// Fill the result model with shape previews.
            /// </summary>
            DrawPreview,

            /// <summary>
            /// Create Preview Shapes.
            /// </summary>
            CreateShapes
        }

        public enum ExtractionMethod
        {
            /// <summary>
            /// Extracts the single visible tree nearest to the ExtractGeometryOptions.Location.
            /// </summary>
            Single = 0,
            /// <summary>
            /// Attempts to extract all the visible trees within an area dependent on the D.TM resolution.
            /// </summary>
            Multiple = 1
        }
    }
}
