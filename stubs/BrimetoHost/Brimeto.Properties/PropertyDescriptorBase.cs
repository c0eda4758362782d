// Stand-in for Brimeto.Properties.PropertyDescriptorBase of the host application's SDK: the base of the property grid's
// descriptors, with the delegate that writes an edited value back to the entity.
using System;
using System.ComponentModel;
using Brimeto.Vce.Core.Components;

namespace Brimeto.Properties
{
    public abstract class PropertyDescriptorBase : PropertyDescriptor
    {
        /// <summary>Writes a value the user entered in the grid to the entity.</summary>
        public delegate void SetData(object entity, object value, Project project);

        protected PropertyDescriptorBase(string name, Attribute[] attributes) : base(name, attributes) { }
    }
}
