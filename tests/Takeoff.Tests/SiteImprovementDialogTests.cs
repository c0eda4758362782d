using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Brimeto.Host.Runner;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Construction.Materials;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Interfaces.Client;
using Infragistics.Win;
using Takeoff.UI;
using Xunit;
using Layer = Brimeto.Vce.Core.Components.Layer;
using SiteImprovementDialog = Takeoff.UI.SiteImprovement;

namespace Takeoff.Tests
{
    /// <summary>027's site improvement dialog (a layer's site improvement material) on the host runner's project.</summary>
    [Collection("Host runner")]
    public class SiteImprovementDialogTests
    {
        private readonly HostRunner runner = new HostRunner(new StringWriter());
        private readonly Project project;
        private readonly Layer layer;
        private readonly MiscArea pavers;

        /// <summary>The host's material and site manager command (the dialog takes its icon).</summary>
        private class HostCommand : Brimeto.Vce.UI.BaseCommands.CommandBase
        {
            public override string Key => "CtbiBrimeto.Vce.UI.ConstructionCommands.MaterialSiteManager.MaterialSiteManagerCommand";
            public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall => new Brimeto.Sdk.UserInterfaces.RasterBitmap(new System.Drawing.Bitmap(16, 16));
        }

        public SiteImprovementDialogTests()
        {
            runner.Start(typeof(SiteImprovementDialog).Assembly.Location);
            // The dialog takes its icon from this command, so the key must be registered before
            // the dialog is built. The factory makes a new command on each request.
            Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CommandProcessor.Register(new HostCommand().Key, () => new HostCommand());
            project = runner.Project.VceCoreProject;
            // This is the layer the dialog edits. Its serial number reaches the dialog through
            // MaterialLayer.
            layer = (Layer)((LayerCollection)project.GetMemberContainer(MandatoryContainers.Layer)).Add(typeof(Layer));
            layer.Name = "Walks";
            var materials = TakeoffSettings.ProvideSiteImprovementMaterialCollection(project);
            pavers = (MiscArea)materials.Add(typeof(MiscArea));
            pavers.Name = "Pavers";
            pavers.UserCategory = "Hardscape";
            // This second material is a nonspecific subgrade with an empty category. The first
            // test expects the list to leave it out.
            var undercut = (NonspecificSubgrade)materials.Add(typeof(NonspecificSubgrade));
            undercut.Name = "Undercut";
            undercut.UserCategory = string.Empty;
        }

        /// <summary>
        /// Private handlers are invoked with the dialog as sender and EventArgs.Empty.
        /// </summary>
        private static void Call(Form dialog, string name) => dialog.GetType()
            .GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { dialog, EventArgs.Empty });

        private static ComboBox Choices(Form dialog) => (ComboBox)dialog.GetType()
            .GetField("m_SiteImprovement", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);

        // The list offers none and the area materials (no nonspecific subgrade); OK puts the one chosen on the layer.
        [Fact]
        public void TheMaterialChosenBecomesTheLayersSiteImprovement()
        {
            using (var dialog = new SiteImprovementDialog { MaterialLayer = layer.SerialNumber })
            {
                Call(dialog, "DialogLoad");
                var choices = Choices(dialog);
                // Item 0 carries 0u, the "none" entry, and item 1 carries the pavers' serial
                // number. A count of 2 shows the undercut was left out.
                Assert.Equal(new object[] { 0u, pavers.SerialNumber }, new[] { ((ValueListItem)choices.Items[0]).DataValue, ((ValueListItem)choices.Items[1]).DataValue });
                Assert.Equal(2, choices.Items.Count);
                choices.SelectedIndex = 1;
                Call(dialog, "m_OkButton_Click");
            }

            // The result is read back through the project's layer material, not through the
            // dialog.
            Assert.Same(pavers, TakeoffLayerMaterials.GetLayerMaterial(project, layer.SerialNumber, false).SiteImprovement);
        }

        [Fact]
        public void WithoutALayerOkChangesNothing()
        {
            using (var dialog = new SiteImprovementDialog())
            {
                Call(dialog, "DialogLoad");
                // Index 1 is picked even though no layer is set. OK must still attach nothing.
                Choices(dialog).SelectedIndex = 1;
                Call(dialog, "m_OkButton_Click");
            }

            // The ?. lets this pass both when no layer material exists and when one exists without
            // a site improvement.
            Assert.Null(TakeoffLayerMaterials.GetLayerMaterial(project, 0, false)?.SiteImprovement);
        }
    }
}
