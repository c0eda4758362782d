// Stand-in for Brimeto.Vce.UI.Wrapper.GridPropertyDescriptorBase of the host application: a property of an entity
// shown in the property grid through an embedded editor; the editor's data is the value, and an edited value goes back to the
// entity through the SetData delegate (read-only without one).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Brimeto.Properties;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core.Components;

namespace Brimeto.Vce.UI.Wrapper
{
    public abstract class GridPropertyDescriptorBase : PropertyDescriptorBase
    {
        private readonly object entity;
        private readonly Project project;
        private readonly PropertyDescriptorBase.SetData setData;
        private readonly string category;
        private readonly List<Attribute> attributes = new List<Attribute>();

        /// <summary>The editor's data: the value the grid shows and edits.</summary>
        protected IEmbeddableControlEditData m_EditData;

        protected GridPropertyDescriptorBase(object entity, Type embeddableControlType, Project project, PropertyDescriptorBase.SetData setData, string name, string category)
            : base(name, new Attribute[0])
        {
            this.entity = entity;
            this.project = project;
            this.setData = setData;
            this.category = category;
            EmbeddableControlType = embeddableControlType;
        }

        /// <summary>The type of the editor the grid embeds for this property.</summary>
        public Type EmbeddableControlType { get; }

        public bool IsInSubCategory { get; set; }

        /// <summary>A description that replaces the property's own, where given.</summary>
        public string AlternativeDescription { get; set; }

        public void AddAttribute(Attribute attribute) => attributes.Add(attribute);

        public void AddAttributes(IEnumerable<Attribute> more)
        {
            if (more != null) attributes.AddRange(more);
        }

        public override AttributeCollection Attributes => new AttributeCollection(attributes.ToArray());

        public override string Category => category;

        public override Type ComponentType => entity?.GetType() ?? typeof(object);

        public override bool IsReadOnly => setData == null;

        public override Type PropertyType => m_EditData?.GetType() ?? typeof(object);

        public override bool CanResetValue(object component) => false;

        public override object GetValue(object component) => m_EditData;

        public override void ResetValue(object component) { }

        public override void SetValue(object component, object value)
        {
            if (setData == null) throw new NotSupportedException("The property is read-only.");
            setData(component ?? entity, value, project);
            m_EditData = value as IEmbeddableControlEditData ?? m_EditData;
        }

        public override bool ShouldSerializeValue(object component) => false;
    }
}
