using System;
using System.Collections.Generic;
using System.Collections;
using Bentley.ECObjects.Instance;
using Bentley.ECObjects.Schema;
using Bentley.ECSystem.Repository;
using Bentley.ECObjects.Expression;
using Bentley.EC.Persistence;
using Bentley.EC.Persistence.Query;
using Bentley.EC.ClassEditor.Persistence;
using System.IO;

namespace Bentley.EC.ClassEditor.Persistence
{
    /// <summary>
    /// This class is an provider based partial implementation of ECModel. It is not a complete implementation
    /// of ECModel, so that if any attempt to use any methods that are not necessary for MetaSchema navigation
    /// they are not implemented and will throw an exception if you attempt to use them. The QueryProvider uses
    /// this object to navigate the MetaSchema as an individual model. All of this is to say it is very important
    /// that the MetaSchema model remains independant of the ECSchemaPersistenceProvider for any employment of the
    /// query object or the ReadIECSchema class or it will create an infinite loop.
    /// </summary>
    internal class MetaSchemaECModel : IECModel
    {
        RepositoryConnection m_connection;
        /// <summary>
        /// Results are kept for the life of the model and never refreshed or evicted, so repeated
        /// navigation over one relationship class queries only once.
        /// </summary>
        private Dictionary<string, IList<IECInstance>> cache; //dictionary mapping from the class name queried, to the result list

        internal MetaSchemaECModel(RepositoryConnection connection)
        {
            // The connection is only checked for null in the private helpers; queries run against
            // MetaSchema.Schema, not this connection.
            m_connection = connection;
            cache = new Dictionary<string, IList<IECInstance>>();
        }

        #region IECModel Members

        public Bentley.ECSystem.Repository.RepositoryConnection Connection
        {
            get { return m_connection; }
        }

        /// <summary>
        /// This method is not used for the IECModel that represents the MetaSchema
        /// </summary>
        /// <param name="instanceToAdd"></param>
        public void AddInstance(Bentley.ECObjects.Instance.IECInstance instanceToAdd)
        {
            // Adding is rejected because this model is read-only.
            throw Bentley.Exceptions.ThrowingPolicy.Apply
                (new Bentley.Exceptions.ProgrammerException("The method or operation is not implemented (it is not needed for this provider)."));
        }

        /// <summary>
        /// This method is not used for the IECModel that represents the MetaSchema
        /// </summary>
        public string FullName
        {
            get 
            {
                return "MetaSchemaECModel";
            }
        }

        /// <summary>
        /// This Method is not supported by this model
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public Bentley.ECObjects.Instance.IECInstance GetInstance(Bentley.ECObjects.Instance.IECKey key)
        {
            throw Bentley.Exceptions.ThrowingPolicy.Apply
                (new Bentley.Exceptions.ProgrammerException("The method or operation is not implemented (it is not needed for this provider).")); 
        }

        /// <summary>
        /// This method is used by the QueryProvider to navigate the MetaSchema MetaDataModel as an IECModel object.
        /// </summary>
        /// <param name="ecClass"></param>
        /// <param name="instanceId"></param>
        /// <returns></returns>
        public Bentley.ECObjects.Instance.IECInstance GetInstance(Bentley.ECObjects.Schema.IECClass ecClass, string instanceId)
        {
            // Only the class name is passed, so the lookup goes by name within MetaSchema.Schema,
            // whatever schema ecClass came from.
            return GetInstance(m_connection, ecClass.Name, instanceId);
        }

        /// <summary>
        /// This Method is not supported by this model
        /// </summary>
        public ICollection<Bentley.ECObjects.Instance.IECInstance> GetInstances()
        {
            throw Bentley.Exceptions.ThrowingPolicy.Apply
                (new Bentley.Exceptions.ProgrammerException("The method or operation is not implemented (it is not needed for this provider).")); 
        }

        /// <summary>
        /// This Method is not supported by this model
        /// </summary>
        public ICollection<Bentley.ECObjects.Instance.IECInstance> GetRelationshipInstances()
        {
            throw Bentley.Exceptions.ThrowingPolicy.Apply
                (new Bentley.Exceptions.ProgrammerException("The method or operation is not implemented (it is not needed for this provider)."));  
        }

