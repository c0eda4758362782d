// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Forms unit): form styles.
namespace Borland.Vcl
{
    public enum TFormStyle : byte { fsNormal, fsMDIChild, fsMDIForm, fsStayOnTop }
}
