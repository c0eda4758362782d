// Names the importer reads iModel element properties and resource strings by; each holds its own name.
namespace Brimeto.Vce.Data.IModel
{
    internal static class ImportConstants
    {
        public const string IModelPoint_Geometry = "Geometry";
        public const string IModelPoint_PointName = "Name";
        public const string IModelPoint_RawDescription = "Description";
        public const string IModelAlignment_Geometry = "Geometry";
        public const string IModelAlignment_Name = "Name";
    }
}
