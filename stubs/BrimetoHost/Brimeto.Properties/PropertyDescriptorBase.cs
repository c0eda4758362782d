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

        /// <summary>An entity whose property the descriptor shows.</summary>
        public class EntityInfo
        {
            public EntityInfo(object entity) { Entity = entity; }
            public object Entity { get; }
        }

        /// <summary>The key of the property: descriptors of the same property of several entities share it.</summary>
        public Guid PropertyKey { get; set; }

        /// <summary>The entities whose property this descriptor shows.</summary>
        public System.Collections.Generic.List<EntityInfo> Entities { get; } = new System.Collections.Generic.List<EntityInfo>();

        public System.Collections.Generic.IEnumerable<EntityInfo> GetEntities() => Entities;
    }
}
