namespace Bentley.EC.ClassEditor
    {
    /// <summary>
    /// Context identified by a key
    /// </summary>
    public interface IContext
        {
        /// <summary>
        /// Key of the context
        /// </summary>
        string Key
            {
            // Only a getter is declared, so callers cannot change the key.
            get;
            }
        }
    }
