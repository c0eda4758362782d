using System.ComponentModel;

namespace BRAVIBEX.Database
{
    /// <summary>
    /// Defines the properties needed to work with the database objects that are also serialized to Json files
    /// </summary>
    /// <typeparam name="TIdType">the data type of the Id column in the table that this object is part of</typeparam>
    internal interface IDBTableObject<out TIdType> : INotifyPropertyChanged
        where TIdType : System.IComparable
    {
        /// <summary>
        /// Gets the ID of the object
        /// </summary>
        TIdType Id { get; }


        /// <summary>
        /// Gets a string which contains all of the information for the object
        /// </summary>
        /// <returns></returns>
        string ToLongString();
    }
}
