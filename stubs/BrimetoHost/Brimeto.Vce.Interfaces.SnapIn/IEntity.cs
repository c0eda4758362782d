// Stand-in for Brimeto.Vce.Interfaces.SnapIn.IEntity of the host application's SDK: an entity of a project (every member is one).
namespace Brimeto.Vce.Interfaces.SnapIn
{
    public interface IEntity
    {
    }
}
