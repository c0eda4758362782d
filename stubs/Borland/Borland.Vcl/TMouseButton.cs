// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Controls unit): a mouse button.
namespace Borland.Vcl
{
    public enum TMouseButton : byte { mbLeft, mbRight, mbMiddle }
}
