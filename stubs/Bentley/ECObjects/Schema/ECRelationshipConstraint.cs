// Stand-in for Bentley.ECObjects.Schema.ECRelationshipConstraint of the EC object library (not available here): written from what the Bentley parts call.
using System.Collections.Generic;

namespace Bentley.ECObjects.Schema
{
    public class ECRelationshipConstraint : CustomAttributeContainerBase, IECRelationshipConstraint
    {
        readonly List<IECClass> _classes = new List<IECClass>();

        public ECRelationshipConstraint()
        {
            IsPolymorphic = true;
            Cardinality = RelationshipCardinality.ZeroOne;
        }

        public string RoleLabel { get; set; }
        public bool IsPolymorphic { get; set; }
        public IECRelationshipCardinality Cardinality { get; set; }
        public List<IECClass> Classes { get { return _classes; } }

        readonly Dictionary<IECClass, ECRelationshipConstraintClass> _entries = new Dictionary<IECClass, ECRelationshipConstraintClass>();

        public IECRelationshipConstraintClass[] GetClasses()
        {
            return _classes.ConvertAll<IECRelationshipConstraintClass>(c => Entry(c)).ToArray();
        }

        ECRelationshipConstraintClass Entry(IECClass c)
        {
            ECRelationshipConstraintClass entry;
            if (!_entries.TryGetValue(c, out entry))
                _entries[c] = entry = new ECRelationshipConstraintClass(c);
            return entry;
        }

        public int GetClassCount() { return _classes.Count; }

        public IECRelationshipConstraintClass AddClass(IECClass ecClass)
        {
            if (ecClass != null && !_classes.Contains(ecClass))
                _classes.Add(ecClass);
            return ecClass == null ? null : Entry(ecClass);
        }

        public void RemoveClass(IECClass ecClass) { _classes.Remove(ecClass); _entries.Remove(ecClass); }
        public void ClearClasses() { _classes.Clear(); _entries.Clear(); }

        /// <summary>True when the class, or one of its base classes, is a constraint class.</summary>
        public bool ContainsClass(IECClass ecClass)
        {
            if (ecClass == null)
                return false;
            foreach (IECClass c in _classes)
                if (ECClassHelper.AreEqual(c, ecClass))
                    return true;
            foreach (IECClass baseClass in ecClass.BaseClasses)
                if (ContainsClass(baseClass))
                    return true;
            return false;
        }

        /// <summary>A constraint class, or (when polymorphic) a class deriving from one.</summary>
        public bool SupportsClass(IECClass ecClass)
        {
            if (ecClass == null)
                return false;
            foreach (IECClass c in _classes)
                if (IsPolymorphic ? ecClass.Is(c) : ECClassHelper.AreEqual(c, ecClass))
                    return true;
            return false;
        }
    }
}
