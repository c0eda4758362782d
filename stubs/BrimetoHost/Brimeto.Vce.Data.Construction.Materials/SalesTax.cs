// Stand-in for Brimeto.Vce.Data.Construction.Materials.SalesTax of the host application's SDK: the resource keys the material categories are named by.
namespace Brimeto.Vce.Data.Construction.Materials
{
    /// <summary>Material pricing settings.</summary>
    public static class SalesTax
    {
        /// <summary>The resource keys of the built-in material categories and the text between a category and a material name.</summary>
        public static class Initialization
        {
            public const string EarthenResourceString = "MSI.Earthen";
            public const string EarthenSelectResourceString = "MSI.EarthenSelect";
            public const string CategorySeparator = ": ";
        }
    }
}
