// Stand-in for Brimeto.Vce.Core.Components.ComponentMemberContainer of the host application's SDK: a container of project members (the world view is one).
namespace Brimeto.Vce.Core.Components
{
    public abstract class ComponentMemberContainer : EntityContainerBase
    {
        protected ComponentMemberContainer(uint serialNumber) : base(serialNumber) { }
    }
}
