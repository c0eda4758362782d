// Stand-in for the Delphi for .NET runtime (Borland.Vcl, ExtCtrls unit): a control that is drawn by its OnPaint handler.
namespace Borland.Vcl
{
    public class TPaintBox : TGraphicControl
    {
        public TPaintBox() { }

        public TPaintBox(System.ComponentModel.Component owner) { }
    }
}
