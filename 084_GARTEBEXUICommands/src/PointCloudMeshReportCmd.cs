/*
 * Provides a reporting command that opens a point cloud mesh report panel. Execute creates the
 * panel the first time and then shows the command, and CommandUI hands that same panel to the
 * host. ToolClick forwards toolbar clicks to the panel, and UpdateTool enables the tool only while
 * a project is open. The remaining properties supply fixed identity, help and licensing values,
 * with one feature code required.
 */
namespace GARTEBEX.UI.Commands
{
    using GARTEBEX.UI.Reports;
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Brimeto.Sdk.DiskIO;
    using Brimeto.Sdk.Geometry;
    using Brimeto.Sdk.UI;
    using Brimeto.Vce.Engine.Core;
    using Brimeto.Vce.License;
    using Brimeto.Vce.Logger;
    using Brimeto.Vce.Scanning.Utilities;
    using Brimeto.Vce.UI.Commands;
    using Brimeto.Vce.UI.Controls;
    using Brimeto.Vce.UI.Interfaces;
    using Brimeto.Vce.UI.UIManager;
    using Brimeto.Vis.GraphicsModel;

    [Guid("E2A589DC-9F6E-4300-8F32-7E4B83E999FF"), Command]
    public class PointCloudMeshReportCmd : CommandBaseJapan, ICommandIconExtension, ILicense
    {
        /// <summary>
        /// LicenseCodes returns this value as the only feature the command requires.
        /// </summary>
        private const Feature PointCloudMeshReportFeature = (Feature)6;

        /// <summary>
        /// Null until the first Execute; after that the same panel instance is reused, so its state
        /// carries over between invocations.
        /// </summary>
        private PointCloudMeshReportCmdUI cmdUI = null;

        public PointCloudMeshReportCmd()
        {
            // The expression evaluates to true, so the command is always marked exclusive from
            // construction onward.
            base.IsExclusive = true == true;
        }

        public override void Execute(params object[] Parameters)
        {
            // Creating the panel only when it is missing means repeated Execute calls show the
            // existing panel rather than a new one.
            if (cmdUI == null)
            {
                cmdUI = new PointCloudMeshReportCmdUI(this);
            }
            base.ShowCommand();
        }

        /// <summary>
        /// Returns null until Execute has created the panel.
        /// </summary>
        public override ContainerControl CommandUI
        {
            get
            {
                return cmdUI;
            }
        }

        public override string Category
        {
            get
            {
                return ToolCategoryStrings.Reports;
            }
        }

        public override string CommandName
        {
            get
            {
                return StrongTypedStringTable.PointCloudMeshReportCmd_CommandName;
            }
        }

        public override string Caption
        {
            get
            {
                return StrongTypedStringTable.PointCloudMeshReportCmd_Caption;
            }
        }

        public override global::Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall
        {
            get
            {
                return GetCommandImage("PointCloudMeshReport", true);
            }
        }

        public override void ToolClick(global::Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            cmdUI.ToolClick(e);

            return;
        }

        /// <summary>
        /// A null project disables the tool, and any non-null project enables it.
        /// </summary>
        public override void UpdateTool(global::Infragistics.Win.UltraWinToolbars.ToolBase Tool, UIProject CurrentProject)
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

        public override string Key
        {
            get
            {
                return "PointCloudMeshReportCmd.Key";
            }
        }

        protected override string NamedDestination
        {
            get
            {
                return "PointCloudMeshReportCmd";
            }
        }

        public override string HelpTopic
        {
            get
            {
                return "PointCloudMeshReportCmdHelp";
            }
        }

        public override Feature[] LicenseCodes
        {
            get
            {
                // A new one-element array is built on each read.
                return new Feature[1] { PointCloudMeshReportFeature };
            }
        }
    }
}
