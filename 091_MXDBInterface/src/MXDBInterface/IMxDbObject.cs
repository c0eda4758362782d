namespace MXDBInterface
{
    /// <summary>
    /// Base interface for all classes persisted in the db
    /// </summary>
    public interface IMxDbObject
    {
        /// <summary>
        /// Database Id
        /// </summary>
        long Id { get; }
        /// <summary>
        /// Name used in the database
        /// </summary>
        string Name { get; }
    }
}
