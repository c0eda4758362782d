namespace Brimeto.Sdk.UI.Commands
{
    /// <summary>
    /// Tolerances the commands share: lengths closer than TOLERANCE_EQUAL are
    /// equal, and half a millimetre in metres.
    /// </summary>
    internal static class CommandConstants
    {
        internal const double TOLERANCE_EQUAL = 1e-6;

        internal const double TOLERANCE_0_5MM = 0.0005;
    }
}
