/*
 * Defines a toolbar command whose panel is built on first use and shown through the base class.
 * Execute creates the panel once and reuses it after that. Tool clicks and the CommandUI property
 * both go to that same panel. The tool is enabled only while a project is open, and the command
 * declares a single license feature.
 */
using Infragistics.Win.UltraWinToolbars;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.UI.UIManager;

namespace GARTEBEX.UI.Commands
{
    [Brimeto.Vce.UI.Interfaces.Command]
    [Guid("94E4A68D-94E0-4A1C-984D-F4293F1D2271")]
    public class CreateCorridorTemplatefromCADSheetsCmd :
          CommandBaseJapan, Brimeto.Sdk.UI.ICommandIconExtension, Brimeto.Vce.License.ILicense
    {
        /// <summary>
        /// Null until the first Execute call creates it. Every later call reuses the same instance.
        /// </summary>
        private CreateCorridorTemplatefromCADSheetsCmdUI commandLineToPointCmdUI;

        protected override string NamedDestination
        {
            get
            {
                return "";
            }
        }

        public CreateCorridorTemplatefromCADSheetsCmd()
        {
            base.IsExclusive = true;
        }

        public override string Key
        {
            get
            {
                return "";
            }
        }

        public override string Caption
        {
            get
            {
                return StrongTypedStringTable.CreateCorridorTemplatefromCADSheets_Caption;
            }
        }

        public override string Category
        {
            get
            {
                return Brimeto.Sdk.UI.ToolCategoryStrings.Corridor;
            }
        }

        public override string CommandName
        {
            get
            {
                return StrongTypedStringTable.CreateCorridorTemplatefromCADSheets_CommandName;
            }
        }

        public override IRasterBitmap ImageSmall
        {
            get
            {
                return base.GetCommandImage("", false);
            }
        }

        /// <summary>
        /// Passes the click straight to the panel, so the click handling lives there.
        /// </summary>
        public override void ToolClick(ToolClickEventArgs e)
        {
            this.commandLineToPointCmdUI.ToolClick(e);
        }

        public override string HelpTopic
        {
            get
            {
                return "";
            }
        }

        public override bool Hidden
        {
            get
            {
                return false;
            }
        }

        public override ContainerControl CommandUI
        {
            get
            {
                return this.commandLineToPointCmdUI;
            }
        }

        /// <summary>
        /// Builds the panel once, passing this command to it. ShowCommand then displays it. The
        /// Parameters argument is not read.
        /// </summary>
        public override void Execute(params object[] Parameters)
        {
            if (this.commandLineToPointCmdUI == null)
            {
                this.commandLineToPointCmdUI = new CreateCorridorTemplatefromCADSheetsCmdUI(this);
            }
            base.ShowCommand();
        }

        /// <summary>
        /// Runs on each tool update: a null project disables the tool and returns early, and any
        /// open project enables it again.
        /// </summary>
        public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
        {
            if (CurrentProject == null)
            {
                Tool.SharedProps.Enabled = false;
                return;
            }
            Tool.SharedProps.Enabled = true;
        }

        /// <summary>
        /// Builds a new one-element array on each read, holding one feature cast from an integer
        /// value.
        /// </summary>
        public override Brimeto.Vce.License.Feature[] LicenseCodes
        {
            get
            {
                Brimeto.Vce.License.Feature[] features = new Brimeto.Vce.License.Feature[1];
                features[0] = (Brimeto.Vce.License.Feature)6;
                return features;
            }
        }
    }
}
