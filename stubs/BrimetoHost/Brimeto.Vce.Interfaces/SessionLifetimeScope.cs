// Stand-in for Brimeto.Vce.Interfaces.SessionLifetimeScope of the host application's SDK: the tag of the service scope the
// host opens for a working session (parts register their per-session services in it).
namespace Brimeto.Vce.Interfaces
{
    public static class SessionLifetimeScope
    {
        public static readonly object Tag = "Session";
    }
}
