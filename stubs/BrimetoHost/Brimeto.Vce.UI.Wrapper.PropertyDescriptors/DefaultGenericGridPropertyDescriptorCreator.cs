// Stand-in for Brimeto.Vce.UI.Wrapper.PropertyDescriptors.DefaultGenericGridPropertyDescriptorCreator of the host application's SDK:
// a grid property whose value the wrapper's GetData delegate reads from the entity and, where the wrapper gives a SetData
// delegate, writes back (read-only otherwise).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Brimeto.Properties;
using Brimeto.Vce.Core.Components;

namespace Brimeto.Vce.UI.Wrapper.PropertyDescriptors
{
    public class DefaultGenericGridPropertyDescriptorCreator<TConverter, TData> : PropertyDescriptorCreator
    {
        private readonly Project project;
        private readonly PropertyDescriptorBase.SetData setData;
        private readonly GetData getData;
        private readonly Type propertyType;
        private readonly string name;
        private readonly List<Attribute> attributes;

        public DefaultGenericGridPropertyDescriptorCreator(Project project, PropertyDescriptorBase.SetData setData, GetData getData, Guid key, Type propertyType, string name,
            string category, string displayName, string description, List<Attribute> attributes)
        {
            this.project = project;
            this.setData = setData;
            this.getData = getData;
            this.propertyType = propertyType;
            this.name = name;
            Key = key;
            this.attributes = new List<Attribute>(attributes ?? new List<Attribute>())
            {
                new CategoryAttribute(category),
                new DisplayNameAttribute(displayName),
                new DescriptionAttribute(description),
                new ReadOnlyAttribute(setData == null)
            };
        }

        public Guid Key { get; }

        public override PropertyDescriptor Create(object entity) => new GridProperty(this, entity);

        private class GridProperty : PropertyDescriptorBase
        {
            private readonly DefaultGenericGridPropertyDescriptorCreator<TConverter, TData> creator;
            private readonly object entity;

            public GridProperty(DefaultGenericGridPropertyDescriptorCreator<TConverter, TData> creator, object entity)
                : base(creator.name, creator.attributes.ToArray())
            {
                this.creator = creator;
                this.entity = entity;
            }

            public override Type ComponentType => entity?.GetType() ?? typeof(object);
            public override bool IsReadOnly => creator.setData == null;
            public override Type PropertyType => creator.propertyType;
            public override bool CanResetValue(object component) => false;
            public override object GetValue(object component) => creator.getData(component ?? entity, creator.project);
            public override void ResetValue(object component) { }
            public override void SetValue(object component, object value)
            {
                if (creator.setData == null) throw new NotSupportedException("The property is read-only.");
                creator.setData(component ?? entity, value, creator.project);
            }
            public override bool ShouldSerializeValue(object component) => false;
        }
    }
}
