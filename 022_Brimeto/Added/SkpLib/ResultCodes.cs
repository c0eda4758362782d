namespace Brimeto.Vce.Data.Skp.SkpLib
{
    /// <summary>The result the native calls return on success, as the typed-value and string wrappers compare it.</summary>
    internal static class ResultCodes
    {
        public const SkpResult SKP_SUCCESS = SkpResult.SU_ERROR_NONE;
    }
}
