// Stand-in for Brimeto.Vce.UI.Wrapper.PropertyDescriptorCreator of the host application as the crack property grid (051) derives
// from it: one property of an entity, made as a grid descriptor holding the editor's data the creator reads from the entity.
// (stubs/BrimetoHost keeps the older shape, Brimeto.Vce.UI.Wrapper.PropertyDescriptors.PropertyDescriptorCreator, for 031.)
using System;
using System.Collections.Generic;
using Brimeto.Properties;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core.Components;

namespace Brimeto.Vce.UI.Wrapper
{
    public abstract class PropertyDescriptorCreator
    {
        protected string m_Category;
        protected Project m_Prj;
        protected PropertyDescriptorBase.SetData m_SetData;
        protected List<Attribute> m_Attributes;
        protected bool m_IsInSubCategory;

        protected PropertyDescriptorCreator(Guid propertyKey, string category, Project project, PropertyDescriptorBase.SetData setData, IEnumerable<Attribute> attributes)
        {
            PropertyKey = propertyKey;
            m_Category = category;
            m_Prj = project;
            m_SetData = setData;
            m_Attributes = new List<Attribute>(attributes ?? new Attribute[0]);
        }

        public Guid PropertyKey { get; }
        public string Category => m_Category;
        public Project Prj => m_Prj;
        public PropertyDescriptorBase.SetData SetData => m_SetData;

        public abstract PropertyDescriptorBase CreatePropertyDescriptor(object myObject, IEmbeddableControlEditData editData);
        public abstract Type GetPropertyDescriptorType();
        public abstract string GetDescription();
        public abstract IEmbeddableControlEditData CreateEditData(object myObject);

        /// <summary>The grid's descriptor of the property for this entity, with the editor's data read from it.</summary>
        public PropertyDescriptorBase Create(object myObject) => CreatePropertyDescriptor(myObject, CreateEditData(myObject));
    }
}
