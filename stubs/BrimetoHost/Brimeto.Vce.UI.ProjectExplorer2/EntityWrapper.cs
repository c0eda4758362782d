// Stand-in for the host application's entity wrapper (Brimeto.Sdk.Interfaces.UI.IUIEntityWrapper) that project explorer nodes read: describes an entity by its type and serial number.
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.UI.ProjectExplorer2
{
    public class EntityWrapper : IUIEntityWrapper
    {
        public EntityWrapper(ISnapIn entity)
        {
            Entity = entity;
        }

        public ISnapIn Entity { get; }

        public string Description => TypeDescription + " " + Entity.SerialNumber;

        public string TypeDescription => Entity.GetType().Name;

        public Brimeto.Sdk.UserInterfaces.IRasterBitmap Image => null;
    }
}
