// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Classes unit): the plain event handler type.
namespace Borland.Vcl
{
    public delegate void TNotifyEvent(object Sender);
}
