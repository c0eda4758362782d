namespace Brimeto.Sdk.UI.Commands.CommandLine
{
    /// <summary>
    /// Distance tolerances of the command-line commands, by their number of decimals.
    /// </summary>
    internal static class D
    {
        public const double D3 = 0.001;
    }
}
