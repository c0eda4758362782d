/*
 * A schema locater that handles only the one schema name given to its constructor. Requests for
 * that name go to the search-path lookup of ReferencedSchemaFileLocater, and any other name gets
 * null.
 */
using System;
using Bentley.ECObjects.Schema;
using Bentley.Exceptions;

namespace Bentley.EC.ClassEditor
    {
    public class FileOpenSchemaFileLocater : ReferencedSchemaFileLocater
        {
        string m_schemaName;
        public FileOpenSchemaFileLocater(string schemaName)
            {
            // A null or empty name is rejected here, so LocateSchema can call Equals on
            // m_schemaName without checking it for null.
            if (String.IsNullOrEmpty(schemaName))
                {
                throw ThrowingPolicy.Apply(new ArgumentNullException("schemaName"));
                }
            m_schemaName = schemaName;
            }

        public override IECSchema LocateSchema(string schemaName, int versionMajor, int versionMinor, SchemaMatchType matchType, IECSchema parentSchema, object context)
            {
            // The comparison is ordinal and ignores case, so a locater built for "Foo" also
            // handles a request for "FOO".
            if (!m_schemaName.Equals(schemaName, StringComparison.OrdinalIgnoreCase))
                {
                // We have insufficient information to handle any claim on the schema
                return null;
                }
            return base.LocateSchema(schemaName, versionMajor, versionMinor, matchType, parentSchema, context);
            }

        public override int GetPriority(object context)
            {
            // int.MaxValue - 15 is numerically above the base class's int.MaxValue - 55.
            return int.MaxValue - 15;
            }
        }
    }
