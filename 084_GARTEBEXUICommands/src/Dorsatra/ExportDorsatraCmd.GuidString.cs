namespace GARTEBEX.UI.Commands.Dorsatra
{
    // The command's id as text, the Guid the class is marked with.
    public partial class ExportDorsatraCmd
    {
        public const string GUIDString = "57D81EF6-63D8-4C22-84E7-F66252D4A04D";
    }
}
