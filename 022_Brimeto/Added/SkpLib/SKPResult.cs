namespace Brimeto.Vce.Data.Skp.SkpLib
{
    /// <summary>The result the native calls return on success, as the layer, group, face and other wrappers compare it.</summary>
    internal static class SKPResult
    {
        public const SkpResult SU_ERROR_NONE = SkpResult.SU_ERROR_NONE;
    }
}
