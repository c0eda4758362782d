// Stand-in for Bentley.ECSystem.Repository.RepositoryConnectionProvider of the EC system framework (not available here): written from what the Bentley parts call.
using System.Collections.Generic;
using Bentley.Collections;
using Bentley.EC.Plugin;
using Bentley.ECObjects.Instance;
using Bentley.ECObjects.Schema;
using Bentley.ECSystem.Session;

namespace Bentley.ECSystem.Repository
{
    /// <summary>A plug-in's way to open, list and close connections to its repositories.</summary>
    public abstract class RepositoryConnectionProvider
    {
        public abstract RepositoryConnection Open(ECSession session, string location, ConnectionInfo connectionInfo, IExtendedParameters extendedParameters);
        public abstract void Close(RepositoryConnection connection, IExtendedParameters extendedParameters);
        public abstract ICollection<RepositoryIdentifier> GetKnownRepositories(ECSession session, IExtendedParameters extendedParameters);
        public abstract ICollection<RepositoryConnection> GetOpenConnections(ECSession session, IExtendedParameters extendedParameters);
        public abstract ICollection<RepositoryConnection> GetOpenConnections(ECSession session, RepositoryIdentifier repository, IExtendedParameters extendedParameters);
        public abstract ConnectionFormatInfo GetConnectionFormat(ECSession session, bool includeValues, IExtendedParameters extendedParameters);
        public abstract RepositoryIdentifier GetIdentifier(ECSession session, string location, IExtendedParameters extendedParameters);
        public abstract ConnectionState GetState(RepositoryConnection connection, IExtendedParameters extendedParameters);
        public abstract ECPluginIdentifier GetECPluginIdentifier(ECSession session);
        public abstract void GetProviderPolicy(RepositoryConnectionServicePolicy policy, ICollection<string> policyAssertions, IExtendedParameters extendedParameters);
        public abstract void GetRepositoryPolicy(RepositoryConnectionServicePolicy policy, RepositoryIdentifier repositoryIdentifier, ICollection<string> policyAssertions, IExtendedParameters extendedParameters);
        public abstract void GetRepositoryConnectionPolicy(RepositoryConnectionServicePolicy policy, RepositoryConnection repositoryConnection, ICollection<string> policyAssertions, IExtendedParameters extendedParameters);
        public abstract void GetClassPolicy(RepositoryConnectionServicePolicy policy, RepositoryConnection repositoryConnection, IECClass ecClass, ICollection<string> policyAssertions, IExtendedParameters extendedParameters);
        public abstract void GetInstancePolicy(RepositoryConnectionServicePolicy policy, RepositoryConnection repositoryConnection, IECInstance instance, ICollection<string> policyAssertions, IExtendedParameters extendedParameters);
        public abstract void GetInstancePolicy(RepositoryConnectionServicePolicy policy, RepositoryConnection repositoryConnection, ECTypedKey typedKey, ICollection<string> policyAssertions, IExtendedParameters extendedParameters);
    }
}
