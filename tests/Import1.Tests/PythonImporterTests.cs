using System;
using System.IO;
using System.Linq;
using Brimeto.DiskIO;
using Brimeto.Host.Runner;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Data.PythonImporter;
using Xunit;

namespace Import1.Tests
{
    // 065: the Python importer runs the user's import scripts (IronPython) that turn a file into job XML,
    // which the host's job importer reads into the project.
    public class PythonImporterTests
    {
        // IronPython here has no standard library (text files need its codecs), so the script reads and writes through .NET.
        private const string Script = @"
import clr
from System.IO import File

def module():
    return ('.pts1', 'Points (name, east, north, elevation, code)', 'Comma separated points')

def CanImport(path):
    return File.ReadAllText(path).startswith('#points')

def ConvertToCyrarex(input_path, output_path, cyrarex):
    records = []
    lines = File.ReadAllLines(input_path)
    for number in range(1, len(lines)):
        line = lines[number]
        if line == 'fail':
            raise ValueError('cannot read line %d' % (number + 1))
        parts = line.split(',')
        if len(parts) != 5:
            cyrarex.AddUnrecognisedDataError(str(number + 1), line)
            continue
        records.append('<PointRecord><Name>%s</Name><Code>%s</Code><Grid><North>%s</North><East>%s</East><Elevation>%s</Elevation></Grid></PointRecord>' % (parts[0], parts[4], parts[2], parts[1], parts[3]))
    File.WriteAllText(output_path, '<JOBFile><FieldBook>' + ''.join(records) + '</FieldBook></JOBFile>')
";

        // The scripts are found once per process (the importer keeps what it found), so all tests share one setup.
        private static readonly string Root = SetUp();

        private static string SetUp()
        {
            string root = Path.Combine(Path.GetTempPath(), "import1-python-" + Guid.NewGuid().ToString("N"));
            string dll = Directory.CreateDirectory(Path.Combine(root, "app", "Dll", "Lib")).Parent.FullName;
            File.Copy(typeof(IronPython.Hosting.Python).Assembly.Location, Path.Combine(dll, "IronPython.dll"));
            File.WriteAllText(Path.Combine(dll, "Lib", "StateMachine.py"), "");
            string scripts = Path.Combine(root, "scripts");
            Directory.CreateDirectory(Path.Combine(scripts, "Direct", "Lib"));
            File.WriteAllText(Path.Combine(scripts, "points.py"), Script);
            SearchPath.ApplicationBasePath = Path.Combine(root, "app");
            SearchPath.PythonImportScriptFilePath = scripts;
            return root;
        }

        [Fact]
        public void ImportRunsTheScriptAndReadsItsPointsIntoTheProjectReportingAMalformedLine()
        {
            using (var run = new PartRun(typeof(ImportPython)))
            {
                string file = Path.Combine(Root, "site.pts1");
                File.WriteAllText(file, "#points\n1,1000.5,2000.25,10,TREE\nbroken line\n2,1010,2010,11,FENCE\n");

                Assert.Equal(HostRunner.Ok, run.Runner.Import(file));

                var points = PointCollection.ProvidePointCollection(run.Runner.Project).OfType<Point>().OrderBy(p => p.PointID).ToList();
                Assert.Equal(new[] { "1", "2" }, points.Select(p => p.PointID));
                Assert.Equal(1000.5, points[0].Position.X);
                Assert.Equal(2000.25, points[0].Position.Y);
                Assert.Equal(10, points[0].Position.Z);
                Assert.Equal("FENCE", points[1].FeatureCode);
                Assert.Contains("Info: Unrecognised data line:3 : broken line", run.Output.ToString());
                Assert.Contains("imported " + file + " with ImportPython", run.Output.ToString());
                Assert.False(File.Exists(Path.ChangeExtension(file, ".jxl")));
            }
        }

        [Fact]
        public void AFileTheScriptDoesNotRecogniseIsNotImported()
        {
            using (var run = new PartRun(typeof(ImportPython)))
            {
                string file = Path.Combine(Root, "other.pts1");
                File.WriteAllText(file, "name,east,north\n1,2,3\n");

                Assert.Equal(HostRunner.Failed, run.Runner.Import(file));
                Assert.Contains("no importer reads", run.Output.ToString());
            }
        }

        [Fact]
        public void AnErrorInTheScriptEndsTheImportWithTheScriptsMessage()
        {
            using (var run = new PartRun(typeof(ImportPython)))
            {
                string file = Path.Combine(Root, "failing.pts1");
                File.WriteAllText(file, "#points\n1,2,3,4,A\nfail\n");
                var importer = run.Runner.Importers.OfType<ImportPython>().Single();
                Assert.True(importer.CanImport(file, run.Runner.Project));

                var e = Assert.Throws<ApplicationException>(() => importer.Import(file, run.Runner.Project, new Brimeto.Vce.Data.Interfaces.ImportInformation(), null, out _));
                Assert.Equal("The import script could not convert the file: cannot read line 3", e.Message);
                Assert.Empty(PointCollection.ProvidePointCollection(run.Runner.Project));
            }
        }
    }
}
