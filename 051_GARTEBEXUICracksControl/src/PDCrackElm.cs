/*
 * Describes the eight editable properties of a crack element for a property grid: for each Field
 * value it supplies the display name, description, editor control type, initial edit data and
 * current value read from a CrackElm. PDCrackElmPropertyDescriptorCreator calls the static helpers
 * GetControlType, GetValue and GetEditData before any descriptor exists, then constructs a
 * PDCrackElm that keeps the Field and uses it to choose attributes and text. The switches are kept
 * in step, so a field given a certain control type also gets the edit data type that control
 * edits.
 */
using System;
using System.ComponentModel;

using Brimeto.Vce.Alignment.CrackModel;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.PropertyGrid;
using static Brimeto.Vce.UI.Controls.PropertyGrid.TypeConverterTextBoxEdit;
using Brimeto.Vce.UI.Wrapper;
using Brimeto.Vce.UI.Wrapper.TypeConverters;
using Brimeto.Properties;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.Units;

namespace GARTEBEX.UI.CracksControl
{
    /// <summary>
    /// One grid descriptor per crack property; the Field passed to the constructor is fixed for the
    /// descriptor's lifetime and drives every override below.
    /// </summary>
    public class PDCrackElm : GridPropertyDescriptorBase
    {
        /// <summary>
        /// Selects the branch in each switch; the constructor also passes its ToString() to the
        /// base as the property name, for example "AverageWidth".
        /// </summary>
        private readonly Field Field_;

        /// <summary>
        /// The edit data is stored before any attribute is added, and the attributes added depend
        /// on the field: Layer gets a converter and the project, text and numeric fields only a
        /// default value, and any other value gets none.
        /// </summary>
        public PDCrackElm(object Entity, Type embeddableControlType, IEmbeddableControlEditData editData, Field field, string category, Project prj, PropertyDescriptorBase.SetData setData) : base(Entity, embeddableControlType, prj, setData, field.ToString(), category)
        {
            this.Field_ = field;
            m_EditData = editData;
            switch (field)
            {
                case Field.Layer:
                {
                    // Layer is the only field given a type converter and a project container
                    // attribute, alongside the default value taken from the current value.
                    this.AddAttribute(new DefaultValueAttribute(this.GetValue(null)));
                    this.AddAttribute(new TypeConverterAttribute(typeof(LayerConverter)));
                    this.AddAttribute(new ProjectContainerAttribute(prj));
                    break;
                }
                case Field.Name:
                case Field.ImageStation:
                case Field.ReferencedImage:
                {
                    this.AddAttribute(new DefaultValueAttribute(this.GetValue(null)));
                    break;
                }
                case Field.Length:
                case Field.AverageWidth:
                case Field.MaximumWidth:
                case Field.MinimumWidth:
                {
                    this.AddAttribute(new DefaultValueAttribute(this.GetValue(null)));
                    break;
                }
                default:
                {
                    break;
                }
            }
        }

        public override Type ComponentType
        {
            get
            {
                return this.GetType();
            }
        }
        /// <summary>
        /// A non-null AlternativeDescription from the base takes precedence; otherwise the
        /// per-field resource text is used, the same text the creator reports through
        /// GetDescription.
        /// </summary>
        public override string Description
        {
            get
            {
                if ((this.AlternativeDescription == null) == false)
                {
                    return this.AlternativeDescription;
                }

                return GetDescription(this.Field_);
            }
        }
        /// <summary>
        /// Maps each field to its localized display name; a value outside the eight fields throws
        /// InvalidOperationException.
        /// </summary>
        public override string DisplayName
        {
            get
            {
                switch (this.Field_)
                {
                    case Field.Layer:
                        return StrongTypedStringTable.PDCrackElm_Layer_DisplayName;
                    case Field.Name:
                        return StrongTypedStringTable.PDCrackElm_Name_DisplayName;
                    case Field.Length:
                        return StrongTypedStringTable.PDCrackElm_Length_DisplayName;
                    case Field.AverageWidth:
                        return StrongTypedStringTable.PDCrackElm_AverageWidth_DisplayName;
                    case Field.MaximumWidth:
                        return StrongTypedStringTable.PDCrackElm_MaximumWidth_DisplayName;
                    case Field.MinimumWidth:
                        return StrongTypedStringTable.PDCrackElm_MinimumWidth_DisplayName;
                    case Field.ImageStation:
                        return StrongTypedStringTable.PDCrackElm_ImageStation_DisplayName;
                    case Field.ReferencedImage:
                        return StrongTypedStringTable.PDCrackElm_ReferencedImage_DisplayName;
                    default:
                        throw new InvalidOperationException("");
                }
            }
        }

        /// <summary>
        /// Order of members does not matter to the code here, since every switch matches by name
        /// rather than by numeric value.
        /// </summary>
        public enum Field
        {
            Layer,
            Name,
            Length,
            AverageWidth,
            MaximumWidth,
            MinimumWidth,
            ImageStation,
            ReferencedImage
        }

