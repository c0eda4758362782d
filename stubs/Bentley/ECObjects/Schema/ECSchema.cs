// Stand-in for Bentley.ECObjects.Schema.ECSchema of the EC object library (not available here): written from what the Bentley parts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace Bentley.ECObjects.Schema
{
    public class ECSchema : CustomAttributeContainerBase, IECSchema, IECSettableNamespaceAndVersion
    {
        readonly List<IECClass> _classes = new List<IECClass>();
        readonly List<IECSchema> _references = new List<IECSchema>();

        public ECSchema(string name, int versionMajor, int versionMinor, string namespacePrefix)
        {
            Name = name;
            VersionMajor = versionMajor;
            VersionMinor = versionMinor;
            NamespacePrefix = namespacePrefix;
        }

        public string Name { get; set; }
        public int VersionMajor { get; set; }
        public int VersionMinor { get; set; }
        public string NamespacePrefix { get; set; }
        public string DisplayLabel { get; set; }
        public string Description { get; set; }
        public string FullName { get { return ECObjects.FormatFullSchemaName(Name, VersionMajor, VersionMinor); } }
        public bool IsSupplemented { get { return SupplementedSchemaBuilder.IsSupplemented(this); } }

        public IECClass this[string className] { get { return GetClass(className); } }

        public IECClass GetClass(string className)
        {
            return _classes.Find(c => string.Equals(c.Name, className, StringComparison.Ordinal));
        }

        public IECClass[] GetClasses() { return _classes.ToArray(); }
        public IECClass[] GetStructs() { return _classes.FindAll(c => c.IsStruct).ToArray(); }

        public IECRelationshipClass[] GetRelationshipClasses()
        {
            List<IECRelationshipClass> result = new List<IECRelationshipClass>();
            foreach (IECClass c in _classes)
                if (c is IECRelationshipClass)
                    result.Add((IECRelationshipClass)c);
            return result.ToArray();
        }

        public void AddClass(IECClass ecClass)
        {
            if (ecClass == null)
                throw new ArgumentNullException("ecClass");
            if (GetClass(ecClass.Name) != null)
                throw new ECObjectsException.DuplicateClass(ecClass.Name, FullName);
            ecClass.Schema = this;
            _classes.Add(ecClass);
        }

        public void RemoveClass(IECClass ecClass) { _classes.Remove(ecClass); }

        public IECSchema[] GetReferencedSchemas() { return _references.ToArray(); }

        public void AddReferencedSchema(IECSchema schema)
        {
            if (schema != null && !_references.Contains(schema))
                _references.Add(schema);
        }

        public void SetVersionMajor(int versionMajor) { VersionMajor = versionMajor; }
        public void SetVersionMinor(int versionMinor) { VersionMinor = versionMinor; }

        public IEnumerator GetEnumerator() { return _classes.GetEnumerator(); }

        /// <summary>Schemas are written as UTF-8.</summary>
        public static Encoding GetPreferredEncoding(IECSchema schema) { return new UTF8Encoding(false); }

        public override string ToString() { return FullName; }
    }
}
