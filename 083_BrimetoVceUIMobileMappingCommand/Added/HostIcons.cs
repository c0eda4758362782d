// Stands in for the host's icon table Brimeto.Vce.UI.Constants.Icons, which UpdateScansCmd.cs aliases and takes no
// icon from. It is declared in 083 alone, as HostNamespaces.cs tells why: a Brimeto.Vce.UI.Constants namespace in the host
// stand-in would hide host types from other parts' code.
namespace Brimeto.Vce.UI.Constants
{
    internal static class Icons
    {
    }
}
