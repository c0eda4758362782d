// Stand-in for Bentley.ECObjects.Instance.ECValueBase of the EC object library (not available here): written from what the Bentley parts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Bentley.ECObjects.Schema;

namespace Bentley.ECObjects.Instance
{
    /// <summary>
    /// Shared part of instances and struct values: the values of the class's properties, made on first
    /// access. Access strings are a property name, "Outer.Inner" into a struct, or "[i]" into an array.
    /// </summary>
    public abstract class ECValueBase : IECNamedValueContainer
    {
        readonly Dictionary<string, IECPropertyValue> _values = new Dictionary<string, IECPropertyValue>(StringComparer.Ordinal);

        protected abstract IECClass ValueClass { get; }
        protected abstract IECInstance OwnerInstance { get; }
        protected abstract string Prefix { get; }

        public IECPropertyValue this[string accessString] { get { return GetPropertyValue(accessString); } }

        /// <summary>The value for the access string, or null when the class has no such property.</summary>
        public IECPropertyValue GetPropertyValue(string accessString)
        {
            if (string.IsNullOrEmpty(accessString))
                return null;
            int dot = accessString.IndexOf('.');
            string head = dot < 0 ? accessString : accessString.Substring(0, dot);
            IECPropertyValue value;
            if (!_values.TryGetValue(head, out value))
            {
                IECProperty property = ValueClass[head];
                if (property == null)
                    return null;
                value = ECPropertyValue.Create(property, this, OwnerInstance, Prefix + head);
                _values.Add(head, value);
            }
            if (dot < 0)
                return value;
            IECValueContainer inner = value as IECValueContainer;
            return inner == null ? null : inner.GetPropertyValue(accessString.Substring(dot + 1));
        }

        public IECPropertyValue FindPropertyValue(string accessString, bool createIfMissing, bool includeNull, bool searchStructs)
        {
            IECPropertyValue value = GetPropertyValue(accessString);
            if (value == null)
                return null;
            return createIfMissing || includeNull || !value.IsNull ? value : null;
        }

        public void RemoveValue(IECPropertyValue value)
        {
            if (value != null && value.Property != null)
                _values.Remove(value.Property.Name);
        }

        public void SetAsString(string accessString, string value)
        {
            IECPropertyValue v = GetPropertyValue(accessString);
            if (v == null)
                throw new ECObjectsException.PropertyNotFound(ValueClass, accessString);
            v.StringValue = value;
        }

        public bool ContainsValues
        {
            get
            {
                foreach (IECPropertyValue v in _values.Values)
                    if (!v.IsNull)
                        return true;
                return false;
            }
        }

        /// <summary>One value for each property of the class.</summary>
        public IEnumerator GetEnumerator() { return GetEnumerator(true); }

        public IEnumerator GetEnumerator(bool includeAll)
        {
            List<IECPropertyValue> all = new List<IECPropertyValue>();
            IEnumerator e = ValueClass.GetEnumerator(true);
            while (e.MoveNext())
            {
                IECPropertyValue v = GetPropertyValue(((IECProperty)e.Current).Name);
                if (includeAll || !v.IsNull)
                    all.Add(v);
            }
            return all.GetEnumerator();
        }
    }
}
