// Stand-in for Bentley.ECObjects.Schema.IECSchema of the EC object library (not available here): written from what the Bentley parts call.
using System.Collections;
using Bentley.Collections;
using Bentley.ECObjects;

namespace Bentley.ECObjects.Schema
{
    public interface IECSchema : IECNamed, IECCustomAttributeContainer, IEnumerable
    {
        new string Name { get; set; }
        string Description { get; set; }
        int VersionMajor { get; set; }
        int VersionMinor { get; set; }
        string FullName { get; }
        string NamespacePrefix { get; set; }
        bool IsSupplemented { get; }
        IECClass this[string className] { get; }
        IECClass GetClass(string className);
        IECClass[] GetClasses();
        IECClass[] GetStructs();
        IECRelationshipClass[] GetRelationshipClasses();
        void AddClass(IECClass ecClass);
        void RemoveClass(IECClass ecClass);
        IECSchema[] GetReferencedSchemas();
        void AddReferencedSchema(IECSchema schema);
        NamedValueBag ExtendedData { get; }
        NamedValueBag ExtendedDataValueSetter { get; }
    }
}
