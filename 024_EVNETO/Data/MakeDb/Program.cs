// Build-time tool of 024_EVNETO: MakeDb <database file> <schema .sql>... creates the database
// afresh and runs each schema file (statements separated by ';') in one transaction.
// MakeDb --resources <file.resources> <Name:Bitmap|Icon>... writes the images Properties/Resources.Designer.cs
// names (their pictures are not in the repo): plain blank 16x16 ones.
// MakeDb --drawing <file>... writes the program's template drawings (the page template, the frame) as empty
// drawings in the CAD stand-in's own file format (the DWG originals are not in the repo). A file named
// LineNumber_<angle>.dwg is a wire-number label: the attribute definitions the program reads and writes by tag (the
// number SENBAN shown, its style and wire-definition fields hidden), their text turned by the angle; CheckResultLeader.dwg
// is the consistency check's marker (a circle).
// MakeDb --symbol <file.dwg> <SymbolClass> <Key=value>...: a symbol drawing in that format, in the layout the program reads
// (the device attribute definitions, a frame, and its ELE_INFO/ELE_SYMBOL_DEF record: the class, then the keys with
// their values, whole numbers as integers), and its thumbnail .png.
using System;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Resources;

namespace EVNETO.MakeDb
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("Use: EVNETO.MakeDb <database> <schema.sql>...");
                return 2;
            }
            if (args[0] == "--resources") return Resources(args);
            if (args[0] == "--drawing") return Drawings(args);
            if (args[0] == "--symbol") return Symbol(args);
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(args[0])));
            if (File.Exists(args[0])) File.Delete(args[0]);
            SQLiteConnection.CreateFile(args[0]);
            using (var connection = new SQLiteConnection($"Data Source={args[0]};version=3;"))
            {
                connection.Open();
                using (var transaction = connection.BeginTransaction())
                {
                    for (int i = 1; i < args.Length; i++)
                    {
                        using (var command = connection.CreateCommand())
                        {
                            command.Transaction = transaction;
                            command.CommandText = File.ReadAllText(args[i]);
                            command.ExecuteNonQuery();
                        }
                    }
                    transaction.Commit();
                }
            }
            return 0;
        }

        private static int Resources(string[] args)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(args[1])));
            using (var writer = new ResourceWriter(args[1]))
            {
                for (int i = 2; i < args.Length; i++)
                {
                    var entry = args[i].Split(':');
                    var bitmap = new Bitmap(16, 16);
                    if (entry[1] == "Icon")
                    {
                        using (var stream = new MemoryStream())
                        {
                            WriteIcon(bitmap, stream);
                            stream.Position = 0;
                            writer.AddResource(entry[0], new Icon(stream));
                        }
                    }
                    else
                    {
                        writer.AddResource(entry[0], bitmap);
                    }
                }
            }
            return 0;
        }

        private static int Drawings(string[] args)
        {
            for (int i = 1; i < args.Length; i++)
            {
                using (var db = new Itjp.Ijcad.DatabaseServices.Database(true, true))
                {
                    var name = Path.GetFileNameWithoutExtension(args[i]);
                    if (name.StartsWith("LineNumber_")) WireNumberLabel(db, double.Parse(name.Substring("LineNumber_".Length)));
                    if (name == "CheckResultLeader") CheckResultMarker(db);
                    db.SaveAs(args[i], Itjp.Ijcad.DatabaseServices.DwgVersion.Current);
                }
            }
            return 0;
        }

        /// <summary>The consistency check's marker, placed centred on each symbol found: a circle round the origin.</summary>
        private static void CheckResultMarker(Itjp.Ijcad.DatabaseServices.Database db)
        {
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var space = (Itjp.Ijcad.DatabaseServices.BlockTableRecord)tr.GetObject(db.CurrentSpaceId, Itjp.Ijcad.DatabaseServices.OpenMode.ForWrite);
                var circle = new Itjp.Ijcad.DatabaseServices.Circle(Itjp.Ijcad.Geometry.Point3d.Origin, Itjp.Ijcad.Geometry.Vector3d.ZAxis, 10);
                space.AppendEntity(circle);
                tr.AddNewlyCreatedDBObject(circle, true);
                tr.Commit();
            }
        }

        /// <summary>
        /// The tags WireNoSymbol and WireNoCloneSymbol write and read back (WireNoBaseSymbol's SetAttribute and
        /// GetAttribute), at the origin, turned by angle degrees; only the number is shown.
        /// </summary>
        private static void WireNumberLabel(Itjp.Ijcad.DatabaseServices.Database db, double angle)
        {
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var space = (Itjp.Ijcad.DatabaseServices.BlockTableRecord)tr.GetObject(db.CurrentSpaceId, Itjp.Ijcad.DatabaseServices.OpenMode.ForWrite);
                foreach (var tag in new[] { "SENBAN", "PREFIX", "NUMBER", "SUFFIX", "COUNTUP", "DIGITS", "WIRECOLOR", "WIRECOLORNAME",
                    "ROTATE", "POSITION", "DEPLOYMENT", "OFFSET", "ANGLEV", "KAKUTEI",
                    "WIREDEFNAME", "WIREDEFCOLOR", "WIREDEFKIND", "WIREDEFWIDTH", "WIREDEFDESC" })
                {
                    var att = new Itjp.Ijcad.DatabaseServices.AttributeDefinition(Itjp.Ijcad.Geometry.Point3d.Origin, "", tag, tag, db.Textstyle)
                    {
                        Height = 2.5,
                        Rotation = angle * Math.PI / 180,
                        Invisible = tag != "SENBAN",
                    };
                    space.AppendEntity(att);
                    tr.AddNewlyCreatedDBObject(att, true);
                }
                tr.Commit();
            }
        }

        /// <summary>
        /// A 10x10 square with the attributes the program gives devices (TAG shown, the others hidden), and the symbol
        /// record: the class name, then key and value pairs (PageSymbolXDataIO's keys), under the file version.
        /// </summary>
        private static int Symbol(string[] args)
        {
            using (var db = new Itjp.Ijcad.DatabaseServices.Database(true, true))
            {
                using (var tr = db.TransactionManager.StartTransaction())
                {
                    var space = (Itjp.Ijcad.DatabaseServices.BlockTableRecord)tr.GetObject(db.CurrentSpaceId, Itjp.Ijcad.DatabaseServices.OpenMode.ForWrite);
                    var frame = new Itjp.Ijcad.DatabaseServices.Polyline();
                    frame.AddVertexAt(0, new Itjp.Ijcad.Geometry.Point2d(-5, -5), 0, 0, 0);
                    frame.AddVertexAt(1, new Itjp.Ijcad.Geometry.Point2d(5, -5), 0, 0, 0);
                    frame.AddVertexAt(2, new Itjp.Ijcad.Geometry.Point2d(5, 5), 0, 0, 0);
                    frame.AddVertexAt(3, new Itjp.Ijcad.Geometry.Point2d(-5, 5), 0, 0, 0);
                    frame.Closed = true;
                    space.AppendEntity(frame);
                    tr.AddNewlyCreatedDBObject(frame, true);
                    double y = 7.5;
                    foreach (var tag in new[] { "TAG", "LOCATION", "MAKER", "CATALOGNO" })
                    {
                        var att = new Itjp.Ijcad.DatabaseServices.AttributeDefinition(new Itjp.Ijcad.Geometry.Point3d(0, y, 0), "", tag, tag, db.Textstyle)
                        {
                            Height = 2.5,
                            Invisible = tag != "TAG",
                        };
                        y += 2.5;
                        space.AppendEntity(att);
                        tr.AddNewlyCreatedDBObject(att, true);
                    }
                    var nod = (Itjp.Ijcad.DatabaseServices.DBDictionary)tr.GetObject(db.NamedObjectsDictionaryId, Itjp.Ijcad.DatabaseServices.OpenMode.ForWrite);
                    void Record(string dictionary, string name, Itjp.Ijcad.DatabaseServices.ResultBuffer data)
                    {
                        var dict = new Itjp.Ijcad.DatabaseServices.DBDictionary();
                        nod.SetAt(dictionary, dict);
                        tr.AddNewlyCreatedDBObject(dict, true);
                        var record = new Itjp.Ijcad.DatabaseServices.Xrecord { Data = data };
                        dict.SetAt(name, record);
                        tr.AddNewlyCreatedDBObject(record, true);
                    }
                    Record("ELE_FILE_INFO", "VERSION", new Itjp.Ijcad.DatabaseServices.ResultBuffer(
                        new Itjp.Ijcad.DatabaseServices.TypedValue((int)Itjp.Ijcad.DatabaseServices.DxfCode.ExtendedDataAsciiString, "2015071701")));
                    var symbol = new Itjp.Ijcad.DatabaseServices.ResultBuffer(
                        new Itjp.Ijcad.DatabaseServices.TypedValue((int)Itjp.Ijcad.DatabaseServices.DxfCode.ExtendedDataRegAppName, args[2]));
                    for (int i = 3; i < args.Length; i++)
                    {
                        var pair = args[i].Split(new[] { '=' }, 2);
                        symbol.Add(new Itjp.Ijcad.DatabaseServices.TypedValue((int)Itjp.Ijcad.DatabaseServices.DxfCode.ExtendedDataAsciiString, pair[0]));
                        symbol.Add(int.TryParse(pair[1], out var number)
                            ? new Itjp.Ijcad.DatabaseServices.TypedValue((int)Itjp.Ijcad.DatabaseServices.DxfCode.ExtendedDataInteger32, number)
                            : new Itjp.Ijcad.DatabaseServices.TypedValue((int)Itjp.Ijcad.DatabaseServices.DxfCode.ExtendedDataAsciiString, pair[1]));
                    }
                    Record("ELE_INFO", "ELE_SYMBOL_DEF", symbol);
                    tr.Commit();
                }
                db.SaveAs(args[1], Itjp.Ijcad.DatabaseServices.DwgVersion.Current);
            }
            using (var thumbnail = new Bitmap(64, 48))
                thumbnail.Save(Path.ChangeExtension(args[1], ".png"), System.Drawing.Imaging.ImageFormat.Png);
            return 0;
        }

        /// <summary>An .ico holding one blank (transparent) 32-bit image of the bitmap's size.</summary>
        private static void WriteIcon(Bitmap bitmap, Stream stream)
        {
            int width = bitmap.Width, height = bitmap.Height;
            int xor = width * height * 4, and = ((width + 31) / 32) * 4 * height;
            var w = new BinaryWriter(stream);
            w.Write((short)0); w.Write((short)1); w.Write((short)1);
            w.Write((byte)width); w.Write((byte)height); w.Write((byte)0); w.Write((byte)0);
            w.Write((short)1); w.Write((short)32); w.Write(40 + xor + and); w.Write(6 + 16);
            w.Write(40); w.Write(width); w.Write(height * 2); w.Write((short)1); w.Write((short)32);
            w.Write(0); w.Write(xor + and); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
            w.Write(new byte[xor]);
            var mask = new byte[and];
            for (int i = 0; i < and; i++) mask[i] = 0xFF;
            w.Write(mask);
            w.Flush();
        }
    }
}
