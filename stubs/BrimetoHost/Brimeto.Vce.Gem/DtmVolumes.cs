// Stand-in for Brimeto.Vce.Gem.DtmVolumes of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Gem
{
    /// <summary>Surface-to-surface volume computation: its settings, methods, summary levels and results.</summary>
    public class DtmVolumes
    {
        /// <summary>How the volume between two surfaces is computed.</summary>
        public enum Method
        {
            methodSurface,
            ZStep,
        }

        /// <summary>How much detail a computation's summary keeps.</summary>
        public enum Summary
        {
            NONE,
            Detail,
        }

        /// <summary>The settings of one computation.</summary>
        public class Settings
        {
            public Method method;
            public Summary summary;
            /// <summary>The step, index and datum of a stepped (Z) computation.</summary>
            public double zIncrement;
            public double zIndex;
            public double zDatum;
            /// <summary>The boundary to compute inside (null: the regions given).</summary>
            public Brimeto.Vce.Geometry.PolySeg.PolySeg boundary;
            /// <summary>Added to the second surface's heights.</summary>
            public double verticalAdjustment;
            public SurfaceIntersectMethod intersectMethod;
            /// <summary>Compute on the surfaces as they are (no working copy).</summary>
            public bool computeNoCopy;
            /// <summary>Triangles of a smaller plan area than this are not counted.</summary>
            public double zAreaTol;
        }

        /// <summary>How the two surfaces are intersected.</summary>
        public enum SurfaceIntersectMethod
        {
            SIMPLE_BASE_SURFACE,
            FULL_INTERSECTION,
        }

        /// <summary>The results of one computation: the volumes and plan areas of cut and of fill.</summary>
        public class Results
        {
            public double CutVolume { get; set; }
            public double FillVolume { get; set; }
            public double CutArea { get; set; }
            public double FillArea { get; set; }
        }
    }
}
