// Stand-in for Bentley.ECObjects.Instance.ECPropertyValue of the EC object library (not available here): written from what the Bentley parts call.
using System;
using System.Globalization;
using Bentley.ECObjects.Schema;

namespace Bentley.ECObjects.Instance
{
    /// <summary>A primitive value; setting it runs the property's validator first, which may refuse it by throwing.</summary>
    public class ECPropertyValue : IECPropertyValue
    {
        object _value;

        protected ECPropertyValue(IECProperty property, IECValueContainer container, IECInstance instance, string accessString, IECType type)
        {
            Property = property;
            Container = container;
            Instance = instance;
            AccessString = accessString;
            Type = type;
        }

        internal static IECPropertyValue Create(IECProperty property, IECValueContainer container, IECInstance instance, string accessString)
        {
            return Create(property, property.Type, container, instance, accessString);
        }

        internal static IECPropertyValue Create(IECProperty property, IECType type, IECValueContainer container, IECInstance instance, string accessString)
        {
            if (type is IECArrayType)
                return new ECArrayValue(property, (IECArrayType)type, container, instance, accessString);
            if (type is IECClass)
                return new ECStructValue(property, (IECClass)type, container, instance, accessString);
            return new ECPropertyValue(property, container, instance, accessString, type);
        }

        public string AccessString { get; private set; }
        public IECProperty Property { get; private set; }
        public IECType Type { get; private set; }
        public IECValueContainer Container { get; private set; }
        public IECInstance Instance { get; private set; }

        public virtual bool IsNull { get { return _value == null; } }
        public bool IsReadOnly { get { return Property != null && Property.IsReadOnly; } }
        public bool IsPrimitive { get { return !IsStruct && !IsArray; } }
        public virtual bool IsStruct { get { return false; } }
        public virtual bool IsArray { get { return false; } }

        ECPrimitiveType Primitive { get { return Type as ECPrimitiveType; } }

        public object NativeValue
        {
            get { return _value; }
            set { Assign(value is string && Primitive != null ? Primitive.Parse((string)value) : value); }
        }

        public string StringValue
        {
            get
            {
                if (_value == null)
                    return null;
                return Primitive != null ? Primitive.Format(_value) : Convert.ToString(_value, CultureInfo.InvariantCulture);
            }
            set { Assign(value == null ? null : (Primitive != null ? Primitive.Parse(value) : value)); }
        }

        public int IntValue
        {
            get { return Convert.ToInt32(_value, CultureInfo.InvariantCulture); }
            set { Assign(Type is ECLongType ? (object)(long)value : (Type is ECDoubleType ? (object)(double)value : value)); }
        }

        public double DoubleValue
        {
            get { return Convert.ToDouble(_value, CultureInfo.InvariantCulture); }
            set { Assign(value); }
        }

        public void SetToNull() { Assign(null); }

        void Assign(object value)
        {
            if (Property != null && Property.Validator != null)
                Property.Validator(this, value);
            _value = value;
        }

        public override string ToString() { return StringValue; }
    }
}
