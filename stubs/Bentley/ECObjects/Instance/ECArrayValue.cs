// Stand-in for Bentley.ECObjects.Instance.ECArrayValue of the EC object library (not available here): written from what the Bentley parts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Bentley.ECObjects.Schema;

namespace Bentley.ECObjects.Instance
{
    /// <summary>An array value; "[i]" gives member i, growing the array to reach it.</summary>
    public class ECArrayValue : ECPropertyValue, IECValueContainer
    {
        readonly List<IECPropertyValue> _items = new List<IECPropertyValue>();
        readonly ECArrayType _arrayType;

        internal ECArrayValue(IECProperty property, ECArrayType arrayType, IECValueContainer container, IECInstance instance, string accessString)
            : base(property, container, instance, accessString, arrayType)
        {
            _arrayType = arrayType;
        }

        public override bool IsArray { get { return true; } }
        public override bool IsNull { get { return _items.Count == 0; } }
        public int Count { get { return _items.Count; } }

        public void Clear() { _items.Clear(); }

        public new IECPropertyValue this[string accessString] { get { return GetPropertyValue(accessString); } }
        IECPropertyValue IECValueContainer.this[string accessString] { get { return GetPropertyValue(accessString); } }

        public IECPropertyValue GetPropertyValue(string accessString)
        {
            if (string.IsNullOrEmpty(accessString) || accessString[0] != '[')
                return null;
            int close = accessString.IndexOf(']');
            int index = int.Parse(accessString.Substring(1, close - 1), CultureInfo.InvariantCulture);
            if (index < 0)
                throw new ArgumentOutOfRangeException("accessString");
            while (_items.Count <= index)
                _items.Add(Create(Property, _arrayType.ElementType, this, Instance, AccessString + "[" + _items.Count.ToString(CultureInfo.InvariantCulture) + "]"));
            IECPropertyValue item = _items[index];
            if (close + 1 < accessString.Length && accessString[close + 1] == '.')
                return ((IECValueContainer)item).GetPropertyValue(accessString.Substring(close + 2));
            return item;
        }

        public bool ContainsValues { get { return _items.Count > 0; } }
        public IEnumerator GetEnumerator() { return _items.GetEnumerator(); }
    }
}
