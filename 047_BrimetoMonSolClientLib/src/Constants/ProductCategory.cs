/*
 * Internal string constant holding the T4DCloud product category name.
 */
namespace Brimeto.MonSol.ClientLib.Constants
{
    internal static class ProductCategory
    {
        public const string T4DCloud = "T4DCloud";
    }
}
