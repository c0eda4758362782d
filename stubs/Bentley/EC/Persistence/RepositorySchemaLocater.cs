// Stand-in for the schema lookup of the EC persistence framework (not available here): answers from the schema context a lookup is given. A name without version finds the highest version held.
using Bentley.ECObjects.Schema;

namespace Bentley.EC.Persistence
{
    public class RepositorySchemaLocater : IECSchemaLocater
    {
        public IECSchema LocateSchema(string schemaName, int versionMajor, int versionMinor, SchemaMatchType matchType, IECSchema parentSchema, object context)
        {
            IECSchemaContext schemaContext = context as IECSchemaContext;
            if (schemaContext == null)
                return null;
            bool anyVersion = versionMajor == 0 && versionMinor == 0;
            IECSchema found = null;
            foreach (IECSchema schema in schemaContext.Schemas)
            {
                if (schema.Name != schemaName)
                    continue;
                if (!anyVersion)
                {
                    if (schema.VersionMajor != versionMajor)
                        continue;
                    if (matchType == SchemaMatchType.Exact && schema.VersionMinor != versionMinor)
                        continue;
                    if (matchType != SchemaMatchType.Exact && schema.VersionMinor < versionMinor)
                        continue;
                }
                if (found == null || schema.VersionMajor > found.VersionMajor
                    || (schema.VersionMajor == found.VersionMajor && schema.VersionMinor > found.VersionMinor))
                    found = schema;
            }
            return found;
        }

        public int GetPriority(object context)
        {
            return context is IECSchemaContext ? 100 : 0;
        }
    }
}
