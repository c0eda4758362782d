// Names the importer reads iModel element properties and resource strings by; each holds its own name.
namespace Brimeto.Vce.Data.IModel
{
    /// <summary>The properties of a surface element holding its groups of points and lines.</summary>
    internal static class MODEL3D
    {
        public const string PointstringGroup = "PointstringGroup";
        public const string Breakline = "Breakline";
        public const string BreaklineDiscont = "BreaklineDiscont";
        public const string ConfineLine = "ConfineLine";
        public const string ConfineLineDiscont = "ConfineLineDiscont";
        public const string ConvexBreakline = "ConvexBreakline";
        public const string WarningSurface = "WarningSurface";
        public const string WarningSurfaceDiscont = "WarningSurfaceDiscont";
    }
}
