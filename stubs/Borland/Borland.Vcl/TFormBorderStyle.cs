// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Forms unit): form border styles.
namespace Borland.Vcl
{
    public enum TFormBorderStyle : byte { bsNone, bsSingle, bsSizeable, bsDialog, bsToolWindow, bsSizeToolWin }
}
