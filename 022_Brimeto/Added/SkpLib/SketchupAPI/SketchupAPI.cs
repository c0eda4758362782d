namespace Brimeto.Vce.Data.Skp.SkpLib.SketchupAPI
{
    /// <summary>The results the model wrapper compares the native model calls with.</summary>
    internal static class SketchupAPI
    {
        public const SkpResult Success = SkpResult.SU_ERROR_NONE;
        public const SkpResult Error = SkpResult.ERROR_GENERIC;
    }
}
