using System;
using System.Linq;
using Brimeto.Vce.Data.Import;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.KOF;
using Brimeto.Vce.Drillhole;
using Brimeto.Vce.Interfaces.Client;
using Xunit;
using PlannedHole = Brimeto.Vce.Data.Drillhole;

namespace Import2.Tests
{
    // 115: an IREDES drill plan (holes from their collar to their toe, E/H/Z) imported by the IREDES importer. The importer is
    // licensed (not licensed here), so its import is called on the importer the runner registered.
    public class IredesTests
    {
        private static string Plan(string diameter) =>
            "<?xml version=\"1.0\"?>\n" +
            "<Drillholes>\n" +
            "  <Section>Face 12</Section>\n" +
            "  <DrillholePlanRules>\n" +
            "    <DrillHole><OCR>H1</OCR><Name>Hole 1</Name>" +
            "<FHPoint><E>10</E><H>20</H><Z>100</Z></FHPoint><FTPoint><E>10</E><H>23</H><Z>96</Z></FTPoint>" +
            "<HoleType>blast</HoleType><HoleDiameter>" + diameter + "</HoleDiameter></DrillHole>\n" +
            "  </DrillholePlanRules>\n" +
            "</Drillholes>\n";

        [Fact]
        public void ADrillPlanBecomesAPlanNamedAfterItsSectionWithItsHoles()
        {
            using (var run = new PartRun(typeof(IredesImporter)))
            {
                var file = run.Write("face12.xml", Plan("45"));
                var importer = run.Runner.Importers.OfType<IredesImporter>().Single();
                Assert.False(importer.IsLicenseValid());

                importer.Import(file, run.Runner.Project, new ImportInformation(), null, out _);

                var plan = run.Runner.Project.GetMemberContainer(MandatoryContainers.WorldView).OfType<DrillholePlanGeneral>().Single();
                Assert.Equal("Face 12", plan.Name);
                Assert.Equal(0.045, plan.Settings.BlastDiameter, 12);
                Assert.False(plan.Settings.SubDrillIncPercentage);
                Assert.Equal(SurfaceRebuildMethod.Method_AllDrillholes, plan.RebuildMethod);
                var hole = plan.OfType<PlannedHole>().Single();
                Assert.Equal(("H1", "Hole 1", DrillholeType.Type_HardRock), (hole.ID, hole.Name, hole.Type));
                // Collar (H 20, E 10, Z 100) to toe (H 23, E 10, Z 96): 5 long, 3 across and 4 down.
                Assert.Equal(5.0, hole.Length, 12);
                Assert.Equal(Math.Acos(0.8), hole.Inclination, 12);
                Assert.Equal(0.0, hole.Bearing, 12);
            }
        }

        [Fact]
        public void ADiameterThatIsNotANumberEndsTheImportWithAnImportError()
        {
            using (var run = new PartRun(typeof(IredesImporter)))
            {
                var file = run.Write("face12.xml", Plan("4x5"));
                var importer = run.Runner.Importers.OfType<IredesImporter>().Single();

                Assert.Throws<ImportException>(() => importer.Import(file, run.Runner.Project, new ImportInformation(), null, out _));
            }
        }
    }
}
