// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Controls unit): the wheel-notch up/down event handler.
namespace Borland.Vcl
{
    public delegate void TMouseWheelUpDownEvent(object Sender, TShiftState Shift, TPoint MousePos, ref bool Handled);
}
