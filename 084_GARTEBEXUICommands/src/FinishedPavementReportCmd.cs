/*
 * Provides a toolbar command that shows the finished pavement report panel. Execute builds the
 * panel on first use, reuses it on later runs, and then asks the base class to show it. Tool
 * clicks go to that same panel, which CommandUI also exposes. The tool is enabled only while a
 * project is open, and the command declares the ConstructionPlus license feature.
 */
using Infragistics.Win.UltraWinToolbars;
using GARTEBEX.UI.Reports;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace GARTEBEX.UI.Commands
{
    [Command]
    [Guid("4206C1AE-D84C-4B52-88F3-3ECCDDB3044D")]
    public class FinishedPavementReportCmd : CommandBaseJapan, ILicense, ICommandIconExtension
    {
        private FinishedPavementReportCmdUI reportUI;

        protected override string NamedDestination => "Admin.Tools.Grading.09_Concrete_Reports.3_Pavement_Design";

        public override string Key => "ZALBEBEX_FinishedPavementReportCommandKey";

        public override string CommandName => StrongTypedStringTable.FinishedPavementReport_CommandName;

        public override string Caption => StrongTypedStringTable.FinishedPavementReport_Caption;

        public override string Category => ToolCategoryStrings.Surface;

        public override IRasterBitmap ImageSmall => base.GetCommandImage("FinishedPavementReport32x32.bmp", true);

        public override void ToolClick(ToolClickEventArgs e)
        {
            this.reportUI.ToolClick(e);
        }

        public override ContainerControl CommandUI => this.reportUI;

        public override string HelpTopic => "Concrete_Reports_Pavement_Design.htm";

        public FinishedPavementReportCmd()
        {
            base.IsExclusive = false;
        }

        public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
        {
            // A null project means none is open, so the tool is disabled until one is loaded.
            bool flag = CurrentProject != null;
            Tool.SharedProps.Enabled = flag;
        }

        public override void Execute(params object[] Parameters)
        {
            // The panel is created once and kept in reportUI, so each later run shows the same
            // instance with whatever state it holds.
            bool flag = this.reportUI == null;
            if (flag)
            {
                this.reportUI = new FinishedPavementReportCmdUI(this);
            }
            base.ShowCommand();
        }

        public override Feature[] LicenseCodes
        {
            get
            {
                // Each read returns a new array holding the single feature this command is
                // licensed under.
                return new Feature[]
                {
                    Feature.ConstructionPlus
                };
            }
        }
    }
}
