using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.Cadastral.Interfaces
{
    /// <summary>
    /// A station-offset point kept in a project, owned by its station-offset factory.
    /// </summary>
    public interface IStationOffsetPointPersistantItem : IStationOffsetPoint, IPersistentObject
    {
    }
}
