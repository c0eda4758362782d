// Stand-in for Bentley.ECObjects.Schema.IECSchemaFactory of the EC object library (not available here): written from what the Bentley parts call.

namespace Bentley.ECObjects.Schema
{
    public interface IECSchemaFactory
    {
        IECSchema CreateSchema(string schemaName, int versionMajor, int versionMinor, string nameSpacePrefix);
        IECClass CreateClass(IECSchema schema, string className, IECClass baseClass, bool isStruct);
        IECRelationshipClass CreateRelationshipClass(IECSchema schema, string className, IECClass baseClass);
        IECProperty CreateProperty(IECClass ecClass, string propertyName, IECType propertyType);
    }
}
