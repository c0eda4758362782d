/*
 * Defines a toolbar command that shows its own UI for a surface report. Execute builds that UI
 * object on first use, keeps it in a field and then shows the command, and later runs reuse the
 * same object. Tool clicks are passed straight to that object, and CommandUI hands the same object
 * to the host. The tool is enabled only while a project is open, and the command declares one
 * licence feature.
 */
#pragma warning disable 1591

namespace GARTEBEX.UI.Commands
{
    using Infragistics.Win.UltraWinToolbars;
    using Brimeto.Sdk.UI;
    using Brimeto.Sdk.UserInterfaces;
    using Brimeto.Vce.License;
    using Brimeto.Vce.UI.Client;
    using Brimeto.Vce.UI.Controls;
    using Brimeto.Vce.UI.Interfaces;
    using Brimeto.Vce.UI.UIManager;
    using GARTEBEX.UI.Reports;
    using Brimeto.Vce.Scanning;
    using GARTEBEX.ViewModel;

    [Brimeto.Vce.UI.Interfaces.CommandAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("5106C7AC-AF28-4B77-8224-7443EBAF4001")]
    public class OptimizeSurfaceReportCmd : CommandBaseJapan, ICommandIconExtension, ILicense
    {
        /// <summary>
        /// Stays null until the first Execute, then lives as long as the command, so CommandUI
        /// returns null before that first run.
        /// </summary>
        private OptimizeSurfaceReportCmdUI commandUI;

        public OptimizeSurfaceReportCmd()
            : base()
        {
            base.IsExclusive = true;
        }

        protected override string NamedDestination
        {
            get
            {
                return "UI.Reports.OptimizeSurface";
            }
        }

        public override string Key
        {
            get
            {
                return "8FFA9D41-8AE2-4B6E-92B0-F108CE5A8AEA";
            }
        }

        public override string CommandName
        {
            get
            {
                return StrongTypedStringTable.OptimizeSurfaceReportCmd_CommandName;
            }
        }

        public override string Caption
        {
            get
            {
                return StrongTypedStringTable.OptimizeSurfaceReportCmd_Caption;
            }
        }

        public override string Category
        {
            get
            {
                return Brimeto.Sdk.UI.ToolCategoryStrings.Surface;
            }
        }

        public override System.Windows.Forms.ContainerControl CommandUI
        {
            get
            {
                return commandUI;
            }
        }

        public override IRasterBitmap ImageSmall
        {
            get
            {
                return base.GetCommandImage("OptimizeSurfaceReportCmd.bmp", false);
            }
        }

        public override void ToolClick(ToolClickEventArgs e)
        {
            commandUI.ToolClick(e);
        }

        public override string HelpTopic
        {
            get
            {
                return "gartebex.optimizesurfacereport";
            }
        }

        /// <summary>
        /// Only the presence of a project decides the enabled state, so any open project enables
        /// the tool whatever it contains.
        /// </summary>
        public override void UpdateTool(Infragistics.Win.UltraWinToolbars.ToolBase Tool, UIProject CurrentProject)
        {
            if (CurrentProject == null)
            {
                Tool.SharedProps.Enabled = false;
            }
            else
            {
                Tool.SharedProps.Enabled = true;
            }
        }

        public override void Execute(params object[] Parameters)
        {
            // Creating the UI only when the field is empty means repeated runs keep one UI and
            // whatever state it holds.
            if (commandUI == null)
            {
                commandUI = new OptimizeSurfaceReportCmdUI(this);
            }
            // Called on every Execute, including runs that reuse the existing UI.
            ShowCommand();
        }

        public override Feature[] LicenseCodes
        {
            get
            {
                // A new single-element array is built on each read, holding one feature given as a
                // number cast to Feature.
                return new Feature[] { (Feature)10 };
            }
        }

    }
}

#pragma warning restore 1591
