// Stand-in for Bentley.ECObjects.XML.ECSchemaXmlStreamReader of the EC object library (not available here): written from what the Bentley parts call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using Bentley.ECObjects.Schema;

namespace Bentley.ECObjects.XML
{
    /// <summary>
    /// Reads a schema written by ECSchemaXmlStreamWriter, building it through the given factory:
    /// the schema, then every class (so base classes and struct types can be named in any order), then
    /// base classes and properties. References are located through the registered locaters.
    /// </summary>
    public class ECSchemaXmlStreamReader : IDisposable
    {
        readonly Stream _stream;
        readonly IECSchemaFactory _factory;

        public event DelegateCardinalityFormatDetected DelegateCardinalityFormatDetected;

        public ECSchemaXmlStreamReader(Stream stream) : this(stream, null) { }

        public ECSchemaXmlStreamReader(Stream stream, IECSchemaFactory factory)
        {
            if (stream == null)
                throw new ArgumentNullException("stream");
            _stream = stream;
            _factory = factory ?? new ECSchemaDefaultFactory();
        }

        public IECSchema Deserialize()
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(_stream);
            XmlElement root = doc.DocumentElement;
            if (root == null || root.LocalName != ECSchemaXmlFormat.Schema)
                throw new ECObjectsException.Validation("The stream holds no EC schema.");

            string version = root.GetAttribute("version");
            string name = root.GetAttribute("schemaName");
            string ignored;
            int major, minor;
            if (!ECObjects.ParseFullSchemaName(out ignored, out major, out minor, name + "." + version))
                throw new ECObjectsException.Validation(string.Format(CultureInfo.InvariantCulture, "Schema '{0}' has a bad version '{1}'.", name, version));
            if (version.Split('.')[1].Length == 1 && DelegateCardinalityFormatDetected != null)
                DelegateCardinalityFormatDetected();

            IECSchema schema = _factory.CreateSchema(name, major, minor, root.GetAttribute("nameSpacePrefix"));
            if (root.HasAttribute("displayLabel"))
                schema.DisplayLabel = root.GetAttribute("displayLabel");
            if (root.HasAttribute("description"))
                schema.Description = root.GetAttribute("description");

            Dictionary<string, IECSchema> byPrefix = new Dictionary<string, IECSchema>(StringComparer.Ordinal);
            List<XmlElement> classElements = new List<XmlElement>();
            foreach (XmlNode node in root.ChildNodes)
            {
                XmlElement element = node as XmlElement;
                if (element == null)
                    continue;
                if (element.LocalName == ECSchemaXmlFormat.Reference)
                {
                    IECSchema reference = ECObjects.LocateSchema(element.GetAttribute("name"), SchemaMatchType.LatestCompatible, schema, null);
                    if (reference == null)
                        throw new ECObjectsException.SchemaNotFound(element.GetAttribute("name"), "the registered schema locaters");
                    schema.AddReferencedSchema(reference);
                    byPrefix[element.GetAttribute("prefix")] = reference;
                }
                else if (element.LocalName == ECSchemaXmlFormat.Class || element.LocalName == ECSchemaXmlFormat.RelationshipClass)
                {
                    classElements.Add(element);
                }
            }

            foreach (XmlElement element in classElements)
            {
                string typeName = element.GetAttribute("typeName");
                IECClass ecClass = element.LocalName == ECSchemaXmlFormat.RelationshipClass
                    ? _factory.CreateRelationshipClass(schema, typeName, null)
                    : _factory.CreateClass(schema, typeName, null, IsTrue(element, "isStruct"));
                ecClass.IsStruct = IsTrue(element, "isStruct");
                ecClass.IsDomainClass = IsTrue(element, "isDomainClass");
                ecClass.IsCustomAttribute = IsTrue(element, "isCustomAttributeClass");
                if (element.HasAttribute("displayLabel"))
                    ecClass.DisplayLabel = element.GetAttribute("displayLabel");
                if (element.HasAttribute("description"))
                    ecClass.Description = element.GetAttribute("description");
                schema.AddClass(ecClass);
            }

