// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Classes unit): a method run by TThread.Synchronize or Queue.
namespace Borland.Vcl
{
    public delegate void TThreadMethod();
}
