// Stand-in for the Delphi for .NET runtime (Borland.Vcl.Units.SyncObjs): the SyncObjs unit; its classes (TCriticalSection, TMutex) are in Borland.Vcl.
namespace Borland.Vcl.Units
{
    public sealed class SyncObjs
    {
    }
}
