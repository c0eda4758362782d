// Stand-in for Bentley.ECObjects.Schema.ECRelationshipClass of the EC object library (not available here): written from what the Bentley parts call.
using Bentley.EC.Persistence.Query;
using Bentley.ECObjects.Instance;

namespace Bentley.ECObjects.Schema
{
    public class ECRelationshipClass : ECClass, IECRelationshipClass
    {
        readonly ECRelationshipConstraint _source = new ECRelationshipConstraint();
        readonly ECRelationshipConstraint _target = new ECRelationshipConstraint();

        public ECRelationshipClass(string name) : base(name, false)
        {
            StrengthDirection = RelatedInstanceDirection.Forward;
        }

        public ECRelationshipClass(string name, IECClass baseClass) : this(name)
        {
            if (baseClass != null)
                AddBaseClass(baseClass);
        }

        public IECRelationshipConstraint Source { get { return _source; } }
        public IECRelationshipConstraint Target { get { return _target; } }
        public StrengthType Strength { get; set; }
        public RelatedInstanceDirection StrengthDirection { get; set; }
        public bool IsExplicit { get; set; }

        public override IECInstance CreateInstance() { return new ECRelationshipInstance(this); }
    }
}
