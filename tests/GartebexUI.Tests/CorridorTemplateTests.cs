/*
 * These tests reach the corridor template panel's private template building through reflection. A
 * host runner supplies the project and its level container, and Panel gives an uninitialised panel
 * only the fields that building reads. SectionPoints makes a crown and a lane, which
 * CreateInstructions turns into instructions on the template at station 50. The same corridor then
 * feeds CoordinateCtrl.InputRule, whose proposed input is checked for a later station, and
 * HasInvalidSideSlope is checked on the point list in two orders.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brimeto.Host.Runner;
using Brimeto.Vce.Corridor;
using Brimeto.Vce.Geometry;
using GARTEBEX.UI.Commands;
using GARTEBEX.UI.Commands.Controls;
using Xunit;
using InstructionData = GARTEBEX.UI.Commands.Controls.CoordinateCtrl.InstructionData;
using InstructionInfo = Brimeto.Vce.Corridor.TemplateBase.InstructionInfo;

namespace GartebexUI.Tests
{
    /// <summary>084's corridor template from CAD sheets: the command through the host runner; behind the licence the panel's template
    /// making from the points picked on a cross-section sheet (centre (0, 100) at elevation 100; a crown 0.2 above it; a lane 3.5 m
    /// across falling to 100.13, 2 %), and the input rule the control takes from that template for the next section.</summary>
    public class CorridorTemplateTests
    {
        [Fact]
        public void TheCommandStopsAtTheLicence()
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(CommandBaseJapan).Assembly.Location);
            // The command is looked up under its class name, so nameof keeps the key in step with
            // the class.
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand(nameof(CreateCorridorTemplatefromCADSheetsCmd), new object[0]));
        }

        [Fact]
        public void BehindTheLicenceThePanelsPointControlsStopAtTheHiddenResources()
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(CommandBaseJapan).Assembly.Location);
            // The constructor runs to its end; only the load goes further.
            var panel = new CreateCorridorTemplatefromCADSheetsCmdUI(new CreateCorridorTemplatefromCADSheetsCmd());
            // OnLoad is not public, so it is found with non-public instance binding flags.
            var load = typeof(CreateCorridorTemplatefromCADSheetsCmdUI).GetMethod("OnLoad", BindingFlags.NonPublic | BindingFlags.Instance);
            // Reflection wraps whatever the load throws in a TargetInvocationException, so the
            // real cause is checked on InnerException.
            var e = Assert.Throws<TargetInvocationException>(() => load.Invoke(panel, new object[] { EventArgs.Empty }));
            Assert.IsType<System.Resources.MissingManifestResourceException>(e.InnerException);
        }

        // Behind the licence the panel stops at the part's hidden resources (its coordinate controls' images, its texts): the template
        // making is reached on a panel whose constructor has not run, given the fields it reads (the corridor, the level picked).
        private static (CreateCorridorTemplatefromCADSheetsCmdUI panel, Corridor corridor, Level level, Brimeto.Vce.Units.VerticalAngle units) Panel()
        {
            var runner = new HostRunner(new StringWriter());
            runner.Start(typeof(CommandBaseJapan).Assembly.Location);
            var project = runner.Project.VceCoreProject;
            // The level is added to the project so that the level combo can select it by serial
            // and the lane instruction can carry it.
            var level = LevelContainer.ProvideLevelContainer(project).Add<Level>();
            // The alignment serial 12 is the node that the first instruction is asserted to hang
            // from, through template.GetNode(12).
            var corridor = new Corridor(90) { HorizontalAlignmentSerialNumber = 12 };

            var panel = (CreateCorridorTemplatefromCADSheetsCmdUI)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(CreateCorridorTemplatefromCADSheetsCmdUI));
            // The combo type is a private nested type, and passing true allows its non-public
            // constructor.
            var combo = Activator.CreateInstance(typeof(CreateCorridorTemplatefromCADSheetsCmdUI).GetNestedType("TemplateLevelComboLocal", BindingFlags.NonPublic), true);
            combo.GetType().GetMethod("SetItem").Invoke(combo, new object[] { project });
            combo.GetType().GetMethod("SelectByLevelSerial").Invoke(combo, new object[] { level.SerialNumber });
            SetField(panel, "mTemplateLevelCombo", combo);
            SetField(panel, "mActiveCorridor", corridor);
            SetField(panel, "createEnable", new CheckBox());
            // The template at station 50 is the one the first test later finds by its
            // StationDistance.
            SetField(panel, "mTemplate", corridor.AddTemplate("", 50));
            return (panel, corridor, level, (Brimeto.Vce.Units.VerticalAngle)project.Units.VerticalAngle);
        }

        private static void SetField(object panel, string name, object value) => panel.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(panel, value);

        /// <summary>
        /// Exceptions thrown inside the called method come back wrapped in
        /// TargetInvocationException.
        /// </summary>
        private static T Call<T>(object panel, string name, params object[] arguments) => (T)panel.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, arguments);

        private static List<InstructionData> SectionPoints(Brimeto.Vce.Units.VerticalAngle units)
        {
            var code = new Code(7);
            // The crown is picked at height 100.2 over the centre (0, 100) at elevation 100, so it
            // becomes offset 0 and delta elevation 0.2.
            var crown = new InstructionData(code, new Point3D(0, 100.2, 0), new Point3D(0, 100, 0), 100, units, Side.Right) { InstructionType = (InstructionInfo)typeof(OffsetElevationInstruction) };
            // The lane is taken from the crown: 100.2 falls to 100.13 over 3.5 m, a 0.07 drop,
            // which is -2 %. IsPercent asks for percent display.
            var lane = new InstructionData(code, new Point3D(3.5, 100.13, 0), crown.Point, crown.Elevation, units, Side.Right) { InstructionType = (InstructionInfo)typeof(OffsetSlopeInstruction), IsPercent = true };
            return new List<InstructionData> { crown, lane };
        }

        [Fact]
        public void ATemplateIsMadeFromTheSectionsPointsAndGivesTheNextSectionsInputRule()
        {
            var (panel, corridor, level, units) = Panel();
            Call<IVirtualTemplateNode>(panel, "CreateInstructions", SectionPoints(units), null);

            TemplateBase template = corridor.Single(t => t.StationDistance == 50);
            var crown = Assert.IsType<OffsetElevationInstruction>(template.First());
            Assert.Equal(7u, crown.Code);
            // Only the first instruction hangs from the alignment node and carries no level; the
            // lane follows the previous node on the picked level.
            Assert.Same(template.GetNode(12), crown.ReferenceNode);
            Assert.Empty(crown.Levels);
            Assert.Equal(0.0, ((NumericOffset)crown.Offset).Offset, 6);
            Assert.Equal(0.2, ((NumericDeltaElevation)crown.Elevation).DeltaElevation, 6);

            var lane = Assert.IsType<OffsetSlopeInstruction>(template.Last());
            Assert.Same(PreviousNode.Instance, lane.ReferenceNode);
            Assert.Equal(new[] { level.SerialNumber }, lane.Levels);
            Assert.Equal(3.5, ((NumericOffset)lane.Offset).Offset, 6);
            var slope = (NumericSlope)lane.Slope;
            Assert.Equal(NumericSlopeType.Percent, slope.DisplayType);
            // Here tan(atan(-0.02)) × 100 gives -2.
            Assert.Equal(-2.0, Math.Tan(slope.Slope * Math.PI / 180) * 100, 6);   // the data's slope, an angle in degrees
            Assert.True(CreateCorridorTemplatefromCADSheetsCmdUI.IsContainLevel(template, level.SerialNumber));

            // A section further on takes the template at station 50: its centre point as an offset and height, then a lane in percent.
            var rule = new CoordinateCtrl.InputRule(corridor, 60, level.SerialNumber, Side.Right);
            // Two instructions at station 50 give two settings, so Setting(2) is null.
            Assert.True(rule.IsCenterFind);
            Assert.Equal(typeof(OffsetElevationInstruction), rule.Setting(0).m_InstructionType);
            Assert.True(rule.Setting(0).m_IsDelta);
            Assert.Equal(typeof(OffsetSlopeInstruction), rule.Setting(1).m_InstructionType);
            Assert.True(rule.Setting(1).m_IsPercent);
            Assert.Null(rule.Setting(2));
            // Left of the centre line the template holds nothing on that level.
            Assert.Null(new CoordinateCtrl.InputRule(corridor, 60, level.SerialNumber, Side.Left).Setting(0));
        }

        [Fact]
        public void ASideSlopeAnywhereButAtTheEndIsFlagged()
        {
            var (panel, _, _, units) = Panel();
            var points = SectionPoints(units);
            // With the crown and the lane there is no side slope at all, so nothing is flagged.
            Assert.False(Call<bool>(panel, "HasInvalidSideSlope", points));

            var slope = new InstructionData(new Code(8), new Point3D(8, 98, 0), points[1].Point, points[1].Elevation, units, Side.Right) { InstructionType = (InstructionInfo)typeof(SideSlopeInstruction) };
            points.Add(slope);
            // Here the side slope is the last point, which is allowed.
            Assert.False(Call<bool>(panel, "HasInvalidSideSlope", points));
            // Reversing puts the side slope first, ahead of the lane and crown, so it is flagged.
            points.Reverse();
            Assert.True(Call<bool>(panel, "HasInvalidSideSlope", points));
        }
    }
}
