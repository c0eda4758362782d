// Stand-in for Bentley.ECObjects.XML.ECSchemaXmlStreamWriter of the EC object library (not available here): written from what the Bentley parts call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using Bentley.ECObjects.Schema;

namespace Bentley.ECObjects.XML
{
    /// <summary>
    /// Writes a schema as XML: its references, then each class with its base classes and properties.
    /// A reference listed in the schema's "SchemaReferenceOriginalVersionMapAccessor" extended data is
    /// written with the version given there.
    /// </summary>
    public class ECSchemaXmlStreamWriter
    {
        const string ReferenceMapKey = "Bentley.ECObjects.XML.SchemaReferenceOriginalVersionMapAccessor";
        readonly XmlWriter _writer;

        public ECSchemaXmlStreamWriter(Stream stream, Encoding encoding)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = encoding;
            settings.Indent = true;
            settings.CloseOutput = false;
            _writer = XmlWriter.Create(stream, settings);
        }

        /// <summary>
        /// This stub writes no custom attributes for the schema, its classes or its properties,
        /// unlike the EC object library, whose writer includes them.
        /// </summary>
        public void Serialize(IECSchema schema)
        {
            if (schema == null)
                throw new ArgumentNullException("schema");
            _writer.WriteStartDocument();
            _writer.WriteStartElement(ECSchemaXmlFormat.Schema);
            _writer.WriteAttributeString("schemaName", schema.Name);
            _writer.WriteAttributeString("nameSpacePrefix", schema.NamespacePrefix ?? string.Empty);
            _writer.WriteAttributeString("version", ECObjects.FormatSchemaVersion(schema.VersionMajor, schema.VersionMinor));
            WriteOptional("displayLabel", schema.DisplayLabel);
            WriteOptional("description", schema.Description);

            Dictionary<IECSchema, string> originalVersions;
            schema.ExtendedData.TryGetValueAs<Dictionary<IECSchema, string>>(ReferenceMapKey, out originalVersions);
            foreach (IECSchema reference in schema.GetReferencedSchemas())
            {
                string fullName = reference.FullName;
                string mapped;
                if (originalVersions != null && originalVersions.TryGetValue(reference, out mapped))
                    fullName = mapped;
                _writer.WriteStartElement(ECSchemaXmlFormat.Reference);
                _writer.WriteAttributeString("name", fullName);
                _writer.WriteAttributeString("prefix", reference.NamespacePrefix ?? string.Empty);
                _writer.WriteEndElement();
            }

            foreach (IECClass ecClass in schema.GetClasses())
                WriteClass(schema, ecClass);

            _writer.WriteEndElement();
            _writer.WriteEndDocument();
            _writer.Flush();
        }

        void WriteClass(IECSchema schema, IECClass ecClass)
        {
            IECRelationshipClass rel = ecClass as IECRelationshipClass;
            _writer.WriteStartElement(rel != null ? ECSchemaXmlFormat.RelationshipClass : ECSchemaXmlFormat.Class);
            _writer.WriteAttributeString("typeName", ecClass.Name);
            _writer.WriteAttributeString("isStruct", ecClass.IsStruct ? "True" : "False");
            _writer.WriteAttributeString("isDomainClass", ecClass.IsDomainClass ? "True" : "False");
            _writer.WriteAttributeString("isCustomAttributeClass", ecClass.IsCustomAttribute ? "True" : "False");
            WriteOptional("displayLabel", ecClass.DisplayLabel);
            WriteOptional("description", ecClass.Description);
            foreach (IECClass baseClass in ecClass.BaseClasses)
                _writer.WriteElementString(ECSchemaXmlFormat.BaseClass, QualifiedName(schema, baseClass));
            System.Collections.IEnumerator e = ecClass.GetEnumerator(false);
            while (e.MoveNext())
                WriteProperty(schema, (IECProperty)e.Current);
            if (rel != null)
            {
                WriteConstraint(schema, ECSchemaXmlFormat.Source, rel.Source);
                WriteConstraint(schema, ECSchemaXmlFormat.Target, rel.Target);
            }
            _writer.WriteEndElement();
        }

        void WriteConstraint(IECSchema schema, string element, IECRelationshipConstraint constraint)
        {
            _writer.WriteStartElement(element);
            foreach (IECClass c in constraint.Classes)
            {
                _writer.WriteStartElement(ECSchemaXmlFormat.ConstraintClass);
                _writer.WriteAttributeString("class", QualifiedName(schema, c));
                _writer.WriteEndElement();
            }
            _writer.WriteEndElement();
        }

        void WriteProperty(IECSchema schema, IECProperty property)
        {
            ECArrayType array = property.Type as ECArrayType;
            IECType type = array != null ? array.ElementType : property.Type;
            bool isStruct = type is IECClass;
            _writer.WriteStartElement(array != null ? ECSchemaXmlFormat.ArrayProperty : (isStruct ? ECSchemaXmlFormat.StructProperty : ECSchemaXmlFormat.Property));
            _writer.WriteAttributeString("propertyName", property.Name);
            _writer.WriteAttributeString("typeName", isStruct ? QualifiedName(schema, (IECClass)type) : type.Name);
            if (array != null)
            {
                _writer.WriteAttributeString("minOccurs", array.MinOccurs.ToString(CultureInfo.InvariantCulture));
                _writer.WriteAttributeString("maxOccurs", array.MaxOccurs == uint.MaxValue ? "unbounded" : array.MaxOccurs.ToString(CultureInfo.InvariantCulture));
            }
            WriteOptional("displayLabel", property.DisplayLabel);
            WriteOptional("description", property.Description);
            if (property.IsReadOnly)
                _writer.WriteAttributeString("readOnly", "True");
            _writer.WriteEndElement();
        }

        static string QualifiedName(IECSchema schema, IECClass c)
        {
            if (c.Schema == null || c.Schema == schema || string.IsNullOrEmpty(c.Schema.NamespacePrefix))
                return c.Name;
            return c.Schema.NamespacePrefix + ":" + c.Name;
        }

        void WriteOptional(string name, string value)
        {
            if (!string.IsNullOrEmpty(value))
                _writer.WriteAttributeString(name, value);
        }

        public void Close()
        {
            _writer.Close();
        }
    }
}
