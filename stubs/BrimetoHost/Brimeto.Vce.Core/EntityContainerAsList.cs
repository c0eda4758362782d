// Stand-in for Brimeto.Vce.Core.EntityContainerAsList of the host application's SDK: a container that keeps its members in the
// order they were added (the plan set's sheet sets are such containers); everything else is the container base's.
namespace Brimeto.Vce.Core
{
    public abstract class EntityContainerAsList : Brimeto.Vce.Core.Components.EntityContainerBase
    {
        protected EntityContainerAsList(uint serialNumber) : base(serialNumber) { }
    }
}
