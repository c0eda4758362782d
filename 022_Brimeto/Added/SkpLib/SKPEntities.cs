namespace Brimeto.Vce.Data.Skp.SkpLib
{
    /// <summary>The result the native entities calls return on success, as the entities wrapper compares it.</summary>
    internal static class SKPEntities
    {
        public const SkpResult SU_ERROR_NONE = SkpResult.SU_ERROR_NONE;
    }
}
