/*
 * Grid descriptor for a single text property of an ortho referenced image; it keeps the caller's
 * description and stores the prepared edit data before adding attributes. The name and category go
 * to the base.
 */
using System;
using System.ComponentModel;
using Brimeto.Vce.Alignment.CrackModel;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.UI.Wrapper;
using Brimeto.Vce.UI.Wrapper.TypeConverters;
using Brimeto.Properties;
using Brimeto.Sdk.UI;

namespace GARTEBEX.UI.CracksControl
{
    public class PDOrthoReferencedImage : GridPropertyDescriptorBase
    {
        private string Description_;

        public PDOrthoReferencedImage(object Entity, Type embeddableControlType, IEmbeddableControlEditData editData, Project prj, PropertyDescriptorBase.SetData setData, string name, string description, string category) : base(Entity, embeddableControlType, prj, setData, name, category)
        {
            this.Description_ = description;
            base.m_EditData = editData;

            // The default value is taken from the current value, and the project is attached so
            // converters can reach it.
            this.AddAttribute(new DefaultValueAttribute(this.GetValue(null)));
            this.AddAttribute(new ProjectContainerAttribute(prj));
        }

        public override string Description
        {
            get { return Description_; }
        }
    }
}
