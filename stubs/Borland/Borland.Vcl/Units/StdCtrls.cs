// Stand-in for the Delphi for .NET runtime (Borland.Vcl.Units.StdCtrls): the StdCtrls unit; its controls are in Borland.Vcl.
namespace Borland.Vcl.Units
{
    public sealed class StdCtrls
    {
    }
}
