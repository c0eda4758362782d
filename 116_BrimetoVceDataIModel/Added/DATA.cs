// Names the importer reads iModel element properties and resource strings by; each holds its own name.
namespace Brimeto.Vce.Data.IModel
{
    /// <summary>Keys of the surface messages in the part's (hidden) string resources.</summary>
    internal static class DATA
    {
        public const string GEM_CANT_CREATE_BECAUSE_ERROR_DURING_IMPORT_OF_OBJECT_0 = "GEM_CANT_CREATE_BECAUSE_ERROR_DURING_IMPORT_OF_OBJECT_0";
        public const string GEM_MODEL3D_ALIGNMENT_WITH_TOO_MANY_HANDLES = "GEM_MODEL3D_ALIGNMENT_WITH_TOO_MANY_HANDLES";
        public const string GEM_MODELBOUNDARIES_CAN_ONLY_ADD_POLYSEGS = "GEM_MODELBOUNDARIES_CAN_ONLY_ADD_POLYSEGS";
    }
}
