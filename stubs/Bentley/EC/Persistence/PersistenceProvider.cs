// Stand-in for Bentley.EC.Persistence.PersistenceProvider of the EC persistence framework (not available here): written from what the Bentley parts call.
using System.Collections.Generic;
using Bentley.Collections;
using Bentley.EC.Persistence.Query;
using Bentley.EC.Plugin;
using Bentley.ECObjects.Instance;
using Bentley.ECObjects.Schema;
using Bentley.ECSystem.Operations;
using Bentley.ECSystem.Repository;
using Bentley.ECSystem.Session;

namespace Bentley.EC.Persistence
{
    /// <summary>A plug-in's way to query, change and describe the instances of its repositories.</summary>
    public abstract class PersistenceProvider
    {
        /// <summary>The event applications this provider listens to.</summary>
        protected string[] appTypes;

        public abstract ECPluginIdentifier GetECPluginIdentifier(ECSession session);
        public abstract QueryResults ExecuteQuery(RepositoryConnection connection, Bentley.EC.Persistence.Query.ECQuery query, int pageSize, LoadModifiers loadModifiers, IExtendedParameters extendedParameters);
        public abstract string[] GetLocalSchemaNames(RepositoryConnection connection);
        public abstract IECSchema GetSchema(RepositoryConnection connection, string schemaFullName);
        public abstract void CommitChangeSet(RepositoryConnection connection, ChangeSet changeSet, string comments, WriteModifiers writeModifiers, IList<ECOperation> preCommitSequence, IList<ECOperation> postCommitSequence, BatchExecutionController<IECInstance> batchExecutionController, IExtendedParameters extendedParameters);
        public abstract void ExecuteOperations(RepositoryConnection connection, Bentley.EC.Persistence.Query.ECQuery query, string comments, IList<ECOperation> operationSequence, LoadModifiers loadModifiers, WriteModifiers writeModifiers, BatchExecutionController<IECInstance> batchExecutionController, IExtendedParameters extendedParameters);
        public abstract void ExecuteOperations(RepositoryConnection connection, PageableContainer<IECInstance> instancesContainer, string comments, IList<ECOperation> operationSequence, LoadModifiers loadModifiers, WriteModifiers writeModifiers, BatchExecutionController<IECInstance> batchExecutionController, IExtendedParameters extendedParameters);
        public abstract void GetProviderPolicy(PersistenceServicePolicy policy, ICollection<string> policyAssertions, IExtendedParameters extendedParameters);
        public abstract void GetRepositoryPolicy(PersistenceServicePolicy policy, RepositoryIdentifier repositoryIdentifier, ICollection<string> policyAssertions, IExtendedParameters extendedParameters);
        public abstract void GetRepositoryConnectionPolicy(PersistenceServicePolicy policy, RepositoryConnection repositoryConnection, ICollection<string> policyAssertions, IExtendedParameters extendedParameters);
        public abstract void GetClassPolicy(PersistenceServicePolicy policy, RepositoryConnection repositoryConnection, IECClass ecClass, ICollection<string> policyAssertions, IExtendedParameters extendedParameters);
        public abstract void GetInstancePolicy(PersistenceServicePolicy policy, RepositoryConnection repositoryConnection, IECInstance instance, ICollection<string> policyAssertions, IExtendedParameters extendedParameters);
        public abstract void GetInstancePolicy(PersistenceServicePolicy policy, RepositoryConnection repositoryConnection, ECTypedKey typedKey, ICollection<string> policyAssertions, IExtendedParameters extendedParameters);
    }
}
