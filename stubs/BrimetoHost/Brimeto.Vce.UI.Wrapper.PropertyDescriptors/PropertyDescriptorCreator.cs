// Stand-in for Brimeto.Vce.UI.Wrapper.PropertyDescriptors.PropertyDescriptorCreator of the host application's SDK: makes the
// property descriptor of one wrapper property for an entity.
using System.ComponentModel;

namespace Brimeto.Vce.UI.Wrapper.PropertyDescriptors
{
    public abstract class PropertyDescriptorCreator
    {
        public abstract PropertyDescriptor Create(object entity);
    }
}
