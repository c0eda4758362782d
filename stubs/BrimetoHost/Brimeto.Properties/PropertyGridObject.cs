// Stand-in for Brimeto.Properties.PropertyGridObject of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.ComponentModel;
using System.Linq;

namespace Brimeto.Properties
{
    /// <summary>An object the host shows in a property grid: its browsable properties, each as a descriptor.</summary>
    public class PropertyGridObject
    {
        private PropertyDescriptorCollection properties;

        [Browsable(false)]
        public PropertyDescriptorCollection Properties =>
            properties ?? (properties = new PropertyDescriptorCollection(TypeDescriptor.GetProperties(this).Cast<PropertyDescriptor>()
                .Where(p => p.IsBrowsable).Select(p => (PropertyDescriptor)new PropertyGridDescriptor(p)).ToArray()));

        /// <summary>The descriptor of the named property, or null.</summary>
        public PropertyGridDescriptor this[string name] => Properties[name] as PropertyGridDescriptor;
    }
}
