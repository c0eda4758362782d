using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EVNETO.Common.Ini;
using EVNETO.Common.Utility;
using Xunit;

namespace Evneto.Tests
{
    public class ProjectTests
    {
        /// <summary>Points the current profile's frame folder at the given folder.</summary>
        internal static void SetFrameFolder(string folder)
        {
            // Running EleVersion first makes the profile files exist, so the frame folder is
            // written into a profile that is already there.
            Host.Run("EleVersion", w => DialogResult.OK, out _);
            new IniFile(FileUtility.ProfilePath("System")).SetValue("Path", "Zuwaku", folder);
        }

        /// <summary>Walks the project wizard: a new project holding one folder.</summary>
        internal static DialogResult Wizard(Host.Window w, string name, string folder, string subFolder)
        {
            // Any other window, such as a message box, is answered with OK and the wizard is not
            // touched.
            if (w.Form.GetType().Name != "FormWizardProject") return DialogResult.OK;
            void Next() => Host.Find<Button>(w.Form, "buttonNext").PerformClick();
            Next();
            Host.Find<RadioButton>(w.Form, "radioButtonNewProject").Checked = true;
            Next();
            Host.Find<TextBox>(w.Form, "textBoxProjectName").Text = name;
            Host.Find<TextBox>(w.Form, "textBoxProjectFolder").Text = folder;
            Next();
            Host.Find<RadioButton>(w.Form, "radioButtonFolder").Checked = true;
            Next();
            Host.Find<TextBox>(w.Form, "textBoxFolderName").Text = subFolder;
            // These clicks pass the remaining pages and finish the wizard, so their count must
            // follow the number of wizard pages.
            Next();
            Next();
            Next();
            Next();
            // None means the wizard closed itself. Cancel is returned when it is still showing
            // after the last click.
            return w.Form.IsDisposed || !w.Form.Visible ? DialogResult.None : DialogResult.Cancel;
        }

        [Fact]
        public void TheWizardMakesAProjectWithItsWorkDatabase()
        {
            var frames = Path.Combine(Host.Home, "frames");
            Directory.CreateDirectory(frames);
            File.WriteAllText(Path.Combine(frames, "A3.dwg"), "");
            SetFrameFolder(frames);
            var projects = Path.Combine(Host.Home, "projects");
            Directory.CreateDirectory(projects);

            Host.Run("ProjectTreeManager", w => DialogResult.OK, out _);
            var windows = Host.Run("EvnetoShowProjectWizard", w => Wizard(w, "P1", projects, "Panel"), out var error);

            Assert.Null(error);
            Assert.Equal(new[] { "FormWizardProject" }, windows.Select(w => w.Form.GetType().Name));
            // The wizard records the work database path in User.ini under ProjectList, keyed by
            // the project name.
            var workDb = new IniFile(Path.Combine(Host.AppData, "Properties", "User.ini")).GetValue("ProjectList", "P1", "");
            Assert.True(File.Exists(workDb), workDb);
            Assert.Equal("EVNETO_P1.sqlite3", Path.GetFileName(workDb));
            // The project and its folder are the work DB's tree (kinds: 0 project, 1 folder).
            var tree = Host.Query(workDb, "SELECT NodeName, Kind FROM CONF_ProjectTree WHERE JogaiFlg = 0 ORDER BY NodeId");
            Assert.Equal(new[] { "P1:0", "Panel:1" }, tree.Select(r => r[0] + ":" + r[1]));
        }

        [Fact]
        public void ALocationFolderGoesUnderItsOwnParentNotADeeperNamesake()
        {
            // Location folders sort as "A_B", "B_C": the second makes B at the top, not under A.
            var root = new TreeNode("P1");
            ControlUtility.CreateNodeByPath(root, "A_B", "_");
            ControlUtility.CreateNodeByPath(root, "B_C", "_");

            Assert.Equal(new[] { "A", "B" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Empty(root.Nodes["A"].Nodes["B"].Nodes);
            Assert.Equal(new[] { "C" }, root.Nodes["B"].Nodes.Cast<TreeNode>().Select(n => n.Text));
        }

        [Fact]
        public void ADrawingsOwnerIsLookedUpPastAProjectWhoseDatabaseIsGone()
        {
            Host.Run("EleVersion", w => DialogResult.OK, out _);
            var userIni = new IniFile(Path.Combine(Host.AppData, "Properties", "User.ini"));
            // This entry points at a database file that does not exist. The owner lookup must step
            // past it and return null rather than fail.
            userIni.SetValue("ProjectList", "Gone", Path.Combine(Host.Home, "gone", "EVNETO_Gone.sqlite3"));
            try
            {
                Assert.Null(ProjectUtility.GetDWGOwnerProject(Path.Combine(Host.Home, "elsewhere", "Page1.dwg")));
            }
            finally
            {
                // The entry is removed even when the assertion fails, so later tests never see it.
                userIni.DeleteKey("ProjectList", "Gone");
            }
        }

        [Fact]
        public void TheScaleCheckRefusesTextThatIsNoNumber()
        {
            // The wizard checks the scale boxes on every keystroke (the check is internal to the part).
            var check = Host.Part.GetType("EVNETO.ProjectObject.ProjectSimpleCreator").GetMethod("CheckInputScale");
            // The target is null because the method is static. The four arguments are passed as
            // the method takes them.
            bool Check(string numerator, string denominator) => (bool)check.Invoke(null, new object[] { null, numerator, denominator, true });

            Assert.True(Check("1", "50"));
            Assert.False(Check("1", "5a"));
            Assert.False(Check("x", "50"));
        }
    }
}
