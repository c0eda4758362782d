// Stand-in for the CAD system's drawing file reader and writer (behind Database.SaveAs and
// Database.ReadDwgFile). This is NOT the DWG format: the stand-in writes its own in-memory drawing
// as plain XML (every object of the drawing by handle with its fields: symbol tables, blocks,
// entities, dictionaries, xrecords, extended data) and reads such files back. A real DWG file is
// refused as before.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Itjp.Ijcad.Runtime;
using Exception = Itjp.Ijcad.Runtime.Exception;

namespace Itjp.Ijcad.DatabaseServices
{
    internal static class DrawingFile
    {
        /// <summary>The root element's name; a file without it is no stand-in drawing.</summary>
        private const string Root = "StandInDrawing";

        private const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        private static readonly Assembly Own = typeof(DrawingFile).Assembly;

        /// <summary>Whether the file starts as a stand-in drawing.</summary>
        public static bool IsStandInDrawing(string fileName)
        {
            try
            {
                using (var reader = XmlReader.Create(fileName))
                {
                    reader.MoveToContent();
                    return reader.LocalName == Root;
                }
            }
            catch (XmlException)
            {
                return false;
            }
        }

        public static void Write(Database db, IDictionary<long, DBObject> objects, string fileName)
        {
            var writer = new Writer(db);
            var root = new XElement(Root, new XAttribute("note", "stand-in drawing file, not DWG"));
            root.Add(writer.Fields("database", db, typeof(Database)));
            foreach (var o in objects.Values.OrderBy(o => o.Handle.Value))
            {
                var e = writer.Fields("object", o, o.GetType());
                e.SetAttributeValue("h", o.Handle.Value);
                root.Add(e);
            }
            var dir = Path.GetDirectoryName(Path.GetFullPath(fileName));
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            new XDocument(root).Save(fileName);
        }

        /// <summary>Reads the file into db (which it empties first); gives the objects by handle.</summary>
        public static Dictionary<long, DBObject> Read(Database db, string fileName)
        {
            var root = XDocument.Load(fileName).Root;
            if (root == null || root.Name.LocalName != Root) throw new Exception(ErrorStatus.NotImplementedYet, "The stand-in cannot read DWG files: " + fileName);
            var reader = new Reader(db);
            var elements = root.Elements("object").ToList();
            // First every object, so references between them resolve; then their fields.
            foreach (var e in elements)
            {
                var type = TypeOf(e);
                var o = (DBObject)FormatterServices.GetUninitializedObject(type);
                reader.Objects[(long)e.Attribute("h")] = o;
            }
            foreach (var e in elements)
            {
                var o = reader.Objects[(long)e.Attribute("h")];
                reader.Fill(o, o.GetType(), e);
                o.Database = db;
            }
            reader.Fill(db, typeof(Database), root.Element("database"));
            return reader.Objects;
        }

        private static Type TypeOf(XElement e)
        {
            var name = (string)e.Attribute("t");
            return Own.GetType(name) ?? Type.GetType(name, true);
        }

        private static string NameOf(Type t) => t.Assembly == Own ? t.FullName : t.AssemblyQualifiedName;

        /// <summary>Fields not kept: events, the drawing itself and its transactions, pictures.</summary>
        private static bool Skipped(FieldInfo f)
        {
            var t = f.FieldType;
            if (typeof(Delegate).IsAssignableFrom(t)) return true;
            if (t == typeof(Database) || t == typeof(TransactionManager) || t == typeof(Transaction)) return true;
            if (f.DeclaringType == typeof(Database) && f.Name == "_objects") return true;
            if (f.IsNotSerialized) return true;
            return false;
        }

        private static IEnumerable<FieldInfo> AllFields(Type t)
        {
            for (var c = t; c != null && c != typeof(object); c = c.BaseType)
                foreach (var f in c.GetFields(Fields))
                    if (!Skipped(f)) yield return f;
        }

