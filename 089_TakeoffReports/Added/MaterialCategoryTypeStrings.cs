// The string class MaterialCategoryTypeStrings: each text is looked up by its name in the part's
// string table (no text is written here).
namespace Takeoff.Reports
{
    internal static class MaterialCategoryTypeStrings
    {
        internal static string MaterialCategoryType_Category => AssemblyContext.GetResourceString("MaterialCategoryType_Category", true);

        internal static string MaterialCategoryType_Improvement => AssemblyContext.GetResourceString("MaterialCategoryType_Improvement", true);

        internal static string MaterialCategoryType_Layer => AssemblyContext.GetResourceString("MaterialCategoryType_Layer", true);
    }
}
