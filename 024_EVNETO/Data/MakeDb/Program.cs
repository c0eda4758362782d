// Build-time tool of 024_EVNETO: MakeDb <database file> <schema .sql>... creates the database
// afresh and runs each schema file (statements separated by ';') in one transaction.
// MakeDb --resources <file.resources> <Name:Bitmap|Icon>... writes the images Properties/Resources.Designer.cs
// names (their pictures are not in the repo): plain blank 16x16 ones.
// MakeDb --drawing <file>... writes the program's template drawings (the page template, the frame) as empty
// drawings in the CAD stand-in's own file format (the DWG originals are not in the repo).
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
                    db.SaveAs(args[i], Itjp.Ijcad.DatabaseServices.DwgVersion.Current);
            }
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
