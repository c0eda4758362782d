namespace GARTEBEX.UI.Commands
{
    using System;
    using Brimeto.Vce.License;
    using Brimeto.Vce.ReportEngine;
    using Brimeto.Vce.UI.ConstructionCommands;
    using Brimeto.Vce.UI.Interfaces;
    using Brimeto.Vce.UI.UIManager;
    using Infragistics.Win.UltraWinToolbars;
    using Brimeto.Sdk.UserInterfaces;
    using System.Windows.Forms;

    /// <summary>
    /// Command that shows the point cloud transformation report.
    /// </summary>
    [Brimeto.Vce.UI.Interfaces.Command()]
    [System.Runtime.InteropServices.Guid("4A2874CE-9B08-4E40-87FB-A45D6D97D106")]
    public class TransformPointCloudReportCmd : GARTEBEX.UI.Commands.CommandBaseJapan, Brimeto.Sdk.UI.ICommandIconExtension, ILicense
    {
        private TransformPointCloudReportCmdUI _transformPointCloudReportCmdUI;

        /// <summary>
        /// Constructor for createing new commands
        /// </summary>
        public TransformPointCloudReportCmd()
            : base()
        {
            IsExclusive = true;
        }

        /// <summary>
        /// set named destination default (null)
        /// </summary>
        protected override string NamedDestination
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Get Key
        /// </summary>
        public override string Key
        {
            get
            {
                return "TransformPointCloudReport";
            }
        }

        /// <summary>
        /// Gets the command name.
        /// </summary>
        public override string CommandName
        {
            get
            {
                return StrongTypedStringTable.TransformPointCloudReport_CommandName;
            }
        }

        /// <summary>
        /// Gets the caption.
        /// </summary>
        public override string Caption
        {
            get
            {
                return StrongTypedStringTable.TransformPointCloudReport_Caption;
            }
        }

        /// <summary>
        /// Get Category 
        /// </summary>
        public override string Category
        {
            get
            {
                return Brimeto.Sdk.UI.ToolCategoryStrings.Tools;
            }
        }

        /// <summary>
        /// Get the command UI
        /// </summary>
        public override ContainerControl CommandUI
        {
            get
            {
                return _transformPointCloudReportCmdUI;
            } // get
        } // CommandUI property


        /// <summary>
        /// return current image
        /// </summary>
        public override IRasterBitmap ImageSmall
        {
            get
            {
                return this.GetCommandImage("TransformPointCloudReport.png", false);
            }
        }

        /// <summary>
        /// select a tool
        /// </summary>
        public override void ToolClick(Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            _transformPointCloudReportCmdUI.ToolClick(e);
        }
 

        /// <summary>
        /// Gets the help topic for this command's help topic link.
        /// </summary>
        public override string HelpTopic
        {
            get
            {
                return "vce-using_report_designer.htm#dynamic_report_items";
            } // get
        } // HelpTopic property


        /// <summary>
        /// Update tool
        /// </summary>
        /// <param name="Tool">Tool</param>
        /// <param name="CurrentProject">Project</param>
        public override void UpdateTool(Infragistics.Win.UltraWinToolbars.ToolBase Tool, UIProject CurrentProject)
        {
            Tool.SharedProps.Enabled = (CurrentProject != null); // enable only if a project exists
        }

        /// <summary>
        /// Execute command
        /// </summary>
        /// <param name="Parameters">List of commands</param>
        public override void Execute(params object[] Parameters)
        {
            ReportDefinition rd = null;

            if (Parameters != null)
            {
                object[] objArray = Parameters;
                int num = 0;
                while (num < objArray.Length)
                {
                    ReportDefinition definition = objArray[num] as ReportDefinition;
                    if (definition != null)
                    {
                        rd = definition;
                    }
                    num++;
                }
            }
            if (this._transformPointCloudReportCmdUI == null)
            {
                this._transformPointCloudReportCmdUI = new TransformPointCloudReportCmdUI(this, rd);
            }
            else
            {
                this._transformPointCloudReportCmdUI.SetReportDefinition(rd);
            }
            this.ShowCommand();
        }

        /// <summary>
        /// Init License
        /// </summary>
        public override Feature[] LicenseCodes
        {
            get
            {
                return new Feature[] { GARTEBEXLicensing.Feature };
            }
        }
    }
}
