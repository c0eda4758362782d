using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Brimeto.Host.Runner;
using Brimeto.Vce.UI.Controls;
using Takeoff.UI;
using Xunit;

namespace Takeoff.Tests
{
    /// <summary>027's cross-section drawing command on the host runner's project.</summary>
    [Collection("Host runner")]
    public class CreateXSectionCadDrawingsTests
    {
        private readonly HostRunner runner = new HostRunner(new StringWriter());

        /// <summary>The reports' graph command the panel puts on its toolbar (its caption and image).</summary>
        private class HostCommand : Brimeto.Vce.UI.BaseCommands.CommandBase
        {
            public override string Key => "Takeoff.Reports.XS_Graph";
            public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall => new Brimeto.Sdk.UserInterfaces.RasterBitmap(new System.Drawing.Bitmap(16, 16));
        }

        public CreateXSectionCadDrawingsTests()
        {
            runner.Start(typeof(CreateXSectionCadDrawings).Assembly.Location);
            Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CommandProcessor.Register(new HostCommand().Key, () => new HostCommand());
        }

        private static T Field<T>(Control panel, string name)
            => (T)panel.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel);

        // The command's key is its class name.
        [Fact]
        public void TheRunnerStopsCrossSectionDrawingsAtItsLicence()
        {
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand("CreateXSectionCadDrawings", new object[0]));
        }

        // Run by its static entry, the command is looked up by its key and stops at its licence.
        [Fact]
        public void TheStaticEntryFindsTheCommandByItsKey()
        {
            Assert.Null(Record.Exception(() => CreateXSectionCadDrawings.RunThisCmd()));
        }

        // Behind the licence: with layers the layer pickers take the members, with a selection the member selections, with
        // selected lines the lines' selection and the other layer pickers; OK with no alignment picked is refused on the picker.
        [Fact]
        public void TheChoiceSetsWhichControlsTakeTheMembersAndNoAlignmentIsRefused()
        {
            using (var panel = new CreateXSectionCadDrawingsUI(new CreateXSectionCadDrawings()))
            {
                panel.GetType().GetMethod("OnLoad", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { EventArgs.Empty });
                Field<RadioButton>(panel, "useSelectionRadioButton").Checked = true;
                Assert.False(Field<Layer>(panel, "linesLayerPicker").Enabled);
                Assert.False(Field<Layer>(panel, "gridTextLayerPicker").Enabled);
                Assert.True(Field<MemberSelection>(panel, "gridTextMemberSelection").Enabled);

                Field<RadioButton>(panel, "useSelectedLinesRadioButton").Checked = true;
                Assert.False(Field<Layer>(panel, "linesLayerPicker").Enabled);
                Assert.True(Field<MemberSelection>(panel, "crossSectionLinesMemberSelection").Enabled);
                Assert.True(Field<Layer>(panel, "gridTextLayerPicker").Enabled);
                Assert.False(Field<MemberSelection>(panel, "gridTextMemberSelection").Enabled);

                Field<RadioButton>(panel, "useLayersRadioButton").Checked = true;
                Assert.True(Field<Layer>(panel, "linesLayerPicker").Enabled);
                Assert.False(Field<MemberSelection>(panel, "crossSectionLinesMemberSelection").Enabled);

                panel.GetType().GetMethod("OnOkClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { panel, EventArgs.Empty });
                Assert.NotEqual(string.Empty, Field<StatusProvider>(panel, "errorProvider")
                    .GetError(Field<ComboBoxEntityPicker>(panel, "alignmentComboBoxEntityPicker")));
            }
        }
    }
}
