// Names the importer reads iModel element properties and resource strings by; each holds its own name.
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
