// Stand-in for Brimeto.Vce.Persistence.IComponentFactory of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Persistence
{
    /// <summary>Makes the project's components from the type ids a project file stores, and tells a component's type id.</summary>
    public interface IComponentFactory
    {
        Type MapGuidToType(Guid typeId);
        Guid MapSnapInToGuid(IPersistSnapIn snapIn);
        ISnapIn CreateComponent(Guid typeId, uint serialNumber, IServiceProvider serviceProvider);
    }
}
