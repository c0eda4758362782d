// Stand-in for Bentley.ECObjects.Instance.ECArrayValue of the EC object library (not available here): written from what the Bentley parts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Bentley.ECObjects.Schema;

namespace Bentley.ECObjects.Instance
{
    /// <summary>An array value; "[i]" gives member i, growing the array to reach it.</summary>
    public class ECArrayValue : ECPropertyValue, IECArrayValue
    {
        readonly List<IECPropertyValue> _items = new List<IECPropertyValue>();
        readonly IECArrayType _arrayType;

        internal ECArrayValue(IECProperty property, IECArrayType arrayType, IECValueContainer container, IECInstance instance, string accessString)
            : base(property, container, instance, accessString, arrayType)
        {
            _arrayType = arrayType;
        }

        public override bool IsArray { get { return true; } }
        public override bool IsNull { get { return _items.Count == 0; } }
        public int Count { get { return _items.Count; } }
        public IEnumerable ContainedValues { get { return _items.ToArray(); } }

        public void Clear() { _items.Clear(); }
        public void RemoveAt(int index) { _items.RemoveAt(index); }

        public IECPropertyValue Add()
        {
            IECPropertyValue item = Create(Property, _arrayType.ElementType, this, Instance, AccessString + "[" + _items.Count.ToString(CultureInfo.InvariantCulture) + "]");
            _items.Add(item);
            return item;
        }

        public IECPropertyValue this[int index]
        {
            get
            {
                while (_items.Count <= index)
                    Add();
                return _items[index];
            }
        }

        public IECPropertyValue this[string accessString] { get { return GetPropertyValue(accessString); } }

        public IECPropertyValue GetPropertyValue(string accessString)
        {
            if (string.IsNullOrEmpty(accessString) || accessString[0] != '[')
                return null;
            int close = accessString.IndexOf(']');
            int index = int.Parse(accessString.Substring(1, close - 1), CultureInfo.InvariantCulture);
            if (index < 0)
                throw new ArgumentOutOfRangeException("accessString");
            IECPropertyValue item = this[index];
            if (close + 1 < accessString.Length && accessString[close + 1] == '.')
                return ((IECValueContainer)item).GetPropertyValue(accessString.Substring(close + 2));
            return item;
        }

        public IECPropertyValue FindPropertyValue(string accessString, bool createIfMissing, bool includeNull, bool searchStructs)
        {
            return GetPropertyValue(accessString);
        }

        public void RemoveValue(IECPropertyValue value) { _items.Remove(value); }

        public bool ContainsValues { get { return _items.Count > 0; } }
        public IEnumerator GetEnumerator() { return _items.GetEnumerator(); }
        public IEnumerator GetEnumerator(bool includeAll) { return _items.GetEnumerator(); }
    }
}
