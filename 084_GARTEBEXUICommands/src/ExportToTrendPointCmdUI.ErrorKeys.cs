namespace GARTEBEX.UI.Commands
{
    // The keys of the trend point export's errors, from the part's string table as its other texts.
    public partial class StrongTypedStringTable
    {
        public static string ErrorKeyAreaExtractionWarningNoPointLayer => ResourceManager.GetString("ErrorKeyAreaExtractionWarningNoPointLayer", resourceCulture);

        public static string ErrorKeyInvalidLineCodeReferenced => ResourceManager.GetString("ErrorKeyInvalidLineCodeReferenced", resourceCulture);
    }
}
