// Stand-in for Brimeto.Vce.UI.Wrapper.WrapperHelper of the host application's SDK: adds a wrapper's property to the grid's collection.
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Wrapper.PropertyDescriptors;

namespace Brimeto.Vce.UI.Wrapper
{
    public static class WrapperHelper
    {
        public static void AddPropertyDescriptorToCollection(object entity, CommonPropertyGridCollection collection, PropertyDescriptorCreator creator)
        {
            collection.Add(creator.Create(entity));
        }
    }
}