        /// <summary>
        /// This method is used by the QueryProvider to navigate the MetaSchema MetaDataModel as an IECModel object.
        /// </summary>
        /// <param name="relationshipClass"></param>
        /// <returns></returns>
        public ICollection<Bentley.ECObjects.Instance.IECInstance> GetRelationshipInstances(Bentley.ECObjects.Schema.IECRelationshipClass relationshipClass)
        {
            // The returned list is the cached object itself, so a caller that changes it changes
            // what later calls see.
            return GetClassInstances(m_connection, relationshipClass.Name);
        }

        /// <summary>
        /// This Method is not supported by this model
        /// </summary>
        /// <param name="instance"></param>
        public void RemoveInstance(Bentley.ECObjects.Instance.IECInstance instance)
        {
            throw Bentley.Exceptions.ThrowingPolicy.Apply
                (new Bentley.Exceptions.ProgrammerException("The method or operation is not implemented (it is not needed for this provider)."));
        }

        #endregion

        #region IEnumerable Members

        public IEnumerator GetEnumerator()
        {
            // Enumeration is not supported; iterating the model throws.
            throw new Bentley.Exceptions.ProgrammerException("The method or operation is not implemented.");
        }

        #endregion

        #region IECDump Members

        public void Dump(TextWriter output, string linePrefix)
        {
            throw new Bentley.Exceptions.ProgrammerException("The method or operation is not implemented.");
        }

        #endregion

        #region IECNamed Members

        public string DisplayLabel
        {
            get
            {
                return this.FullName;
            }
            // The setter does nothing, so the label always stays "MetaSchemaECModel".
            set
            {
            }
        }

        public string Name
        {
            get
            {
                return this.FullName;
            }
            set
            {
            }
        }

        #endregion

        #region IECDescribed Members

        public string Description
        {
            get
            {
                return this.FullName;
            }
            set
            {
            }
        }

        #endregion

        private IList<IECInstance> GetClassInstances(Bentley.ECSystem.Repository.RepositoryConnection connection, string className)
        {
            if (null == connection)
            {
                throw Bentley.Exceptions.ThrowingPolicy.Apply(new System.ArgumentNullException("connection"));
            }
            if (null == className)
            {
                throw Bentley.Exceptions.ThrowingPolicy.Apply(new System.ArgumentNullException("className"));
            }

            // A null className is rejected above because Dictionary keys cannot be null.
            if (!cache.ContainsKey(className))
            {
                IList<IECInstance> instanceList = new List<IECInstance>();

                // The query runs through ReadIECSchema against MetaSchema.Schema directly, so it
                // does not go back through this model.
                ECQuery query = QueryHelper.CreateQuery(MetaSchema.Schema,
                                                        true, //we want polymorphic results (shouldn't matter)
                                                        className);

                instanceList = ReadIECSchema.ExecuteQuery(query);

                // Only successful queries are cached; if ExecuteQuery throws, nothing is stored
                // and the next call tries again.
                cache.Add(className, instanceList);    
            }

            return cache[className];
        }

        private IECInstance GetInstance(Bentley.ECSystem.Repository.RepositoryConnection connection, 
                                        string className, 
                                        string instanceId)
        {
            if (null == connection)
            {
                throw Bentley.Exceptions.ThrowingPolicy.Apply(new System.ArgumentNullException("connection"));
            }
            if (null == className)
            {
                throw Bentley.Exceptions.ThrowingPolicy.Apply(new System.ArgumentNullException("className"));
            }
            if (null == instanceId)
            {
                throw Bentley.Exceptions.ThrowingPolicy.Apply(new System.ArgumentNullException("instanceId"));
            }

            // Lookups by id are not cached; each call runs a new query.
            ECQuery query = QueryHelper.CreateQuery(MetaSchema.Schema, className);

            //apply a filter for instance id
            string[] instanceIds = new string[1]{instanceId};
            ECInstanceIdExpression instanceIdExp = new ECInstanceIdExpression(instanceIds);
            // The single id filter should return at most one instance, and the first one found is
            // returned.
            query.WhereClause.Add(instanceIdExp);

            query.SelectClause.SelectAllProperties = true;

            //execute the query to get all the instances that meet the above criteria
            foreach (IECInstance instance in ReadIECSchema.ExecuteQuery(query))
            {
                // The loop returns on its first pass, so any further matches are ignored.
                return instance;
            }
            
            //if there was no match, return null
            return null;
        }

    }
}
