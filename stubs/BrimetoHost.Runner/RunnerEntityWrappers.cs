// Stand-in for the host's entity wrapper factory (the UI SDK's IEntityWrapperFactory): the UI's wrapper of an entity, made
// by the host stand-in's WrapperManager.
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Host.Runner
{
    public class RunnerEntityWrappers : IEntityWrapperFactory
    {
        public IUIEntityWrapper Create(ISnapIn entity) => Brimeto.Vce.UI.Core.WrapperManager.CreateObject(entity);
    }
}
