// Stand-in for the Delphi for .NET runtime (Borland.Vcl, SyncObjs unit): the outcome of waiting on a synchronisation object.
namespace Borland.Vcl
{
    public enum TWaitResult : byte { wrSignaled, wrTimeout, wrAbandoned, wrError }
}
