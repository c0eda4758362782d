using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Data.TDE;
using Brimeto.Vce.Data.TGO;
using Xunit;

namespace Import2.Tests
{
    // 121: a TGO project folder converted into the host project. The converter reads the coordinate system file and the
    // job notes, writes the General records into a new raw data block, then opens the project database through an ODBC
    // data source, which is not here (Mono: "OleDb is not implemented"): the conversion stops there. The record sections
    // format database rows into records.
    public class TgoTests
    {
        private static string TgoProject(PartRun run, bool withCoordinateSystem)
        {
            var folder = Path.Combine(run.Folder, "Job7");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "database.dta"), string.Empty);
            if (withCoordinateSystem)
                File.WriteAllText(Path.Combine(folder, "database.csd"), "\nUTM 33 North\n");
            File.WriteAllText(Path.Combine(folder, "jobnotes.txt"),
                "Description: Bridge control\nField Operator Name: Ann\nOffice User Name: Bob\nno key here\n");
            return folder;
        }

        [Fact]
        public void ConvertTakesTheCoordinateSystemNotesAndGeneralRecordsThenStopsAtTheDatabase()
        {
            using (var run = new PartRun(typeof(ProjectConvertor)))
            {
                var folder = TgoProject(run, true);
                var project = run.Runner.Project;

                Assert.ThrowsAny<Exception>(() => new ProjectConvertor().Convert(folder, project));

                Assert.Equal("UTM 33 North", CSDContainer.ProvideCSDContainer(project).CSD.CoordinateSystem);
                Assert.Equal("Bridge control", project.Description);
                Assert.Equal("Ann", project.UserInfo.FieldOperatorName);
                Assert.Equal("Bob", project.UserInfo.OfficeUserName);
                var block = RawDataContainer.ProvideRawDataContainer(project).OfType<RawDataBlock>().Single();
                Assert.Equal("Job7", block.ProjectName);
                Assert.Equal(Path.Combine(folder, "database.dta"), block.FileProperties.FullName);
                var records = FileReader.RecordsOf(block).Records;
                Assert.Equal(new[] { "JN:", "FI:Job7", "VE:", "MD:", "UI:", "OP:1", "ST:", "OP:", "OP:?" }, records.Select(r => r.Text));
                Assert.All(records, r => Assert.Equal("GS", r.Section));
            }
        }

        [Fact]
        public void AProjectWithoutItsCoordinateSystemFileIsRefused()
        {
            using (var run = new PartRun(typeof(ProjectConvertor)))
            {
                var folder = TgoProject(run, false);
                var convertor = new ProjectConvertor();

                Assert.False(convertor.Convert(folder, run.Runner.Project));

                var errors = Assert.Single(convertor.ErrorCollection);
                Assert.Equal(folder, errors.ProjectName);
                Assert.Equal("Error: Cannot find the definition of " + folder + ".csd:  at DP: ", Assert.Single(errors.Errors));
                Assert.Empty(RawDataContainer.ProvideRawDataContainer(run.Runner.Project).OfType<RawDataBlock>());
            }
        }

        private static string Format(string section, object[] row)
        {
            var type = typeof(ProjectConvertor).Assembly.GetType("Brimeto.Vce.Data.TGO.RecordSections." + section, true);
            var instance = Activator.CreateInstance(type, BindingFlags.Public | BindingFlags.Instance, null,
                new object[] { null, null, null }, null);
            var formate = type.GetMethod("Formate", BindingFlags.NonPublic | BindingFlags.Instance);
            return (string)formate.Invoke(instance, new object[] { row });
        }

        [Fact]
        public void RecordSectionsFormatDatabaseRowsWithHemispheresAndMissingValues()
        {
            // Keyed-in latitude/longitude: a negative latitude is south, a negative longitude west; an empty field is "NUL".
            var ll = Format("KeyedInCoordinatesLL", new object[] { 1, "P1", 0, 0, -33.5, 12.25, 0, -70.125, 0.01, 0.02, "", "A", "B", "C" });
            Assert.Equal("LLP1,33.5S,70.125W,12.25,0.02,0.01,NUL,A,B,C", ll);

            // A GPS vector: start, forward, deltas and their variances, PDOP, ratio and method fields, end.
            var row = Enumerable.Range(0, 28).Select(i => (object)(i * 1.5)).ToArray();
            row[1] = "BASE"; row[4] = "ROVER"; row[27] = "END";
            var gp = Format("GPS", row).Split(',');
            Assert.Equal("GP:BASE", gp[0]);
            Assert.Equal("ROVER", gp[1]);
            Assert.Equal("10.5", gp[2]);
            Assert.Equal("7.5", gp[3]);
            Assert.Equal("0", gp[18]);   // HDOP
            Assert.Equal("0", gp[20]);   // vertical ratio
            Assert.Equal("END", gp.Last());
            Assert.Equal(26, gp.Length);
        }
    }
}
