// Stand-in for Bentley.ECObjects.Schema.IECSchemaLocater of the EC object library (not available here): written from what the Bentley parts call.

namespace Bentley.ECObjects.Schema
{
    public interface IECSchemaLocater
    {
        IECSchema LocateSchema(string schemaName, int versionMajor, int versionMinor, SchemaMatchType matchType, IECSchema parentSchema, object context);
        int GetPriority(object context);
    }
}
