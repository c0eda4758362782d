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
            FINITE_ELEMENT_FIXED_GRID,
            /// <summary>The volume between the two surfaces themselves (through the cut/fill map of their difference).</summary>
            Composite,
            /// <summary>The cut and fill volumes between the two surfaces, as a summary.</summary>
            Summary,
            /// <summary>The report's name for the computation between the two surfaces themselves.</summary>
            MM_COMPLETE = Composite,
        }

        /// <summary>How much detail a computation's summary keeps.</summary>
        public enum Summary
        {
            NONE,
            Detail,
            AREA_BY_COMPUTATION,
            Recap2MultiPolyline,
            /// <summary>The totals only (volumes and areas).</summary>
            Statistics,
            /// <summary>The report's name for the totals only.</summary>
            MS_VOLUME_ONLY = Statistics,
        }

        /// <summary>The settings of one computation.</summary>
        public class Settings
        {
            /// <summary>How the two surfaces are met (straight down by default).</summary>
            public SurfaceIntersectMethod intersectMethod;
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
            /// <summary>Compute on the surfaces as they are (no working copy).</summary>
            public bool computeNoCopy;
            /// <summary>Triangles of a smaller plan area than this are not counted.</summary>
            public double zAreaTol;
        }

        /// <summary>The results of one computation.</summary>
        public class Results
        {
            /// <summary>Plan areas where the second surface is below, above and level with the first.</summary>
            public double areaCut;
            public double areaFill;
            public double areaZero;
            /// <summary>Cut and fill volumes, one for each summary level.</summary>
            public double[] volumesCut = new double[0];
            public double[] volumesFill = new double[0];

            /// <summary>The total cut and fill volumes (the first summary level) and the cut and fill plan areas.</summary>
            public double CutVolume { get => volumesCut.Length > 0 ? volumesCut[0] : 0.0; set => volumesCut = new[] { value }; }
            public double FillVolume { get => volumesFill.Length > 0 ? volumesFill[0] : 0.0; set => volumesFill = new[] { value }; }
            public double CutArea { get => areaCut; set => areaCut = value; }
            public double FillArea { get => areaFill; set => areaFill = value; }
        }
    }
}
