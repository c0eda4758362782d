using System;
using System.Collections.Generic;

namespace BRAVIBEX.Database
{
    /// <summary>
    /// Interface for a database service
    /// </summary>
    /// <typeparam name="TIdType">the data type of the id column on the database objects</typeparam>
    public interface IDatabaseService<TIdType> : IDisposable where TIdType : System.IComparable
    {
        /// <summary>
        /// Deletes an object from the database
        /// </summary>
        /// <typeparam name="T">the object type of the object to be deleted</typeparam>
        /// <param name="obj">the object to be deleted</param>
        /// <returns>whether the operation was successful</returns>
        bool Delete<T>(T obj) where T : DBTableObject<TIdType>;

        /// <summary>
        /// Loads an object from the database based on the value as the Id of the object
        /// </summary>
        /// <typeparam name="T">the expected return type of the query.</typeparam>
        /// <param name="valueAsId">the Id of the object to load.</param>
        /// <param name="faultIfNotExists">if false, return null else throw exception if object cannot be found in database</param>
        /// <returns>the object or null if it could not be loaded</returns>
        T Load<T>(object valueAsId, bool faultIfNotExists) where T : DBTableObject<TIdType>;


        /// <summary>
        /// Loads an object from the database based on the object Id
        /// </summary>
        /// <typeparam name="T">the expected return type of the query.</typeparam>
        /// <param name="id">the Id of the object to load.</param>
        /// <param name="faultIfNotExists">if false, return null else throw exception if object cannot be found in database</param>
        /// <returns>the object or null if it could not be loaded</returns>
        T Load<T>(TIdType id, bool faultIfNotExists) where T : DBTableObject<TIdType>;

        /// <summary>
        /// Loads multiple objects from the database
        /// </summary>
        /// <typeparam name="T">the expected return type of the query.</typeparam>
        /// <returns>the objects loaded</returns>
        IEnumerable<T> LoadAll<T>() where T : DBTableObject<TIdType>;

        /// <summary>
        /// Loads a objects from the database
        /// </summary>
        /// <returns>the objects loaded</returns>
        IEnumerable<DBTableObjectNoId> LoadAll(Type realType);
        /// <summary>
        /// Saves a single object to the database
        /// </summary>
        /// <typeparam name="T">the object type of the object to be saved</typeparam>
        /// <param name="obj">the object to save</param>
        /// <returns>whether the operation was successful</returns>
        bool Save<T>(T obj) where T : DBTableObject<TIdType>;

        /// <summary>
        /// Saves multiple objects to the database
        /// </summary>
        /// <typeparam name="T">the object type of the objects to be saved</typeparam>
        /// <param name="objects">the objects to save</param>
        /// <returns>whether the operation was successful</returns>
        bool SaveAll<T>(IEnumerable<T> objects) where T : DBTableObject<TIdType>;

        /// <summary>
        /// Saves multiple objects to the database
        /// </summary>
        /// <returns>whether the operation was successful</returns>
        bool Save(DBTableObjectNoId tobj);

    }
}
