// Stand-in for Brimeto.Properties.PropertyGridDescriptor of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.ComponentModel;

namespace Brimeto.Properties
{
    /// <summary>A property shown in the host's property grid, whose type converter can be swapped.</summary>
    public class PropertyGridDescriptor : PropertyDescriptor
    {
        private readonly PropertyDescriptor inner;
        private TypeConverter converter;

        public PropertyGridDescriptor(PropertyDescriptor inner) : base(inner) { this.inner = inner; }

        private bool? readOnly;

        public void SetTypeConverter(TypeConverter typeConverter) => converter = typeConverter;

        /// <summary>Makes the property read-only in the grid, or editable again.</summary>
        public void SetIsReadOnly(bool isReadOnly) => readOnly = isReadOnly;

        /// <summary>The value the grid offers when the property is reset.</summary>
        public object DefaultValue { get; set; }

        public override TypeConverter Converter => converter ?? inner.Converter;
        public override Type ComponentType => inner.ComponentType;
        public override bool IsReadOnly => readOnly ?? inner.IsReadOnly;
        public override Type PropertyType => inner.PropertyType;
        public override bool CanResetValue(object component) => inner.CanResetValue(component);
        public override object GetValue(object component) => inner.GetValue(component);
        public override void ResetValue(object component) => inner.ResetValue(component);
        public override void SetValue(object component, object value) => inner.SetValue(component, value);
        public override bool ShouldSerializeValue(object component) => inner.ShouldSerializeValue(component);

        /// <summary>The category the grid shows the property under, in the user's language; the property's own when unset.</summary>
        public string LocalizedCategory { get; set; }
        public override string Category => LocalizedCategory ?? inner.Category;
    }
}
