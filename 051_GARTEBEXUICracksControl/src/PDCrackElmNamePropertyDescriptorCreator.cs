/*
 * Creator that binds the shared crack descriptor creator to the Name field, passing the other
 * arguments through unchanged.
 */
using System;

using Brimeto.Properties;
using Brimeto.Vce.Core.Components;

namespace GARTEBEX.UI.CracksControl
{
    public class PDCrackElmNamePropertyDescriptorCreator : PDCrackElmPropertyDescriptorCreator
    {
        public PDCrackElmNamePropertyDescriptorCreator(Guid propertyKey, string category, Project prj, PropertyDescriptorBase.SetData setData) : base(propertyKey, category, prj, setData, PDCrackElm.Field.Name)
        {
        }
    }
}
