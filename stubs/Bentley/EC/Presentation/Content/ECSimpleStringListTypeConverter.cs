// Stand-in for Bentley.EC.Presentation.Content.ECSimpleStringListTypeConverter of the EC presentation library (not available here): written from what the Bentley parts call.
using System.Collections;
using System.ComponentModel;
using Bentley.ECObjects.Instance;
using Bentley.ECObjects.UI;

namespace Bentley.EC.Presentation.Content
{
    /// <summary>Offers a property's values as a list of strings that derived converters supply.</summary>
    public abstract class ECSimpleStringListTypeConverter : TypeConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            ECEnumerablePropertyDescriptor descriptor = context == null ? null : context.PropertyDescriptor as ECEnumerablePropertyDescriptor;
            IECPropertyValue value = descriptor == null ? null : descriptor.PropertyValue;
            return new StandardValuesCollection(GetStandardValueMemberArray(value, descriptor));
        }

        protected abstract ICollection GetStandardValueMemberArray(IECPropertyValue propVal, ECEnumerablePropertyDescriptor propertyDescriptor);
    }
}
