// The iModel schema names the importer reads and its name for the basic alignment setting.
namespace Brimeto.Vce.Data.IModel
{
    internal static class IModelHelper
    {
        public static class Namespaces
        {
            /// <summary>The civil schema of an iModel.</summary>
            public const string CIVIL = "Civil";
        }

        /// <summary>The basic-alignment setting's values by the name the importer compares them with.</summary>
        public static class BasicGeometryExportType
        {
            public const IModelImporter.BasicAlignmentImportAction AsLineString = IModelImporter.BasicAlignmentImportAction.Linework;
        }
    }
}
