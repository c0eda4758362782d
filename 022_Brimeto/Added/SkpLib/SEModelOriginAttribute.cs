namespace Brimeto.Vce.Data.Skp.SkpLib
{
    /// <summary>The keys under which the model's conversion dictionary keeps the model origin.</summary>
    internal static class SEModelOriginAttribute
    {
        public const string XOrigin = "XOrigin";
        public const string YOrigin = "YOrigin";
        public const string ZOrigin = "ZOrigin";
    }
}
