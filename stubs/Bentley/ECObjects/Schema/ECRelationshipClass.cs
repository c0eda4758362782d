// Stand-in for Bentley.ECObjects.Schema.ECRelationshipClass of the EC object library (not available here): written from what the Bentley parts call.

namespace Bentley.ECObjects.Schema
{
    public class ECRelationshipClass : ECClass, IECRelationshipClass
    {
        readonly ECRelationshipConstraint _source = new ECRelationshipConstraint();
        readonly ECRelationshipConstraint _target = new ECRelationshipConstraint();

        public ECRelationshipClass(string name) : base(name, false) { }

        public IECRelationshipConstraint Source { get { return _source; } }
        public IECRelationshipConstraint Target { get { return _target; } }
    }
}
