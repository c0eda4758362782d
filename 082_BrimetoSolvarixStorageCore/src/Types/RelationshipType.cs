namespace Brimeto.Solvarix.Storage.Core.Types
{
    /// <summary>
    /// Type of relationship between GIS feature and an attached attribute
    /// </summary>
    public enum RelationshipType
    {
        /// <summary>
        /// None to one
        /// </summary>
        _0__1 = 0,

        /// <summary>
        /// None to many stored as a list
        /// </summary>
        _0__n = 1,

        /// <summary>
        /// One to one
        /// </summary>
        _1__1 = 2,

        /// <summary>
        /// One to many stored as a list 
        /// </summary>
        _1__n = 3
    }
}
