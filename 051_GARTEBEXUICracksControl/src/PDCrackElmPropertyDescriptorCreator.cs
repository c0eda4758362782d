/*
 * Produces PDCrackElm descriptors for one fixed crack field: CreateEditData reads the field's
 * value from a CrackElm and wraps it in edit data, and CreatePropertyDescriptor then builds the
 * descriptor with that edit data and this creator's category, project, setter and attributes.
 */
using System;

using Brimeto.Vce.Alignment.CrackModel;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.UI.Wrapper;
using Brimeto.Properties;
using Brimeto.Sdk.UI;

namespace GARTEBEX.UI.CracksControl
{
    public class PDCrackElmPropertyDescriptorCreator : PropertyDescriptorCreator
    {
        public PDCrackElmPropertyDescriptorCreator(Guid propertyKey, string category, Project prj, PropertyDescriptorBase.SetData setData, PDCrackElm.Field field) : base(propertyKey, category, prj, setData, null)
        {
            this.Field_ = field;
            // Resolved once at construction, so an unknown field throws here rather than when a
            // descriptor is later created.
            this.ControlType_ = PDCrackElm.GetControlType(this.Field_);
        }
        private Type ControlType_;
        private PDCrackElm.Field Field_;

        public override PropertyDescriptorBase CreatePropertyDescriptor(object myObject, IEmbeddableControlEditData editData)
        {
            var pd = new PDCrackElm(myObject, this.ControlType_, editData, this.Field_, base.m_Category, base.m_Prj, base.m_SetData);

            // Attributes registered on the creator are copied onto each descriptor in addition to
            // those PDCrackElm adds for its field.
            pd.AddAttributes(base.m_Attributes);

            pd.IsInSubCategory = this.m_IsInSubCategory;

            return pd;
        }
        public override Type GetPropertyDescriptorType()
        {
            return typeof(PDCrackElm);
        }
        public override string GetDescription()
        {
            return PDCrackElm.GetDescription(this.Field_);
        }
        public override IEmbeddableControlEditData CreateEditData(object myObject)
        {
            var crackElm = myObject as CrackElm;

            // Only a CrackElm that belongs to a project is accepted, because GetValue resolves
            // image and station references through its project; anything else throws
            // InvalidOperationException.
            if ((crackElm == null) == false)
            {
                if ((crackElm.MyProject() == null) == false)
                {
                    var value = PDCrackElm.GetValue(this.Field_, crackElm);

                    return PDCrackElm.GetEditData(this.Field_, value);
                }
            }

            throw new InvalidOperationException("");
        }
    }
}
