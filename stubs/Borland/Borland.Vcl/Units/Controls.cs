// Stand-in for the Delphi for .NET runtime (Borland.Vcl.Units.Controls): the Controls unit; its types are in Borland.Vcl.
namespace Borland.Vcl.Units
{
    public sealed class Controls
    {
    }
}
