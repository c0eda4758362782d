// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Controls unit): the mouse-wheel event handler.
namespace Borland.Vcl
{
    public delegate void TMouseWheelEvent(object Sender, TShiftState Shift, int WheelDelta, TPoint MousePos, ref bool Handled);
}
