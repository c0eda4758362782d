// Stand-in for the repository behind the design synchronisation service (not available here): a plain in-memory store of schemas and instances for each file location.
using System;
using System.Collections.Generic;
using System.IO;
using Bentley.ECObjects.Instance;
using Bentley.ECObjects.Schema;
using Bentley.ECSystem.Repository;

namespace Bentley.DesignSync
{
    public class DesignSyncRepository : IECSchemaContext
    {
        static readonly Dictionary<string, DesignSyncRepository> s_repositories = new Dictionary<string, DesignSyncRepository>(StringComparer.Ordinal);

        readonly List<IECSchema> _schemas = new List<IECSchema>();
        readonly List<IECInstance> _instances = new List<IECInstance>();

        public static DesignSyncRepository ForLocation(string location)
        {
            string key = Path.GetFullPath(location);
            lock (s_repositories)
            {
                DesignSyncRepository repository;
                if (!s_repositories.TryGetValue(key, out repository))
                {
                    repository = new DesignSyncRepository();
                    s_repositories.Add(key, repository);
                }
                return repository;
            }
        }

        public static DesignSyncRepository ForConnection(RepositoryConnection connection)
        {
            return ForLocation(connection.RepositoryIdentifier.Location);
        }

        public IEnumerable<IECSchema> Schemas { get { return _schemas; } }

        public IList<IECSchema> SchemaList { get { return _schemas; } }

        public IList<IECInstance> Instances { get { return _instances; } }
    }
}
