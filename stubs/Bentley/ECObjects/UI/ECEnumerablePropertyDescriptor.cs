// Stand-in for Bentley.ECObjects.UI.ECEnumerablePropertyDescriptor of the EC UI library (not available here): written from what the Bentley parts call.
using System;
using System.ComponentModel;
using Bentley.ECObjects.Instance;

namespace Bentley.ECObjects.UI
{
    /// <summary>Shows one EC property value in a property grid.</summary>
    public class ECEnumerablePropertyDescriptor : PropertyDescriptor
    {
        public ECEnumerablePropertyDescriptor(IECPropertyValue propertyValue)
            : base(propertyValue.AccessString, null)
        {
            PropertyValue = propertyValue;
        }

        public IECPropertyValue PropertyValue { get; private set; }

        public override Type ComponentType { get { return typeof(IECInstance); } }
        public override bool IsReadOnly { get { return PropertyValue.Property != null && PropertyValue.Property.IsReadOnly; } }
        public override Type PropertyType { get { return typeof(string); } }
        public override bool CanResetValue(object component) { return false; }
        public override object GetValue(object component) { return PropertyValue.StringValue; }
        public override void ResetValue(object component) { }
        public override void SetValue(object component, object value) { PropertyValue.StringValue = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture); }
        public override bool ShouldSerializeValue(object component) { return false; }
    }
}
