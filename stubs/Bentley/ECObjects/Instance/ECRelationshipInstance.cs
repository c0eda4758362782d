// Stand-in for Bentley.ECObjects.Instance.ECRelationshipInstance of the EC object library (not available here): written from what the Bentley parts call.
using Bentley.ECObjects.Schema;

namespace Bentley.ECObjects.Instance
{
    /// <summary>Links a source and a target instance; each end lists the link among its relationship instances.</summary>
    public class ECRelationshipInstance : ECInstance, IECRelationshipInstance
    {
        IECInstance _source, _target;

        public ECRelationshipInstance(IECRelationshipClass relationshipClass) : base(relationshipClass) { }

        public IECInstance Source
        {
            get { return _source; }
            set { Relink(_source, value); _source = value; }
        }

        public IECInstance Target
        {
            get { return _target; }
            set { Relink(_target, value); _target = value; }
        }

        void Relink(IECInstance old, IECInstance now)
        {
            ECInstance o = old as ECInstance, n = now as ECInstance;
            if (o != null && !ReferenceEquals(o, n) && !ReferenceEquals(_source, _target))
                o.Relationships.Remove(this);
            if (n != null && !n.Relationships.Contains(this))
                n.Relationships.Add(this);
        }
    }
}
