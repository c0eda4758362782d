// Stand-in for the host SDK's Brimeto.Vce.Constants.Constants, kept in 089 alone (as HostNamespaces.cs explains, the namespace
// Brimeto.Vce.Constants in the shared host stand-in would hide other parts' Constants types): the value for "no factor".
namespace Brimeto.Vce.Constants
{
    internal static class Constants
    {
        public const double None = double.NaN;
    }
}
