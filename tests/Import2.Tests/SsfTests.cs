using System;
using System.IO;
using System.Linq;
using System.Text;
using Brimeto.Host.Runner;
using Brimeto.Sdk.Interfaces;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Data.Import;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.SSF;
using Xunit;

namespace Import2.Tests
{
    // 080: an SSF file written as its record reader parses it (a header, a data dictionary with one point feature
    // "TREE" and its numeric attribute "HGHT", then one logged feature with two positions and a height). The importer
    // is licensed, so the runner stops at the licence check; the test calls the registered importer behind it.
    public class SsfTests
    {
        /// <summary>
        /// Each record is a ushort type code, a ushort length that counts the data plus two, the
        /// data, then a ushort zero. Three data bytes give a length of 5.
        /// </summary>
        private static void Record(BinaryWriter file, ushort code, byte[] data)
        {
            file.Write(code);
            file.Write((ushort)(data.Length + 2));
            file.Write(data);
            file.Write((ushort)0);
        }

        /// <summary>
        /// Flush before ToArray so every byte written is in the buffer.
        /// </summary>
        private static byte[] Data(Action<BinaryWriter> write)
        {
            using (var memory = new MemoryStream())
            using (var writer = new BinaryWriter(memory))
            {
                write(writer);
                writer.Flush();
                return memory.ToArray();
            }
        }

        /// <summary>
        /// Pads with NULs to length. Longer text is not cut, so it would shift every later field.
        /// </summary>
        private static byte[] Text(string text, int length) => Encoding.ASCII.GetBytes(text.PadRight(length, '\0'));

        /// <summary>
        /// Entry layout: code at 0-3, name 4-21, 42 zero bytes at 22-63, useFor at 64, a flag byte
        /// at 65, owner code 66-69, then four zero bytes. Tests patch offsets 4, 38 and 65 of this
        /// array, so the layout must stay fixed.
        /// </summary>
        private static byte[] Entry(string code, string name, byte useFor, string owner) => Data(w =>
        {
            w.Write(Text(code, 4)); w.Write(Text(name, 18)); w.Write(new byte[42]); w.Write(useFor); w.Write((byte)0);
            w.Write(Text(owner, 4)); w.Write((byte)0); w.Write((byte)0); w.Write((ushort)0);
        });

        /// <summary>An SSF file; with <paramref name="strayEnd"/> the dictionary holds an end of feature that no feature began.</summary>
        internal static void WriteSsf(string path, bool strayEnd)
        {
            using (var file = new BinaryWriter(File.Create(path)))
            {
                Record(file, 255, Data(w =>
                {
                    w.Write((short)1); w.Write((short)0); w.Write(Text("test", 21)); w.Write(1000); w.Write(2000);
                    w.Write((ushort)0); w.Write((short)2400); w.Write(1000.0); w.Write(0.5); w.Write(0.2); w.Write(100.0);
                    w.Write(0); w.Write(0); w.Write(0u); w.Write((byte)0); w.Write((byte)2); w.Write(0); w.Write(0); w.Write(new byte[16]);
                }));
                Record(file, 51, new byte[58]);
                // TREE is entered as the point feature. HGHT is tied to it through its owner code.
                Record(file, 52, Entry("TREE", "Tree", 32 | 1, ""));
                Record(file, 52, Entry("HGHT", "Height", 64, "TREE"));
                Record(file, 54, Data(w =>
                {
                    w.Write((ushort)0); w.Write((byte)1); w.Write((byte)1); w.Write((ushort)1);
                    w.Write(100.0); w.Write(0.0); w.Write(0.0); w.Write((ushort)2); w.Write((ushort)0); w.Write((ushort)8);
                }));
                // The stray end, when written, is record 6 counting from 1, the index the second
                // test expects in the message.
                if (strayEnd)
                    Record(file, 49, new byte[0]);
                Record(file, 53, new byte[0]);
                Record(file, 48, Data(w =>
                {
                    w.Write((ushort)0); w.Write((byte)4); w.Write((byte)0); w.Write(0f); w.Write((byte)0); w.Write((byte)0); w.Write((byte)0); w.Write((byte)0);
                }));
                Record(file, 50, Data(w => { w.Write(Text("TREE", 4)); w.Write(0f); w.Write((byte)0); w.Write((byte)0); }));
                // The two positions differ only in the first value, 0.001 and 0.003. Their mean,
                // 0.002, is what the import adds to the header's 0.5.
                foreach (var deltaLatitude in new[] { 0.001f, 0.003f })
                    Record(file, 29, Data(w => { w.Write(deltaLatitude); w.Write(0.002f); w.Write(1.5f); w.Write(deltaLatitude * 1000); w.Write((ushort)2); }));
                // The value 12.5 for HGHT comes back under the dictionary name "Height", not the
                // code.
                Record(file, 251, Data(w => { w.Write(Text("HGHT", 4)); w.Write(0f); w.Write((byte)8); w.Write((byte)0); w.Write(12.5); }));
                Record(file, 49, new byte[0]);
            }
        }

