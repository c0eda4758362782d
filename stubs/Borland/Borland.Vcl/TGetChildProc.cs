// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Classes unit): called for each child a component streams.
namespace Borland.Vcl
{
    public delegate void TGetChildProc(System.ComponentModel.Component Child);
}
