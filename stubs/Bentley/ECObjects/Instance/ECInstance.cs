// Stand-in for Bentley.ECObjects.Instance.ECInstance of the EC object library (not available here): written from what the Bentley parts call.
using Bentley.Collections;
using Bentley.ECObjects.Schema;

namespace Bentley.ECObjects.Instance
{
    public class ECInstance : ECValueBase, IECInstance, IHasNamedValues
    {
        readonly IECClass _class;
        readonly NamedValueBag _extendedData = new NamedValueBag();
        readonly ECRelationshipInstanceCollection _relationships = new ECRelationshipInstanceCollection();

        public ECInstance(IECClass ecClass)
        {
            if (ecClass == null)
                throw new System.ArgumentNullException("ecClass");
            _class = ecClass;
        }

        public IECClass ClassDefinition { get { return _class; } }
        public string InstanceId { get; set; }
        public object Enabler { get; set; }
        public NamedValueBag ExtendedData { get { return _extendedData; } }
        public NamedValueBag ExtendedDataValueSetter { get { return _extendedData; } }
        public NamedValueBag NamedValues { get { return _extendedData; } }

        /// <summary>The relationship instances this instance is an end of.</summary>
        internal ECRelationshipInstanceCollection Relationships { get { return _relationships; } }

        public IECRelationshipInstanceCollection GetRelationshipInstances() { return _relationships; }

        /// <summary>A new instance of the same class with the same id and copies of the primitive values.</summary>
        public IECInstance Clone()
        {
            ECInstance copy = (ECInstance)_class.CreateInstance();
            copy.InstanceId = InstanceId;
            foreach (IECPropertyValue v in this)
                if (v.IsPrimitive && !v.IsNull)
                    copy.GetPropertyValue(v.AccessString).NativeValue = v.NativeValue;
            foreach (System.Collections.Generic.KeyValuePair<string, object> kv in _extendedData)
                copy._extendedData[kv.Key] = kv.Value;
            return copy;
        }

        protected override IECClass ValueClass { get { return _class; } }
        protected override IECInstance OwnerInstance { get { return this; } }
        protected override string Prefix { get { return string.Empty; } }
    }
}
