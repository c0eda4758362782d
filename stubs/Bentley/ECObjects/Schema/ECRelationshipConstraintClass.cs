// Stand-in for Bentley.ECObjects.Schema.ECRelationshipConstraintClass of the EC object library (not available here): written from what the Bentley parts call.
using System.Collections.Generic;

namespace Bentley.ECObjects.Schema
{
    /// <summary>A constraint class with the names of its key properties.</summary>
    public class ECRelationshipConstraintClass : IECRelationshipConstraintClass
    {
        readonly List<string> _keyProperties = new List<string>();

        public ECRelationshipConstraintClass(IECClass ecClass) { Class = ecClass; }

        public IECClass Class { get; private set; }
        public IList<string> GetKeyProperties() { return _keyProperties.AsReadOnly(); }
        public void AddKeyProperty(string propertyName) { _keyProperties.Add(propertyName); }
        public void ClearKeyProperties() { _keyProperties.Clear(); }
    }
}
