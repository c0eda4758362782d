// Stand-in for Bentley.ECObjects.Schema.ECSchemaDefaultFactory of the EC object library (not available here): written from what the Bentley parts call.
using System;

namespace Bentley.ECObjects.Schema
{
    /// <summary>Builds plain schemas, classes and properties; a class made with a base class gets it as its base.</summary>
    public class ECSchemaDefaultFactory : IECSchemaFactory
    {
        public IECSchema CreateSchema(string schemaName, int versionMajor, int versionMinor, string nameSpacePrefix)
        {
            return new ECSchema(schemaName, versionMajor, versionMinor, nameSpacePrefix);
        }

        public IECClass CreateClass(IECSchema schema, string className, IECClass baseClass, bool isStruct)
        {
            ECClass c = new ECClass(className, isStruct);
            c.Schema = schema;
            if (baseClass != null)
                c.AddBaseClass(baseClass);
            return c;
        }

        public IECRelationshipClass CreateRelationshipClass(IECSchema schema, string className, IECClass baseClass)
        {
            ECRelationshipClass c = new ECRelationshipClass(className);
            c.Schema = schema;
            if (baseClass != null)
                c.AddBaseClass(baseClass);
            return c;
        }

        public IECProperty CreateProperty(IECClass ecClass, string propertyName, IECType propertyType)
        {
            ECProperty p = new ECProperty(propertyName, propertyType);
            p.ClassDefinition = ecClass;
            return p;
        }
    }
}
