/*
 * Creates the grid entry that shows an ortho referenced image's calibration folder path as text.
 * CreateEditData prepares the shown string, and CreatePropertyDescriptor wraps it in a
 * PDOrthoReferencedImage using the name and description given to the constructor; this creator is
 * constructed without a setter.
 */
using System;

using Brimeto.Vce.Alignment.CrackModel;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.UI.Controls.PropertyGrid;
using static Brimeto.Vce.UI.Controls.PropertyGrid.TypeConverterTextBoxEdit;
using Brimeto.Vce.UI.Wrapper;
using Brimeto.Properties;
using Brimeto.Sdk.UI;

namespace GARTEBEX.UI.CracksControl
{
    public class PDOrthoReferencedImageCreator : PropertyDescriptorCreator
    {
        private string ItemName_ = string.Empty;
        private string ItemDescription_ = string.Empty;

        public PDOrthoReferencedImageCreator(Guid propertyKey, string name, string description, string category, Project prj) : base(propertyKey, category, prj, null, null)
        {
            this.ItemName_ = name;
            this.ItemDescription_ = description;
        }
        public override Type GetPropertyDescriptorType()
        {
            return typeof(PDOrthoReferencedImage);
        }

        public override IEmbeddableControlEditData CreateEditData(object myObject)
        {
            // Only OrthoReferencedImage objects are supported; any other object, or null, reaches
            // the InvalidOperationException below.
            var image = myObject as global::Brimeto.Vce.Alignment.CrackModel.OrthoReferencedImage;

            if ((image is null) == false)
            {
                var stringValue = image.CalibrationFolderPath;

                // A null or empty path is shown as the literal text "Missing" so the field is
                // never blank.
                if (string.IsNullOrEmpty(stringValue))
                {
                    stringValue = "Missing";
                }

                return new TypeConverterTextBoxEditData(stringValue);
            }

            throw new InvalidOperationException("");
        }

        /// <summary>
        /// The editor type is always the type-converter text box, matching the text edit data
        /// produced above.
        /// </summary>
        public override PropertyDescriptorBase CreatePropertyDescriptor(object myObject, IEmbeddableControlEditData editData)
        {
            return new PDOrthoReferencedImage(myObject, typeof(TypeConverterTextBoxEdit), editData, base.Prj, base.SetData, this.ItemName_, this.ItemDescription_, base.Category);
        }

        public override string GetDescription()
        {
            return this.ItemDescription_;
        }
    }
}