            foreach (XmlElement element in classElements)
            {
                IECClass ecClass = schema.GetClass(element.GetAttribute("typeName"));
                foreach (XmlNode node in element.ChildNodes)
                {
                    XmlElement child = node as XmlElement;
                    if (child == null)
                        continue;
                    // Child elements not listed here, such as custom attribute elements, are
                    // skipped in this stub, unlike the EC object library, whose reader also reads
                    // custom attributes.
                    switch (child.LocalName)
                    {
                        case ECSchemaXmlFormat.BaseClass:
                            ecClass.AddBaseClass(ResolveClass(schema, byPrefix, child.InnerText));
                            break;
                        case ECSchemaXmlFormat.Property:
                        case ECSchemaXmlFormat.StructProperty:
                        case ECSchemaXmlFormat.ArrayProperty:
                            ReadProperty(schema, byPrefix, ecClass, child);
                            break;
                        case ECSchemaXmlFormat.Source:
                        case ECSchemaXmlFormat.Target:
                            IECRelationshipClass rel = (IECRelationshipClass)ecClass;
                            IECRelationshipConstraint constraint = child.LocalName == ECSchemaXmlFormat.Source ? rel.Source : rel.Target;
                            foreach (XmlNode c in child.ChildNodes)
                                if (c is XmlElement)
                                    constraint.Classes.Add(ResolveClass(schema, byPrefix, ((XmlElement)c).GetAttribute("class")));
                            break;
                    }
                }
            }
            return schema;
        }

        void ReadProperty(IECSchema schema, Dictionary<string, IECSchema> byPrefix, IECClass ecClass, XmlElement element)
        {
            string typeName = element.GetAttribute("typeName");
            IECType type = ECObjects.GetPrimitiveType(typeName);
            if (type == null)
                type = ResolveClass(schema, byPrefix, typeName);
            if (element.LocalName == ECSchemaXmlFormat.ArrayProperty)
            {
                uint min = uint.Parse(element.GetAttribute("minOccurs"), CultureInfo.InvariantCulture);
                string maxText = element.GetAttribute("maxOccurs");
                uint max = maxText == "unbounded" ? uint.MaxValue : uint.Parse(maxText, CultureInfo.InvariantCulture);
                type = new ECArrayType(type, min, max);
            }
            IECProperty property = _factory.CreateProperty(ecClass, element.GetAttribute("propertyName"), type);
            if (element.HasAttribute("displayLabel"))
                property.DisplayLabel = element.GetAttribute("displayLabel");
            if (element.HasAttribute("description"))
                property.Description = element.GetAttribute("description");
            property.IsReadOnly = IsTrue(element, "readOnly");
            if (ecClass.FindLocalProperty(property.Name) == null)
                ecClass.Add(property);
        }

        static IECClass ResolveClass(IECSchema schema, Dictionary<string, IECSchema> byPrefix, string qualifiedName)
        {
            string className, prefix;
            ECObjects.ParseClassName(out className, out prefix, qualifiedName);
            IECSchema owner = schema;
            if (prefix.Length > 0 && !byPrefix.TryGetValue(prefix, out owner))
                throw new ECObjectsException.Validation(string.Format(CultureInfo.InvariantCulture, "No referenced schema has the prefix '{0}'.", prefix));
            IECClass found = owner.GetClass(className);
            if (found == null)
                throw new ECObjectsException.Validation(string.Format(CultureInfo.InvariantCulture, "Class '{0}' is not in schema '{1}'.", qualifiedName, owner.FullName));
            return found;
        }

        static bool IsTrue(XmlElement element, string attribute)
        {
            return string.Equals(element.GetAttribute(attribute), "True", StringComparison.OrdinalIgnoreCase);
        }

        public void Close()
        {
            _stream.Close();
        }

        public void Dispose()
        {
            Close();
        }
    }
}
