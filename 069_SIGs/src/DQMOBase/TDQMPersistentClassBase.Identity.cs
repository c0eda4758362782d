namespace DQMOBase
{
    public abstract partial class TDQMPersistentClassBase
    {
        /// <summary>
        /// The name a persistent class is stored under; each class gives its own.
        /// </summary>
        protected internal abstract string GetIdentifier();

        /// <summary>
        /// The version of the stored layout; each class gives its own.
        /// </summary>
        protected internal abstract int GetSchema();
    }
}
