// Stand-in for Brimeto.Vce.Interfaces.Client.IProjectGetter of the host application's SDK: something that knows the current project.
namespace Brimeto.Vce.Interfaces.Client
{
    public interface IProjectGetter
    {
        IProject CurrentProject { get; }
    }
}
