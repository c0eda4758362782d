/*
 * Serves the MetaSchema held in MetaSchema.Schema to schema lookups. GetSchemaInfos advertises one
 * entry, built from the MetaSchemaConstants name and version 1.0 under this locater's id, and
 * LocateSchema reuses that list so that it answers only requests matching that entry. Removing and
 * saving schemas throw.
 */
using System;

using Bentley.EC.Persistence;
using Bentley.ECObjects;
using Bentley.ECObjects.Instance;
using Bentley.ECObjects.Schema;

namespace Bentley.EC.ClassEditor.Persistence
{
    /// <summary>
    /// Locater for the MetaSchema that is embedded in the class editor dll.
    /// </summary>
    public class MetaSchemaLocater : IECSchemaLocaterEx
    {
        /// <summary>
        /// The same id is given by GetSchemaInfos, LocaterId and Info, so changing it here keeps
        /// all three in step.
        /// </summary>
        const string LOCATER_ID = "Bentley.EC.ClassEditor.Persistence.MetaSchemaLocater";
        public const string ID = "{819795AF-BCAC-460b-A520-D6FC177C7B71}";

        #region IECSchemaLocaterEx Members

        public ECSchemaInfo[] GetSchemaInfos(object context)
        {
            ECSchemaInfo metaSchemaInfo = new ECSchemaInfo
                (
                    MetaSchemaConstants.SchemaName,
                    MetaSchemaConstants.SchemaMajorVersion,
                    MetaSchemaConstants.SchemaMinorVersion,
                    LOCATER_ID,
                    null
                );

            return new ECSchemaInfo[] { metaSchemaInfo };
        }

        public string LocaterId
        {
            get { return LOCATER_ID; }
        }

        public void RemoveSchemaFromCache(IECSchema schema)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool SaveSchema(IECSchema schema, object context)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public SchemaLocaterInfo Info
        {
            get 
            {
                return new SchemaLocaterInfo(LOCATER_ID, "MetaSchema Locater", "ECClassEditor's MetaSchema schema locater to locate MetaSchema embedded in dll", null, false); 
            }
        }

        #endregion

        #region IECSchemaLocater Members

        /// <summary>
        /// GetPriority is not used.
        /// </summary>
        /// <returns></returns>
        public int GetPriority(object context)
        {
            return 0;
        }

        public IECSchema GetMetaSchema()
        {
            return MetaSchema.Schema;
        }

        /// <summary>
        /// matchType, parentSchema and context are not consulted, so only an exact name, major and
        /// minor match returns a schema: MetaSchema 1.0 yields MetaSchema.Schema, while MetaSchema
        /// 1.1 or any other name yields null.
        /// </summary>
        public IECSchema LocateSchema(string schemaName, int versionMajor, int versionMinor, SchemaMatchType matchType, IECSchema parentSchema, object context)
        {
			IECSchema schema = null;

			// Passing null is harmless because GetSchemaInfos ignores its context argument.
			ECSchemaInfo [] schemaInfos = GetSchemaInfos( null );

			foreach (ECSchemaInfo info in schemaInfos)
            {
				// The name test uses string ==, which is ordinal and case-sensitive, so
				// "metaschema" does not match.
				if (info.SchemaName == schemaName && info.VersionMajor == versionMajor && info.VersionMinor == versionMinor)
				{
					schema = GetMetaSchema();
				}
			}
			return schema;
        }
        #endregion
    }
}