        [Fact]
        public void ImportMakesThePointOfTheLoggedFeatureAtTheMeanPositionWithItsAttribute()
        {
            using (var run = new PartRun(typeof(Importer)))
            {
                var file = Path.Combine(run.Folder, "trees.ssf");
                WriteSsf(file, false);
                Assert.Equal(HostRunner.NotLicensed, run.Runner.Import(file));

                var importer = run.Runner.Importers.OfType<Importer>().Single();
                var information = new ImportInformation();
                importer.Import(file, run.Runner.Project, information, null, out bool recompute);

                var point = PointCollection.ProvidePointCollection(run.Runner.Project).OfType<Point>().Single();
                Assert.Equal("1", point.PointID);
                Assert.Equal("TREE", point.FeatureCode);
                var coordinate = point.Coordinates.Single();
                // 0.502 = 0.5 + 0.002, 0.202 = 0.2 + 0.002, and 101.5 = 100 + 1.5: the header
                // values plus the mean of the logged positions.
                Assert.Equal(0.502, coordinate.First, 6);
                Assert.Equal(0.202, coordinate.Second, 6);
                Assert.Equal(101.5, coordinate.Third, 6);
                var height = (IAttributeBase)point.HostedFeature.Attributes["Height"];
                Assert.Equal(12.5, height.Value);
                Assert.Empty(information.Messages);
            }
        }

        [Fact]
        public void AnEndOfFeatureThatNoFeatureBeganStopsTheImportAtThatRecord()
        {
            using (var run = new PartRun(typeof(Importer)))
            {
                var file = Path.Combine(run.Folder, "stray.ssf");
                WriteSsf(file, true);
                var importer = run.Runner.Importers.OfType<Importer>().Single();

                var error = Assert.Throws<ImportException>(() => importer.Import(file, run.Runner.Project, new ImportInformation(), null, out _));

                // Counting from 1: the header, 51, two 52s, 54, then the stray 49 as number 6.
                Assert.Equal("Error reading SSF file 6", error.Message);
                Assert.Empty(PointCollection.ProvidePointCollection(run.Runner.Project).OfType<Point>());
            }
        }

        [Fact]
        public void TheDictionaryReadsAliasesAndLongMenuNamesSkipsUserRecordsAndStopsAtItsEnd()
        {
            var file = Path.GetTempFileName();
            try
            {
                using (var writer = new BinaryWriter(File.Create(file)))
                {
                    var feature = Entry("POLE", "Pole", 32 | 2, "");
                    // With byte 65 set to 1, the reader takes the alias from the 26 bytes at
                    // 38-63, inside the zero field.
                    feature[65] = 1;
                    Array.Copy(Text("Power pole", 26), 0, feature, 38, 26);
                    Record(writer, 52, feature);
                    Record(writer, 52, Entry("KIND", "Kind", 64, "POLE"));
                    // A record with the high bit set is skipped. The plain 200 after the
                    // dictionary end at 53 is never reached, so here it raises no error, unlike in
                    // the last test.
                    Record(writer, 0x8000 | 200, new byte[3]);
                    var value = Entry("WOOD", "", 128, "KIND");
                    value[65] = 1;
                    // The 40-byte text from offset 4 runs past the 18-byte name into the zero
                    // field. With byte 65 set it is read as the menu item's full name, and no
                    // alias is kept.
                    Array.Copy(Text("Wooden pole with a transformer", 40), 0, value, 4, 40);
                    Record(writer, 52, value);
                    Record(writer, 53, new byte[0]);
                    Record(writer, 200, new byte[0]);
                }

                using (var reader = new SsfFeatureDefinitionReader(file))
                {
                    var item = reader.ReadDataDictionary(null).Single();

                    Assert.Equal("Power pole", item.DictionaryItem.Alias);
                    Assert.Equal(SsfGeometryType.Line, item.DictionaryItem.GeometryType);
                    var menu = item.AttributeItems.Single().MenuItems.Single().DictionaryItem;
                    Assert.Equal("Wooden pole with a transformer", menu.Name);
                    Assert.False(menu.HasAlias);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ARecordOfAnUnknownTypeStopsTheReadingAtItsIndex()
        {
            var file = Path.GetTempFileName();
            try
            {
                using (var writer = new BinaryWriter(File.Create(file)))
                {
                    Record(writer, 51, new byte[58]);
                    Record(writer, 200, new byte[0]);
                }

                using (var reader = new SsfFeatureDefinitionReader(file))
                {
                    var error = Assert.Throws<ImportException>(() => reader.ReadDataDictionary(null));

                    // Record 200 is the second record. The reader reports that index, and the
                    // inner exception names the type.
                    Assert.Equal("Error reading SSF file 2", error.Message);
                    Assert.Contains("200", error.InnerException.Message);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
