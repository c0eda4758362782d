using System.Drawing;
using System.IO;
using System.Reflection;
using Brimeto.Host.Runner;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.UIManager;
using Takeoff.UI;
using Xunit;

namespace Takeoff.Tests
{
    /// <summary>027's layer standardizing command on the host runner's project.</summary>
    [Collection("Host runner")]
    public class StandardizeLayersTests
    {
        private readonly HostRunner runner = new HostRunner(new StringWriter());

        public StandardizeLayersTests()
        {
            runner.Start(typeof(StandardizeLayers).Assembly.Location);
        }

        /// <summary>A project member drawn on a layer.</summary>
        private class DrawnMember : EntityBase, IViewMember
        {
            public DrawnMember(uint serialNumber) : base(serialNumber) { }
            public Color Color { get; set; }
            public uint Layer { get; set; }
            public bool Visible { get; set; } = true;
        }

        [Fact]
        public void TheRunnerStopsStandardizeLayersAtItsLicence()
        {
            // Run through the runner, the command stops at its licence. The panel test below works
            // behind it.
            Assert.Equal(HostRunner.NotLicensed, runner.RunCommand("TAKEOFF_STANDARDIZE_LAYERS", new object[0]));
        }

        // Behind the licence: the panel selects a layer's members and moves them to the standard layer.
        [Fact]
        public void ChangingALayerMovesItsSelectedMembersToTheStandardLayer()
        {
            Project project = runner.Project.VceCoreProject;
            var layers = (LayerCollection)project.GetMemberContainer(MandatoryContainers.Layer);
            var old = (Layer)layers.Add(typeof(Layer));
            old.Name = "Old";
            var standard = (Layer)layers.Add(typeof(Layer));
            standard.Name = "Std";
            // The member is placed in the Viewable container. Its Layer holds the layer's serial
            // number, not the Layer object.
            var member = (DrawnMember)project.GetMemberContainer(MandatoryContainers.Viewable).Add(typeof(DrawnMember));
            member.Layer = old.SerialNumber;
            var command = new StandardizeLayers();

            using (var panel = new StandardizeLayersUI(command))
            {
                // This local helper captures the panel. The args must match the private method's
                // parameter list in order and type.
                void Call(string method, params object[] args) =>
                    typeof(StandardizeLayersUI).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, args);
                // Selecting comes first, because ChangeLayer moves the selected members. The
                // assert checks that the global selection now holds the member.
                Call("SelectLayerMembers", old);
                Assert.True(GlobalSelection.Items(project).Contains(member.SerialNumber));
                Call("ChangeLayer", old, standard, false);
            }

            Assert.Equal(standard.SerialNumber, member.Layer);
            // The old layer's Members list is emptied as well, not only the member's Layer
            // property.
            Assert.Empty(old.Members);
        }
    }
}
