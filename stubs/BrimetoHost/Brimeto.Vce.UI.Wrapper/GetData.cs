// Stand-in for Brimeto.Vce.UI.Wrapper.GetData of the host application's SDK: reads a property's value from the entity a wrapper shows.
using Brimeto.Vce.Core.Components;

namespace Brimeto.Vce.UI.Wrapper
{
    public delegate object GetData(object entity, Project project);
}
