// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Controls unit): the mouse button event.
namespace Borland.Vcl
{
    public delegate void TMouseEvent(object Sender, TMouseButton Button, TShiftState Shift, int X, int Y);
}
