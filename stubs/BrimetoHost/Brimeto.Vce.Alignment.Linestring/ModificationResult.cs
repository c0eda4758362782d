// Stand-in for Brimeto.Vce.Alignment.Linestring.ModificationResult of the host application's SDK: the other name its callers give the
// answers of ILinestringModifier.CanModifyLinestring.
namespace Brimeto.Vce.Alignment.Linestring
{
    public static class ModificationResult
    {
        public const LinestringModifyStatus Success = LinestringModifyStatus.Allowed;

        public const LinestringModifyStatus Yes = LinestringModifyStatus.Allowed;
        public const LinestringModifyStatus Eligible = LinestringModifyStatus.Allowed;
    }
}
