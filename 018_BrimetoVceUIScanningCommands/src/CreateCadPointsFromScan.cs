/*
 * Defines a scanning command that, based on its license code, creates CAD points from a point
 * cloud. Its key, localized name and caption, point category, icon and help topic are fixed
 * values. The tool is enabled only while a project is open. On each execution it builds its UI
 * panel the first time, keeps that panel for later runs, and then shows the command.
 */
using System.Runtime.InteropServices;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using StrongTypedStringTable = Brimeto.Vce.UI.ScanningCommands.StringTable;


namespace Brimeto.Vce.UI.ScanningCommands
{
    [Command]
    [Guid("FAE5B530-8570-404D-A57D-76CC325A3DAD")]
    public class CreateCadPointsFromScan : CommandBase, ILicense, Brimeto.Sdk.UI.ICommandIconExtension
    {
        /// <summary>
        /// Stays null until the first Execute, so CommandUI returns null before the command has run
        /// once.
        /// </summary>
        CreateCadPointsFromScanUI commandUI = null;

        public override string Key
        {
            get
            {
                return "Scanning.CreateCadPointsFromSelectedPoints";
            }
        }

        public override string CommandName
        {
            get
            {
                return StrongTypedStringTable.CreateCadPointsFromScan_CommandName;
            }
        }

        public override string Caption
        {
            get
            {
                return StrongTypedStringTable.CreateCadPointsFromScan_Caption;
            }
        }

        public override string Category
        {
            get
            {
                return ToolCategoryStrings.Point;
            }
        }

        public override IRasterBitmap ImageSmall
        {
            get
            {
                return GetCommandImage(null);
            }
        }

        public override System.Windows.Forms.ContainerControl CommandUI
        {
            get
            {
                // Return the ui (can be null if the command does not have a UI).
                return commandUI;
            }
        }

        public override string HelpTopic
        {
            get { return "Create Cad Points From Scan.htm"; }
        }

        public CreateCadPointsFromScan()
        {
            this.IsExclusive = true;
        }

        public override void UpdateTool(ToolBase tool, UIProject currentProject)
        {
           // A null project disables the tool and any open project enables it.
           tool.SharedProps.Enabled = (currentProject != null);
        }

        public override void Execute(params object[] parameters)
        {
            // The panel is created only once and reused afterward, so any state held in it carries
            // over between runs.
            if (commandUI == null)
            {
                commandUI = new CreateCadPointsFromScanUI(this);
            }
            ShowCommand();

        }

        public override Feature[] LicenseCodes
        {
            get
            {
                // Each read returns a new one-element array with the point-cloud feature code this
                // command is tied to.
                return new Feature[] { Feature.CreateCadPointsFromPointCloud };
            }
        }
    }
}
