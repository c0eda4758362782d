// Stand-in for the host application's SDK's IProject.CreateDuplicator: the duplicator of a project.
namespace Brimeto.Vce.Interfaces.Client
{
    public static class ProjectDuplication
    {
        public static Brimeto.Vce.Interfaces.Core.IDuplicator CreateDuplicator(this IProject project)
            => ((Brimeto.Vce.Core.Components.Project)project).CreateDuplicator();
    }
}
