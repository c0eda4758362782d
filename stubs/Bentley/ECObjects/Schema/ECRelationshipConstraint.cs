// Stand-in for Bentley.ECObjects.Schema.ECRelationshipConstraint of the EC object library (not available here): written from what the Bentley parts call.
using System.Collections.Generic;
using Bentley.ECObjects.Instance;

namespace Bentley.ECObjects.Schema
{
    public class ECRelationshipConstraint : IECRelationshipConstraint
    {
        readonly CustomAttributeSet _attributes = new CustomAttributeSet();
        readonly List<IECClass> _classes = new List<IECClass>();

        public List<IECClass> Classes { get { return _classes; } }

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

        public IECInstance GetCustomAttributes(string className) { return _attributes.GetCustomAttributes(className); }
        public IECInstance[] GetPrimaryCustomAttributes() { return _attributes.GetPrimaryCustomAttributes(); }
        public IECInstance[] GetCustomAttributeList() { return _attributes.GetCustomAttributeList(); }
        public void SetCustomAttribute(IECInstance customAttribute) { _attributes.SetCustomAttribute(customAttribute); }
        public void RemoveCustomAttribute(string className) { _attributes.RemoveCustomAttribute(className); }
    }
}
