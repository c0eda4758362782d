// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Classes unit): a help-context number.
namespace Borland.Vcl
{
    public enum THelpContext : int
    {
    }
}
