/*
 * Defines a command, keyed "ElevateContour" and tagged with a fixed GUID, that opens an
 * ElevateContourUI panel. Execute builds the panel on the first run, reuses it on later runs and
 * then shows it, and CommandUI returns that same instance. RunThisCmd starts the command by key
 * through the office command processor instead of calling Execute itself. The command name and
 * caption are looked up in resources using the key as a prefix.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Infragistics.Win.UltraWinToolbars;

using Brimeto.Vce.License;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Events;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.Wrapper;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;


namespace Takeoff.UI
{
    [Guid("58155014-2b48-11de-a882-001c231647e0"), Command]
    public class ElevateContour : CommandBase, ILicense, ICommandIconExtension
    {

        /// <summary>
        /// Static so RunThisCmd can use it without an instance; Key returns it, so the lookups are
        /// "ElevateContour.CommandName" and "ElevateContour.Caption".
        /// </summary>
        private static string _cmdKey = "ElevateContour";
        /// <summary>
        /// Null until the first Execute, so CommandUI returns null before then.
        /// </summary>
        private ElevateContourUI _ui;

        public override string HelpTopic
        {
            get
            {
                return "";
            }
        }

        public override string Key
        {
            get
            {
                return _cmdKey;
            }
        }

        public override string CommandName
        {
            get
            {
                return AssemblyContext.GetResourceString(this.Key + ".CommandName");
            }
        }

        public override string Caption
        {
            get
            {
                return AssemblyContext.GetResourceString(this.Key + ".Caption");
            }
        }

        public override string Category
        {
            get
            {
                return ToolCategoryStrings.DataPrep;
            }
        }

        public override ContainerControl CommandUI
        {
            get { return _ui; }
        }

        public static void RunThisCmd()
        {
            BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(_cmdKey, new object[] { });
        }

        public override void Execute(params object[] Parameters)
        {
            // Created once per command object and kept, so the panel's state carries over between
            // runs.
            if (_ui == null)
            {
                _ui = new ElevateContourUI(this);
            }
            ShowCommand();
        }

        public override IRasterBitmap ImageSmall
        {
            get
            {
                return GetCommandImage("CommandImages.Sect.png");
            }
        }

        public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
        {
            // The tool is enabled only while a project is open and disabled when CurrentProject is
            // null.
            Tool.SharedProps.Enabled = CurrentProject != null;
        }

        public override Feature[] LicenseCodes
        {
            get
            {
                // Lists the single feature, SurfaceVolumes, that this command reports as its
                // license code.
                return new Feature[] { Feature.SurfaceVolumes };
            }
        }
    }
}
