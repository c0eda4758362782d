using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Host.Runner;
using Brimeto.Vce.MobileMapping.CameraCalibration;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.MobileMappingCommands.UserControls;
using Xunit;

namespace Scanning.Tests
{
    /// <summary>083's manual camera calibration editor: a device's boresight angles, changed by typing.</summary>
    public class MobileMappingCalibrationEditorTests
    {
        /// <summary>
        /// Records the last values applied to it; null means nothing was applied. Its event
        /// accessors are empty, so the editor never gets a change notice from it.
        /// </summary>
        private sealed class Device : IDeviceCalibrationController
        {
            public CalibrationValues Applied;
            public string DeviceName => "Camera 1";
            /// <summary>
            /// In constructor order these give roll 0.1 and heading 0.3, as the asserts below read
            /// them. Every call builds a new instance.
            /// </summary>
            public CalibrationValues GetCalibrationValues() => new CalibrationValues(CalibrationValues.CalibrationValueType.Manual, 0.1, 0.2, 0.3, "start", DateTime.Now);
            public void ApplyCalibrationValues(CalibrationValues values) => Applied = values;
            public event EventHandler<CalibrationChangedArgs> CalibrationChanged { add { } remove { } }
            public void Dispose() { }
        }

        /// <summary>
        /// The first AngularEdit under the editor's first child is the pitch box. Single() throws
        /// unless the edit holds exactly one TextBox.
        /// </summary>
        private static TextBox Box(Control editor, int index)
            => editor.Controls[0].Controls.OfType<AngularEdit>().ElementAt(index).Controls.OfType<TextBox>().Single();

        // The editor shows the device's angles; a typed pitch is applied to the device as a manual calibration; text that is
        // no angle applies nothing.
        [Fact]
        public void ATypedAngleIsAppliedAndNoAngleIsNot()
        {
            // The host is started before the editor is built.
            new HostRunner(new StringWriter()).Start(typeof(CalibrationEditor).Assembly.Location);
            var device = new Device();
            var editor = new CalibrationEditor();
            editor.SetController(device);
            Assert.Equal(0.3, editor.Heading, 9);
            Assert.Equal(0.1, editor.Roll, 9);
            // Showing the values applies nothing.
            Assert.Null(device.Applied);

            Box(editor, 0).Text = "10";
            Assert.Equal(CalibrationValues.CalibrationValueType.Manual, device.Applied.Type);
            // Typed text is in degrees and is applied in radians: 10 × π / 180 ≈ 0.174532925.
            Assert.Equal(10 * Math.PI / 180, device.Applied.Pitch, 9);
            // Angles that were not typed are applied unchanged.
            Assert.Equal(0.3, device.Applied.Heading, 9);
            // The applied name ends with the device's DeviceName.
            Assert.EndsWith(": Camera 1", device.Applied.Name);

            // The record is reset so that any new apply would show.
            device.Applied = null;
            Box(editor, 0).Text = "ten";
            Assert.Null(device.Applied);
        }
    }
}
