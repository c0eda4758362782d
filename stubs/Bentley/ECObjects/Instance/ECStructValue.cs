// Stand-in for Bentley.ECObjects.Instance.ECStructValue of the EC object library (not available here): written from what the Bentley parts call.
using System.Collections;
using Bentley.ECObjects.Schema;

namespace Bentley.ECObjects.Instance
{
    /// <summary>A struct value: holds the values of its struct class's properties.</summary>
    public class ECStructValue : ECPropertyValue, IECStructValue
    {
        readonly Members _members;

        internal ECStructValue(IECProperty property, IECClass structClass, IECValueContainer container, IECInstance instance, string accessString)
            : base(property, container, instance, accessString, structClass)
        {
            _members = new Members(structClass, instance, accessString + ".");
        }

        public override bool IsStruct { get { return true; } }
        public override bool IsNull { get { return !_members.ContainsValues; } }

        public IECPropertyValue this[string accessString] { get { return _members.GetPropertyValue(accessString); } }
        public IECPropertyValue GetPropertyValue(string accessString) { return _members.GetPropertyValue(accessString); }
        public IECPropertyValue FindPropertyValue(string accessString, bool createIfMissing, bool includeNull, bool searchStructs) { return _members.FindPropertyValue(accessString, createIfMissing, includeNull, searchStructs); }
        public void RemoveValue(IECPropertyValue value) { _members.RemoveValue(value); }
        public void SetAsString(string accessString, string value) { _members.SetAsString(accessString, value); }
        public bool ContainsValues { get { return _members.ContainsValues; } }
        public IEnumerator GetEnumerator() { return _members.GetEnumerator(); }
        public IEnumerator GetEnumerator(bool includeAll) { return _members.GetEnumerator(includeAll); }

        sealed class Members : ECValueBase
        {
            readonly IECClass _class;
            readonly IECInstance _instance;
            readonly string _prefix;
            public Members(IECClass c, IECInstance i, string prefix) { _class = c; _instance = i; _prefix = prefix; }
            protected override IECClass ValueClass { get { return _class; } }
            protected override IECInstance OwnerInstance { get { return _instance; } }
            protected override string Prefix { get { return _prefix; } }
        }
    }
}
