using Brimeto.Vce.License;

namespace Brimeto.Sdk.UI.Commands.CommandLine
{
    /// <summary>
    /// Licence features the drawing commands share: the basic licence and points.
    /// </summary>
    internal static class Common
    {
        public const Feature Minimum = Feature.LICENSE_BASIC;
        public const Feature Points = Feature.POINT;
    }
}
