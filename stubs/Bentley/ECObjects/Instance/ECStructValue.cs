// Stand-in for Bentley.ECObjects.Instance.ECStructValue of the EC object library (not available here): written from what the Bentley parts call.
using System.Collections;
using Bentley.ECObjects.Schema;

namespace Bentley.ECObjects.Instance
{
    /// <summary>A struct value: holds the values of its struct class's properties.</summary>
    public class ECStructValue : ECPropertyValue, IECValueContainer
    {
        readonly Members _members;

        internal ECStructValue(IECProperty property, IECClass structClass, IECValueContainer container, IECInstance instance, string accessString)
            : base(property, container, instance, accessString, structClass)
        {
            _members = new Members(structClass, instance, accessString + ".");
        }

        public override bool IsStruct { get { return true; } }
        public override bool IsNull { get { return !_members.ContainsValues; } }

        public new IECPropertyValue this[string accessString] { get { return _members.GetPropertyValue(accessString); } }
        IECPropertyValue IECValueContainer.this[string accessString] { get { return _members.GetPropertyValue(accessString); } }
        public IECPropertyValue GetPropertyValue(string accessString) { return _members.GetPropertyValue(accessString); }
        public bool ContainsValues { get { return _members.ContainsValues; } }
        public IEnumerator GetEnumerator() { return _members.GetEnumerator(); }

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
