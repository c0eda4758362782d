// Added: names the importer reads iModel element properties and resource strings by (not in the part's files); each holds its own name.
namespace Brimeto.Vce.Data.IModel
{
    internal static class SurfaceSchema
    {
        public static class Surface
        {
            public const string NAME = "Name";
        }
    }
}
