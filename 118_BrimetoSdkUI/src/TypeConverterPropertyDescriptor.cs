using System;
using System.ComponentModel;
using System.Linq;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// <see cref="PropertyDescriptor"/> class to hold attribute type for the <see cref="TypeConverter.StandardValuesCollection"/>.
    /// The property grid control calls GetStandardValues method of converter only when the converter type is
    /// defined in ComponentModel.TypeConverter.PropertyDescriptor.
    /// </summary>
    public class TypeConverterPropertyDescriptor : PropertyDescriptor
    {
        private readonly Type class_type;
        private readonly bool is_readonly;
        private readonly Type property_type;

        /// <summary>
        /// Initializes a new instance of the <see cref="TypeConverterPropertyDescriptor"/> class.
        /// </summary>
        /// <param name="name">Name of the attribute.</param>
        /// <param name="attrs">Array of attributes.</param>
        public TypeConverterPropertyDescriptor(string name, Attribute[] attrs) : base(name, attrs)
        {
            class_type = attrs.OfType<TypeConverterAttribute>().First().GetType();
            is_readonly = true;
            property_type = typeof(int);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TypeConverterPropertyDescriptor"/> class.
        /// </summary>
        /// <param name="descr">The descr.</param>
        public TypeConverterPropertyDescriptor(MemberDescriptor descr) : base(descr)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TypeConverterPropertyDescriptor"/> class.
        /// </summary>
        /// <param name="descr">The descr.</param>
        /// <param name="attrs">The attrs.</param>
        public TypeConverterPropertyDescriptor(MemberDescriptor descr, Attribute[] attrs) : base(descr, attrs)
        {
        }

        /// <summary>
        /// Gets the type of the component this property is bound to.
        /// </summary>
        public override Type ComponentType => class_type;

        /// <summary>
        /// Gets the class of the property.
        /// </summary>
        public override Type PropertyType => property_type;

        /// <summary>
        /// This ReadOnly attribute is required to disable drop-down button on grid control.
        /// </summary>
        public override bool IsReadOnly => is_readonly;

        /// <summary>
        /// This method always returns <c>false</c> because this property
        /// has no default value.
        /// </summary>
        /// <param name="component">Component attribute</param>
        /// <returns>Always <c>false</c></returns>
        public override bool CanResetValue(object component)
        {
            return false;
        }

        /// <summary>
        /// This method returns <c>null</c> because this property has
        /// no default value.
        /// </summary>
        /// <param name="component">Component attribute.</param>
        /// <returns>This method always returns <c>null</c></returns>
        public override object GetValue(object component)
        {
            return null;
        }

        /// <summary>
        /// This method does not resets the value because this property has no default value.
        /// </summary>
        /// <param name="component">Component attribute.</param>
        public override void ResetValue(object component)
        {
        }

        /// <summary>
        /// This method cannot set a value because this property is readOnly.
        /// </summary>
        /// <param name="component">Component attribute.</param>
        /// <param name="value">Value.</param>
        public override void SetValue(object component, object value)
        {
        }

        /// <summary>
        /// This method always returns <c>false</c> because this property has no default value.
        /// </summary>
        /// <param name="component">Component attribute</param>
        /// <returns>Always <c>false</c></returns>
        public override bool ShouldSerializeValue(object component)
        {
            return false;
        }
    }
}
