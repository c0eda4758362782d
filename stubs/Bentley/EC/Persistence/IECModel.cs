// Stand-in for Bentley.EC.Persistence.IECModel of the EC persistence framework (not available here): written from what the Bentley parts call.
using System.Collections;
using System.Collections.Generic;
using Bentley.ECObjects.Instance;
using Bentley.ECObjects.Schema;
using Bentley.ECSystem.Repository;

namespace Bentley.EC.Persistence
{
    /// <summary>A set of instances and the relationships between them that queries can walk.</summary>
    public interface IECModel : IEnumerable
    {
        RepositoryConnection Connection { get; }
        string FullName { get; }
        string Name { get; set; }
        string DisplayLabel { get; set; }
        string Description { get; set; }
        void AddInstance(IECInstance instanceToAdd);
        void RemoveInstance(IECInstance instance);
        IECInstance GetInstance(IECKey key);
        IECInstance GetInstance(IECClass ecClass, string instanceId);
        ICollection<IECInstance> GetInstances();
        ICollection<IECInstance> GetRelationshipInstances();
        ICollection<IECInstance> GetRelationshipInstances(IECRelationshipClass relationshipClass);
        void Dump(System.IO.TextWriter output, string linePrefix);
    }
}
