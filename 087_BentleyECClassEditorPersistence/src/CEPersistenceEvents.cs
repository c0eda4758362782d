namespace Bentley.EC.ClassEditor.Persistence
{
    /// <summary>
    /// events for ClassEditor Persistence
    /// </summary>
    public class CEPersistenceEvents
    {
        /// <summary>
        /// Event codes for this editor are numbered from this base.
        /// </summary>
        private const int eventCodeBase = 1000;
        /// <summary>
        /// This event occurs when ECClassEditorPersistenceProvider Commit these changeset to repositoryConnection that the
        /// classeditor connects
        /// </summary>
        public const int CHANGESET_COMMITED = eventCodeBase + 1;
    }
}
