using System;
using System.IO;
using System.Text;
using Brimeto.Host.Runner;
using Brimeto.Vce.Data.BlueBook;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Interfaces.Client;
using Xunit;
using Record = Brimeto.Vce.Data.BlueBook.Record;

namespace Import1.Tests
{
    // 062: the Blue Book exporter needs the FieldBook and Export licences; behind that check, its fixed-width records.
    public class BlueBookTests
    {
        [Fact]
        public void ExportOfVectorsStopsAtTheLicenceCheck()
        {
            using (var run = new PartRun(typeof(ExportBlueBook)))
            {
                var vector = run.Runner.Project.GetMemberContainer(MandatoryContainers.Root).Add<RTKVector>();
                vector.PointID = "2";
                vector.DeltaXGround = 12.5;
                string file = run.PathOf("vectors.dat");

                // The refusal comes before any file is written.
                Assert.Equal(HostRunner.NotLicensed, run.Runner.Export(file));
                Assert.False(File.Exists(file));
                Assert.Contains("not licensed: ExportBlueBook", run.Output.ToString());
            }
        }

        [Fact]
        public void ASelectionWithoutVectorsIsRefusedWithTheNothingToExportMessage()
        {
            using (var run = new PartRun(typeof(ExportBlueBook)))
            {
                // A point but no RTK vector, so there is nothing to write.
                run.AddPoint("1", 10, 20, 30);
                // FileWriter is called directly, which skips the licence check.
                var e = Assert.Throws<InvalidOperationException>(() =>
                    FileWriter.WriteFile(run.Runner.Project, new ExportInputData(run.Runner.Project.GetMemberContainer(MandatoryContainers.Root)), run.PathOf("none.dat")));
                Assert.Contains("GNSS vector", e.Message);
            }
        }

        [Fact]
        public void NumericFieldsHaveImpliedDecimalsAndKeepTheSignOfValuesBetweenMinusOneAndZero()
        {
            // The decimals are implied: 12.345 with 3 decimals becomes 12345, right-aligned in 8.
            Assert.Equal("   12345", new NumericField("N", 12.345, 8, 3).GetString());
            // -0.5 with 2 decimals becomes 50, written as -050 so the sign survives.
            Assert.Equal("  -050", new NumericField("N", -0.5, 6, 2).GetString());
            Assert.Equal("  -3250", new NumericField("N", -3.25, 7, 3).GetString());
            // A whole number still gets its implied decimals: 7 becomes 7000.
            Assert.Equal("   7000", new NumericField("N", 7, 7, 3).GetString());
            Assert.Equal("    6", new NumericField("PDOP Mask", 6, 5, 0).GetString());
            Assert.Equal("     ", new NumericField("N", double.NaN, 8, 3).GetString());
        }

        [Fact]
        public void ARecordIsItsTypeThenItsFieldsCutOrPaddedToWidthThenACarriageReturn()
        {
            var record = new Record { Type = 'P' };
            // Width 2 cuts the tool name to its first two characters, and width 6 pads "site" with
            // spaces.
            record.Fields.Add(new StringField("Tool Job Name", "Brimeto Vision", 2));
            record.Fields.Add(new StringField("Job Name", "site", 6));
            record.Fields.Add(new DateTimeField("Day", new DateTime(2019, 2, 3), DateTimeField.dateType.dayYear));

            var stream = new MemoryStream();
            using (var writer = new StreamWriter(stream, Encoding.ASCII))
                record.Write(writer);

            // The day field gives 3 February as day 31 + 3 = 34, then 9 for 2019. The record ends
            // in \r alone.
            Assert.Equal("PBrsite  34,9\r", Encoding.ASCII.GetString(stream.ToArray()));
        }
    }
}
