using System.IO;
using System.Linq;
using System.Windows.Forms;
using EVNETO.Common.Ini;
using Itjp.Ijcad.Geometry;
using Xunit;
using Application = Itjp.Ijcad.ApplicationServices.Core.Application;

namespace Evneto.Tests
{
    public class ConfigUserTests
    {
        /// <summary>
        /// Only the settings form is filled in; any other window is answered OK. Returns None when
        /// OK closed the form. If the form stayed open because its input was refused, returns
        /// Cancel so it gets closed.
        /// </summary>
        private static DialogResult Enter(Host.Window w, string snapX)
        {
            if (w.Form.GetType().Name != "FormConfigUser") return DialogResult.OK;
            Host.Find<ComboBox>(w.Form, "cmbMode").SelectedIndex = 0;
            Host.Find<CheckBox>(w.Form, "chkSnap1").Checked = true;
            Host.Find<TextBox>(w.Form, "txtSnapX1").Text = snapX;
            Host.Find<TextBox>(w.Form, "txtSnapY1").Text = "5";
            Host.Find<Button>(w.Form, "btnOK").PerformClick();
            return w.Form.IsDisposed || !w.Form.Visible ? DialogResult.None : DialogResult.Cancel;
        }

        /// <summary>
        /// Reads the saved value back from User.ini, giving "" when the key is missing.
        /// </summary>
        private static string SnapX() => new IniFile(Path.Combine(Host.AppData, "Properties", "User.ini")).GetValue("ConfigSwitch", "snapValueX1", "");

        [Fact]
        public void TheUserSettingsSetTheSnapOfTheCurrentMode()
        {
            var windows = Host.Run("ConfigUser", w => Enter(w, "2.5"), out var error);

            Assert.Null(error);
            Assert.Equal(new[] { "FormConfigUser" }, windows.Select(w => w.Form.GetType().Name));
            Assert.Equal("2.5", SnapX());
            Assert.Equal(new Point2d(2.5, 5), Application.GetSystemVariable("SNAPUNIT"));
        }

        [Fact]
        public void ASpacingThatIsNoNumberIsRefused()
        {
            // The value is taken first, so the check holds whatever an earlier test saved.
            var before = SnapX();

            var windows = Host.Run("ConfigUser", w => Enter(w, "abc"), out var error);

            Assert.Null(error);
            // The refusal shows up as its own window, matched by its exact text.
            Assert.Contains(windows, w => w.Text == "間隔には数値を入力してください。");
            Assert.Equal(before, SnapX());
        }
    }
}