        private static bool Kept(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime)) return true;
            if (t.Assembly == Own) return true;
            if (t.IsArray) return Kept(t.GetElementType());
            if (t.IsGenericType && t.Namespace == "System.Collections.Generic") return t.GetGenericArguments().All(Kept);
            return false;
        }

        private class Writer
        {
            private readonly Database _db;
            private readonly HashSet<object> _open = new HashSet<object>(new ReferenceComparer());

            public Writer(Database db) { _db = db; }

            public XElement Fields(string name, object o, Type t)
            {
                var e = new XElement(name, new XAttribute("t", NameOf(t)));
                _open.Add(o);
                foreach (var f in AllFields(t))
                {
                    var v = Value(f.GetValue(o));
                    v.SetAttributeValue("f", f.DeclaringType.Name + "." + f.Name);
                    e.Add(v);
                }
                _open.Remove(o);
                return e;
            }

            public XElement Value(object v)
            {
                var e = new XElement("v");
                if (v == null || !Kept(v.GetType()) || (!v.GetType().IsValueType && _open.Contains(v)))
                {
                    e.SetAttributeValue("null", 1);
                    return e;
                }
                var t = v.GetType();
                e.SetAttributeValue("t", NameOf(t));
                if (v is ObjectId id)
                {
                    if (id.Target != null && id.Target.Database == _db) e.SetAttributeValue("h", id.Target.Handle.Value);
                    return e;
                }
                if (v is DBObject o && o.Database == _db && o.Handle.Value != 0)
                {
                    e.SetAttributeValue("ref", o.Handle.Value);
                    return e;
                }
                if (v is string s)
                {
                    e.Value = Convert.ToBase64String(Encoding.UTF8.GetBytes(s));
                    return e;
                }
                if (t.IsEnum || t.IsPrimitive || v is decimal)
                {
                    e.Value = Convert.ToString(t.IsEnum ? Convert.ChangeType(v, Enum.GetUnderlyingType(t)) : v, CultureInfo.InvariantCulture);
                    if (v is double d) e.Value = d.ToString("R", CultureInfo.InvariantCulture);
                    if (v is float fl) e.Value = fl.ToString("R", CultureInfo.InvariantCulture);
                    return e;
                }
                if (v is DateTime dt)
                {
                    e.Value = dt.ToBinary().ToString(CultureInfo.InvariantCulture);
                    return e;
                }
                _open.Add(v);
                if (v is IDictionary dict)
                {
                    foreach (DictionaryEntry entry in dict) e.Add(new XElement("entry", Value(entry.Key), Value(entry.Value)));
                }
                else if (v is IEnumerable items && (t.IsArray || t.Namespace == "System.Collections.Generic"))
                {
                    foreach (var item in items) e.Add(Value(item));
                }
                else
                {
                    _open.Remove(v);
                    var fields = Fields("v", v, t);
                    fields.SetAttributeValue("fields", 1);
                    return fields;
                }
                _open.Remove(v);
                return e;
            }
        }

        private class Reader
        {
            private readonly Database _db;
            public readonly Dictionary<long, DBObject> Objects = new Dictionary<long, DBObject>();

            public Reader(Database db) { _db = db; }

            public void Fill(object o, Type t, XElement e)
            {
                var byName = e.Elements("v").Where(v => v.Attribute("f") != null).ToDictionary(v => (string)v.Attribute("f"));
                foreach (var f in AllFields(t))
                {
                    if (!byName.TryGetValue(f.DeclaringType.Name + "." + f.Name, out var v)) continue;
                    f.SetValue(o, Value(v, f.GetValue(o)));
                }
            }

            /// <summary>The value the element holds; a collection is filled into existing when there is one (keeping its comparer).</summary>
            public object Value(XElement e, object existing)
            {
                if (e.Attribute("null") != null) return null;
                var t = TypeOf(e);
                if (t == typeof(ObjectId))
                {
                    var h = (long?)e.Attribute("h");
                    return h != null && Objects.TryGetValue(h.Value, out var target) ? new ObjectId(target) : ObjectId.Null;
                }
                if (e.Attribute("ref") != null) return Objects.TryGetValue((long)e.Attribute("ref"), out var r) ? r : null;
                if (t == typeof(string)) return Encoding.UTF8.GetString(Convert.FromBase64String(e.Value));
                if (t.IsEnum) return Enum.ToObject(t, Convert.ChangeType(e.Value, Enum.GetUnderlyingType(t), CultureInfo.InvariantCulture));
                if (t == typeof(IntPtr)) return new IntPtr(long.Parse(e.Value, CultureInfo.InvariantCulture));
                if (t.IsPrimitive || t == typeof(decimal)) return Convert.ChangeType(e.Value, t, CultureInfo.InvariantCulture);
                if (t == typeof(DateTime)) return DateTime.FromBinary(long.Parse(e.Value, CultureInfo.InvariantCulture));
                if (t.IsArray)
                {
                    var items = e.Elements("v").ToList();
                    var array = Array.CreateInstance(t.GetElementType(), items.Count);
                    for (var i = 0; i < items.Count; i++) array.SetValue(Value(items[i], null), i);
                    return array;
                }
                if (e.Attribute("fields") == null && t.Namespace == "System.Collections.Generic")
                {
                    var collection = existing != null && existing.GetType() == t ? existing : Activator.CreateInstance(t);
                    if (collection is IDictionary dict)
                    {
                        dict.Clear();
                        foreach (var entry in e.Elements("entry"))
                        {
                            var kv = entry.Elements("v").ToList();
                            dict[Value(kv[0], null)] = Value(kv[1], null);
                        }
                    }
                    else
                    {
                        t.GetMethod("Clear")?.Invoke(collection, null);
                        var add = t.GetMethod("Add") ?? t.GetMethod("Push") ?? t.GetMethod("Enqueue");
                        foreach (var item in e.Elements("v")) add.Invoke(collection, new[] { Value(item, null) });
                    }
                    return collection;
                }
                var o = existing != null && existing.GetType() == t && !t.IsValueType ? existing : FormatterServices.GetUninitializedObject(t);
                Fill(o, t, e);
                return o;
            }
        }

        private class ReferenceComparer : IEqualityComparer<object>
        {
            public new bool Equals(object x, object y) => ReferenceEquals(x, y);
            public int GetHashCode(object o) => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(o);
        }
    }
}
