// Stand-in for Bentley.ECObjects.ECObjects of the EC object library (not available here): written from what the Bentley parts call.
using System;
using System.Collections.Generic;
using System.Globalization;
using Bentley.ECObjects.Schema;

namespace Bentley.ECObjects
{
    /// <summary>
    /// The library's entry points: the primitive types, schema name formatting, and the registered
    /// schema locaters, asked in order of priority (highest first) to find a schema.
    /// </summary>
    public static class ECObjects
    {
        static readonly List<IECSchemaLocater> s_locaters = new List<IECSchemaLocater>();

        public static readonly Bentley.ECObjects.ECObjectsLogging.ECObjectsLogger Logger = new Bentley.ECObjects.ECObjectsLogging.ECObjectsLogger();

        static readonly IECPrimitiveType s_string = new ECStringType();
        static readonly IECPrimitiveType s_boolean = new ECBooleanType();
        static readonly IECPrimitiveType s_integer = new ECIntegerType();
        static readonly IECPrimitiveType s_long = new ECLongType();
        static readonly IECPrimitiveType s_double = new ECDoubleType();
        static readonly IECPrimitiveType s_dateTime = new ECDateTimeType();
        static readonly IECPrimitiveType s_binary = new ECBinaryType();
        static readonly IECPrimitiveType s_point = new ECPointType();

        // Static properties: callers list the primitive types by reflecting over them.
        public static IECPrimitiveType StringType { get { return s_string; } }
        public static IECPrimitiveType BooleanType { get { return s_boolean; } }
        public static IECPrimitiveType IntegerType { get { return s_integer; } }
        public static IECPrimitiveType LongType { get { return s_long; } }
        public static IECPrimitiveType DoubleType { get { return s_double; } }
        public static IECPrimitiveType DateTimeType { get { return s_dateTime; } }
        public static IECPrimitiveType BinaryType { get { return s_binary; } }
        public static IECPrimitiveType PointType { get { return s_point; } }

        /// <summary>The geometry types, also listed by reflecting over their static properties.</summary>
        public static class GeometryType
        {
            static readonly IECPrimitiveType s_geometry = new ECGeometryType();
            public static IECPrimitiveType IGeometry { get { return s_geometry; } }
        }

        static IECType[] s_primitiveTypes { get { return new IECType[] { StringType, BooleanType, IntegerType, LongType, DoubleType, DateTimeType, BinaryType, PointType, GeometryType.IGeometry }; } }

        /// <summary>The primitive type with this name, or null.</summary>
        public static IECType GetPrimitiveType(string typeName)
        {
            foreach (IECType t in s_primitiveTypes)
                if (string.Equals(t.Name, typeName, StringComparison.OrdinalIgnoreCase))
                    return t;
            return null;
        }

        public static string FormatSchemaVersion(int versionMajor, int versionMinor)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0:00}.{1:00}", versionMajor, versionMinor);
        }

        public static string FormatFullSchemaName(string schemaName, int versionMajor, int versionMinor)
        {
            return schemaName + "." + FormatSchemaVersion(versionMajor, versionMinor);
        }

        public static string FormatFullSchemaName(IECSchema schema)
        {
            if (schema == null)
                throw new ArgumentNullException("schema");
            return FormatFullSchemaName(schema.Name, schema.VersionMajor, schema.VersionMinor);
        }

        /// <summary>Splits "Name.MM.mm"; false (with the whole text as name) when it has no two-part version.</summary>
        public static bool ParseFullSchemaName(out string schemaName, out int versionMajor, out int versionMinor, string fullSchemaName)
        {
            schemaName = fullSchemaName;
            versionMajor = versionMinor = 0;
            if (string.IsNullOrEmpty(fullSchemaName))
                return false;
            int last = fullSchemaName.LastIndexOf('.');
            if (last <= 0)
                return false;
            int prev = fullSchemaName.LastIndexOf('.', last - 1);
            if (prev < 0)
                return false;
            if (!int.TryParse(fullSchemaName.Substring(prev + 1, last - prev - 1), NumberStyles.Integer, CultureInfo.InvariantCulture, out versionMajor)
                || !int.TryParse(fullSchemaName.Substring(last + 1), NumberStyles.Integer, CultureInfo.InvariantCulture, out versionMinor))
                return false;
            schemaName = fullSchemaName.Substring(0, prev);
            return true;
        }

        /// <summary>"prefix:Name" gives Name and prefix; a name without colon has an empty prefix.</summary>
        public static void ParseClassName(out string className, out string namespacePrefix, string fullClassName)
        {
            if (fullClassName == null)
                throw new ArgumentNullException("fullClassName");
            int colon = fullClassName.IndexOf(':');
            if (colon < 0)
            {
                namespacePrefix = string.Empty;
                className = fullClassName;
            }
            else
            {
                namespacePrefix = fullClassName.Substring(0, colon);
                className = fullClassName.Substring(colon + 1);
            }
        }

        public static void AddSchemaLocater(IECSchemaLocater locater)
        {
            if (locater == null)
                throw new ArgumentNullException("locater");
            if (!s_locaters.Contains(locater))
                s_locaters.Add(locater);
        }

        public static void RemoveSchemaLocater(IECSchemaLocater locater)
        {
            s_locaters.Remove(locater);
        }

        public static IECSchema LocateSchema(string schemaName, int versionMajor, int versionMinor, SchemaMatchType matchType, IECSchema parentSchema, object context)
        {
            List<IECSchemaLocater> ordered = new List<IECSchemaLocater>(s_locaters);
            // stable: higher priority first, registration order among equals
            List<KeyValuePair<int, IECSchemaLocater>> keyed = new List<KeyValuePair<int, IECSchemaLocater>>();
            for (int i = 0; i < ordered.Count; i++)
                keyed.Add(new KeyValuePair<int, IECSchemaLocater>(i, ordered[i]));
            keyed.Sort((a, b) =>
            {
                int pa = a.Value.GetPriority(context), pb = b.Value.GetPriority(context);
                return pa != pb ? pb.CompareTo(pa) : a.Key.CompareTo(b.Key);
            });
            foreach (KeyValuePair<int, IECSchemaLocater> entry in keyed)
            {
                IECSchema schema = entry.Value.LocateSchema(schemaName, versionMajor, versionMinor, matchType, parentSchema, context);
                if (schema != null)
                    return schema;
            }
            return null;
        }

        public static IECSchema LocateSchema(string fullSchemaName, SchemaMatchType matchType, IECSchema parentSchema, object context)
        {
            string name;
            int major, minor;
            ParseFullSchemaName(out name, out major, out minor, fullSchemaName);
            return LocateSchema(name, major, minor, matchType, parentSchema, context);
        }
    }
}