        /// <summary>
        /// Static so the creator can report a description without building a descriptor; unknown
        /// fields throw InvalidOperationException.
        /// </summary>
        public static string GetDescription(Field field)
        {
            switch (field)
            {
                case Field.Layer:
                    return StrongTypedStringTable.PDCrackElm_Layer_Description;
                case Field.Name:
                    return StrongTypedStringTable.PDCrackElm_Name_Description;
                case Field.Length:
                    return StrongTypedStringTable.PDCrackElm_Length_Description;
                case Field.AverageWidth:
                    return StrongTypedStringTable.PDCrackElm_AverageWidth_Description;
                case Field.MaximumWidth:
                    return StrongTypedStringTable.PDCrackElm_MaximumWidth_Description;
                case Field.MinimumWidth:
                    return StrongTypedStringTable.PDCrackElm_MinimumWidth_Description;
                case Field.ImageStation:
                    return StrongTypedStringTable.PDCrackElm_ImageStation_Description;
                case Field.ReferencedImage:
                    return StrongTypedStringTable.PDCrackElm_ReferencedImage_Description;
                default:
                    throw new InvalidOperationException("");
            }
        }

        /// <summary>
        /// Builds the initial editor state from a value produced by GetValue; the unboxing casts
        /// need a boxed uint for Layer, a string for the text fields and a double for the length
        /// and widths, otherwise they throw InvalidCastException.
        /// </summary>
        public static IEmbeddableControlEditData GetEditData(Field field, object value)
        {
            switch (field)
            {
                case Field.Layer:
                    return new LayerEditData((uint)value);
                case Field.Name:
                case Field.ImageStation:
                case Field.ReferencedImage:
                    return new TypeConverterTextBoxEditData(((string)value));
                case Field.Length:
                    return new DistanceEditData((double)value);
                case Field.AverageWidth:
                case Field.MaximumWidth:
                case Field.MinimumWidth:
                {
                    // Widths use a unitless numeric editor that rejects values below 0 and an
                    // empty entry, and shows four decimals.
                    var editData = new UnitEditData<Brimeto.Vce.Interfaces.Units.NumericType>((double)value, Brimeto.Vce.Interfaces.Units.NumericType.NONE) {
                        MinValue = 0,
                        AllowEmptyString = false
                    };

                    editData.FormatProperties.NumberOfDecimals = 4;

                    return editData;
                }
                // Unlike the other switches, an unknown field falls back to a plain text editor
                // instead of throwing.
                default:
                    return new TypeConverterTextBoxEditData(value);
            }
        }

        /// <summary>
        /// Pairs with GetEditData: Layer edits LayerEditData, text fields use the type-converter
        /// text box, Length the distance editor, and widths the numeric editor; unknown fields
        /// throw.
        /// </summary>
        public static Type GetControlType(Field field)
        {
            switch (field)
            {
                case Field.Layer:
                    return typeof(Layer);
                case Field.Name:
                case Field.ImageStation:
                case Field.ReferencedImage:
                    return typeof(TypeConverterTextBoxEdit);
                case Field.Length:
                    return typeof(DistanceEdit);
                case Field.AverageWidth:
                case Field.MaximumWidth:
                case Field.MinimumWidth:
                    return typeof(NumericEdit);
                default:
                    throw new InvalidOperationException("");
            }
        }

        /// <summary>
        /// Reads the raw value for a field; the two reference fields resolve a serial number to a
        /// display string and need entity.MyProject() to be non-null.
        /// </summary>
        public static object GetValue(Field field, CrackElm entity)
        {
            switch (field)
            {
                case Field.Layer:
                    return entity.Layer;
                case Field.Name:
                    return entity.CrackName;
                case Field.Length:
                    return entity.Length;
                case Field.AverageWidth:
                    return entity.AverageWidth;
                case Field.MaximumWidth:
                    return entity.MaximumWidth;
                case Field.MinimumWidth:
                    return entity.MinimumWidth;
                case Field.ImageStation:
                    {
                        // Serial number 0 means no station and skips the lookup; a lookup result
                        // that is not an RDTotalStation also becomes null, so both cases return an
                        // empty string instead of a PointID.
                        var tsReference = entity.ImagestationSerialNumber != 0 ? entity.MyProject().Concordance.Lookup(entity.ImagestationSerialNumber) as RDTotalStation : null;

                        return tsReference == null ? "" : tsReference.PointID;
                    }
                case Field.ReferencedImage:
                    {
                        // Same pattern as the station: 0 or an object that is not an
                        // OrthoReferencedImage yields an empty string, otherwise the image's Name
                        // is shown.
                        var imageReference = entity.ImageSerialNumber != 0 ? entity.MyProject().Concordance.Lookup(entity.ImageSerialNumber) as OrthoReferencedImage : null;

                        return imageReference == null ? "" : imageReference.Name;
                    }
                default:
                    throw new InvalidOperationException("");
            }
        }
    }
}
