// Stand-in for Bentley.EC.Persistence.PersistenceService of the EC persistence framework (not available here): gives a connection's schema context and makes schema lookups answer from it.
using Bentley.ECObjects;
using Bentley.ECObjects.Schema;
using Bentley.ECSystem.Repository;

namespace Bentley.EC.Persistence
{
    public class PersistenceService
    {
        readonly RepositorySchemaLocater _locater = new RepositorySchemaLocater();

        public IECSchemaContext GetSchemaContext(RepositoryConnection connection)
        {
            ECObjects.ECObjects.AddSchemaLocater(_locater);
            return Bentley.DesignSync.DesignSyncRepository.ForConnection(connection);
        }
    }
}
