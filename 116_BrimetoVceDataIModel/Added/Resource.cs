// Names the importer reads iModel element properties and resource strings by; each holds its own name.
namespace Brimeto.Vce.Data.IModel
{
    /// <summary>The corridor mesh flags and the level the cut/fill surfaces go on.</summary>
    internal static class Resource
    {
        public const string MORE_THAN_CHORD_OFFSET = "MORE_THAN_CHORD_OFFSET";
        public const string WITHIN_CUT_FILL = "WITHIN_CUT_FILL";
        public const string IMODEL_CUT_FILL_LEVEL_NAME = "IMODEL_CUT_FILL_LEVEL_NAME";
    }
}
