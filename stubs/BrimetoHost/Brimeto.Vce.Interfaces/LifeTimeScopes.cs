// Stand-in for Brimeto.Vce.Interfaces.LifeTimeScopes of the host application's SDK: the tags of the host's dependency
// container lifetime scopes (services registered per matching scope live as long as it).
namespace Brimeto.Vce.Interfaces
{
    public static class LifeTimeScopes
    {
        /// <summary>The scope the host opens when a workspace (project) is loaded.</summary>
        public const string WorkSpaceLoaded = "WorkSpaceLoaded";
    }
}
