// Stand-in for Bentley.DesignSync.DesignSyncConnection of the design synchronisation service (not available here): queries the instances of a repository.
using System;
using System.Collections.Generic;
using Bentley.DesignSync.Interfaces;
using Bentley.ECObjects.Instance;
using Bentley.ECSystem.Repository;

namespace Bentley.DesignSync
{
    public class DesignSyncConnection
    {
        public DesignSyncConnection(IHostAppDesignSyncConnection host, RepositoryConnection connection)
        {
            Host = host;
            Connection = connection;
        }

        public IHostAppDesignSyncConnection Host { get; private set; }

        public RepositoryConnection Connection { get; private set; }

        /// <summary>All instances whose class belongs to one of the schemas named (full names); classNames, when given, narrows to those classes.</summary>
        public IList<IECInstance> QueryAll(string[] schemaFullNames, string[] classNames)
        {
            List<IECInstance> result = new List<IECInstance>();
            foreach (IECInstance instance in DesignSyncRepository.ForConnection(Connection).Instances)
            {
                string schemaName = instance.ClassDefinition.Schema == null ? null : instance.ClassDefinition.Schema.FullName;
                if (Array.IndexOf(schemaFullNames, schemaName) < 0)
                    continue;
                if (classNames != null && Array.IndexOf(classNames, instance.ClassDefinition.Name) < 0)
                    continue;
                result.Add(instance);
            }
            return result;
        }
    }
}
