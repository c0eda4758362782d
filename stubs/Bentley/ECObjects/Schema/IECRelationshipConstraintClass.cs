// Stand-in for Bentley.ECObjects.Schema.IECRelationshipConstraintClass of the EC object library (not available here): written from what the Bentley parts call.
using System.Collections.Generic;

namespace Bentley.ECObjects.Schema
{
    public interface IECRelationshipConstraintClass
    {
        IECClass Class { get; }
        IList<string> GetKeyProperties();
        void AddKeyProperty(string propertyName);
        void ClearKeyProperties();
    }
}
