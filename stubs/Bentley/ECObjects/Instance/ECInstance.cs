// Stand-in for Bentley.ECObjects.Instance.ECInstance of the EC object library (not available here): written from what the Bentley parts call.
using Bentley.Collections;
using Bentley.ECObjects.Schema;

namespace Bentley.ECObjects.Instance
{
    public class ECInstance : ECValueBase, IECInstance, IHasNamedValues
    {
        readonly IECClass _class;
        readonly NamedValueBag _extendedData = new NamedValueBag();

        public ECInstance(IECClass ecClass)
        {
            if (ecClass == null)
                throw new System.ArgumentNullException("ecClass");
            _class = ecClass;
        }

        public IECClass ClassDefinition { get { return _class; } }
        public string InstanceId { get; set; }
        public NamedValueBag ExtendedData { get { return _extendedData; } }
        public NamedValueBag ExtendedDataValueSetter { get { return _extendedData; } }
        public NamedValueBag NamedValues { get { return _extendedData; } }

        protected override IECClass ValueClass { get { return _class; } }
        protected override IECInstance OwnerInstance { get { return this; } }
        protected override string Prefix { get { return string.Empty; } }
    }
}
