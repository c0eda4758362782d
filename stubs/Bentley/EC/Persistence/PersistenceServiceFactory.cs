// Stand-in for Bentley.EC.Persistence.PersistenceServiceFactory of the EC persistence framework (not available here): written from what the iModel importer calls.
namespace Bentley.EC.Persistence
{
    public static class PersistenceServiceFactory
    {
        static readonly PersistenceService s_service = new PersistenceService();

        public static PersistenceService GetService()
        {
            return s_service;
        }
    }
}
