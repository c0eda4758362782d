// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Controls unit): the mouse move event.
namespace Borland.Vcl
{
    public delegate void TMouseMoveEvent(object Sender, TShiftState Shift, int X, int Y);
}
