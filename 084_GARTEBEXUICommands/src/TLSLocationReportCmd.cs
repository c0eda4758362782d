/*
 * Runs a toolbar command that shows a report panel. Execute picks an optional ReportDefinition out
 * of its parameters, builds the panel on the first call, and on later calls passes the new
 * definition to the same panel. It then shows the command. Toolbar clicks are forwarded to that
 * panel, so it must already exist. The tool is enabled only while a project is open, and the
 * command declares the ReportEngine feature as its license requirement.
 */
using System;
using System.Windows.Forms;
using Apple.ViewModel;
using Infragistics.Win.UltraWinToolbars;
using GARTEBEX.UI.Apple.Properties;
using GARTEBEX.UI.Commands.Calculator;
using GARTEBEX.UI.Commands.Editor;
using GARTEBEX.UI.Commands.TargetExtraction;
using GARTEBEX.UI.IO;
using Brimeto.Sdk;
using Brimeto.Sdk.Alignment;
using Brimeto.Sdk.Construction;
using Brimeto.Sdk.Construction.TINs;
using Brimeto.Sdk.Core;
using Brimeto.Sdk.Coordinates;
using Brimeto.Sdk.DiskIO.BaseTypes;
using Brimeto.Sdk.GraphicsModel;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.OperatorInput;
using Brimeto.Sdk.Surface;
using Brimeto.Sdk.Units;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Sdk.Utilities;
using Brimeto.Vce.ComponentInterfaces;
using Brimeto.Vce.Constants;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.DTM;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.SDE;
using Brimeto.Vce.Extensions;
using Brimeto.Vce.GraphicsEngine2D;
using Brimeto.Vce.License;
using Brimeto.Vce.Model;
using Brimeto.Vce.Model.Shared;
using Brimeto.Vce.Properties;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.Scanning;
using Brimeto.Vce.ScanningCommands;
using Brimeto.Vce.UI.Base;
using Brimeto.Vce.UI.Base.Controls;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Commands;
using Brimeto.Vce.UI.Commands.Dialogs;
using Brimeto.Vce.UI.Commands.UpdateProject;
using Brimeto.Vce.UI.Commands.Zoom;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.BackgroundDrawing;
using Brimeto.Vce.UI.Controls.Enums;
using Brimeto.Vce.UI.Controls.Measurment;
using Brimeto.Vce.UI.Controls.PropertyGrid;
using Brimeto.Vce.UI.Controls.Status;
using Brimeto.Vce.UI.Coordinators.Factories;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.Model;
using Brimeto.Vce.UI.PropertyGrid;
using Brimeto.Vce.UI.Renderers.CloudOverview;
using Brimeto.Vce.UI.Renderers.CrossSection.Dialogs;
using Brimeto.Vce.UI.Services.Controls;
using Brimeto.Vce.UI.TargetExtraction;
using Brimeto.Vce.UI.Tools.Information;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.Utility;
using Brimeto.Vce.UI.Widgets.Base;
using Brimeto.Vce.Utilities;
using Brimeto.Vce.Utilities.Hoops;
using Brimeto.Vce.Utilities.IO;
using Brimeto.Vce.UtilityInterfaces;
using Brimeto.Vce.ViewModel;
using Brimeto.Vce.ViewModel.Base;
using static GARTEBEX.UI.Commands.TargetExtraction.LineParam;
using static GARTEBEX.UI.Commands.TargetExtraction.DefaultRd;
using Brimeto.Vce.Data.HydroFlattening;
using Brimeto.Vce.UI.Dialogs;
using Brimeto.Vce.GraphicsEngine2D.Models;
using Brimeto.Vce.UI.Controls.Common;
using System.ComponentModel.DataAnnotations;
using Brimeto.Vce.Data;
using Brimeto.Vce.Constants.DTM.PointCloud;
using System.Runtime.InteropServices;
using Brimeto.Vce.UI;
using Brimeto.Sdk.GraphicsModel.Services;
using Brimeto.Sdk.GraphicsModel.Commands;
using Brimeto.Vce.UI.Controls.UpdateProject;
using Brimeto.Vce.UI.Services.UpdateProject;
using Brimeto.Vce.UI.Controls.Receivers;
using Brimeto.GML;
using Brimeto.Vce.UI.Renderers.CrossSection.Controls.Common;
using Brimeto.Vce.UI.Dialogs.UpdateProject;
using Infragistics.Win.UltraWinGrid;
using Brimeto.SITECH.SurveyManager.ECP;
using GARTEBEX.UI.Commands.Workspace;
using Infragistics.Win.UltraWinDataSource;
using Brimeto.CommunicationLibrary.WorkflowServices;
using Brimeto.Vce.Data.Interfaces.Controllers;
using GARTEBEX.UI.Commands.SurveyData;
using Infragistics.Win;

namespace GARTEBEX.UI.Commands
{
    /// <summary>
    /// The Guid attribute from System.Runtime.InteropServices gives this command class a fixed
    /// identifier that does not depend on its name.
    /// </summary>
    [Command,
    Guid("40E6AFD6-3620-439A-A95D-22A811572D01")]
    public class TLSLocationReportCmd : CommandBaseJapan, ICommandIconExtension, ILicense
    {
        public TLSLocationReportCmd()
            : base()
        {
            // Set after the base constructor has run, so this value replaces whatever the base
            // class assigned.
            this.IsExclusive = false;
        }

        protected override string NamedDestination { get { return ""; } }

        /// <summary>
        /// Gets the unique key for the command.
        /// </summary>
        /// <value>The key.</value>
        public override string Key { get { return ""; } }

        /// <summary>
        /// Gets the name of the command.
        /// </summary>
        /// <value>The name of the command.</value>
        public override string CommandName
        {
            get { return StrongTypedStringTable.TLSLocationReport_CommandName; }
        }

        /// <summary>
        /// Gets the caption.
        /// </summary>
        /// <value>The caption.</value>
        public override string Caption
        {
            get { return StrongTypedStringTable.TLSLocationReport_Caption; }
        }

        public override string Category
        {
            get
            {
                return ToolCategoryStrings.Tools;
            }
        }

        /// <summary>
        /// Only Execute assigns this field. Until Execute has run, CommandUI returns null, and
        /// ToolClick has no panel to forward to.
        /// </summary>
        private TLSLocationReportCmdUI ECPAddUI = null;

        /// <summary>
        /// Gets the command UI.
        /// </summary>
        /// <value>The command UI.</value>
        public override ContainerControl CommandUI
        {
            get
            {
                // Returns the same panel instance for the life of the command, because Execute
                // reuses it instead of replacing it.
                return ECPAddUI;
            }
        }

        /// <summary>
        /// Gets the small image.
        /// </summary>    
        /// <value>The small image.</value>
        public override IRasterBitmap ImageSmall
        {
            get
            {                
                return GetCommandImage("", true);
            }
        }

        /// <summary>
        /// Handles the tool clicked.
        /// </summary>
        /// <param name="e">The <see cref="Infragistics.Win.UltraWinToolbars.ToolClickEventArgs"/> instance containing the event data.</param>
        public override void ToolClick(ToolClickEventArgs e)
        {
            // Passes the click straight to the panel, which holds all of the command's tool
            // handling. This call requires that Execute has already created the panel.
            ECPAddUI.ToolClick(e);
        }

        /// <summary>
        /// Gets the HelpTopic.
        /// </summary>
        /// <value>The HelpTopic.</value>
        public override string HelpTopic
        {
            get { return ""; }
        }

        /// <summary>
        /// Updates the tool.
        /// </summary>
        /// <param name="Tool">The Tool.</param>
        /// <param name="CurrentProject">The current project.</param>
        public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
        {

            // The enabled state follows only whether a project exists. For example, a null
            // CurrentProject gives Enabled = false, and any open project gives Enabled = true.
            Tool.SharedProps.Enabled = CurrentProject != null;
        }

        /// <summary>
        /// Executes the specified command passing optional parameters.
        /// </summary>
        /// <param name="Parameters">Optional parameters.</param>
        public override void Execute(params object[] Parameters)
        {
            // Stays null when no parameter is a ReportDefinition. The panel then receives null,
            // both when it is created and when it is updated.
            ReportDefinition reportDef = null;
            if (Parameters != null)
            {
                object[] objects = Parameters;
                // Scans every parameter and ignores any object that is not a ReportDefinition.
                // When several match, the last one wins: for the parameters [text, defA, defB],
                // reportDef ends as defB.
                for (int i = 0; i < objects.Length; i++)
                {
                    object obj = objects[i];
                    ReportDefinition reportDefinition = obj as ReportDefinition;
                    if (reportDefinition != null)
                    {
                        reportDef = reportDefinition;
                    }
                }
            }
            // The panel is built once and then kept. Later calls go to SetReportDefinition instead
            // of creating a new panel, so the existing panel stays the one that CommandUI and
            // ToolClick use.
            if (ECPAddUI == null)
            {
                ECPAddUI = new TLSLocationReportCmdUI(this, reportDef);
            }
            else
            {
                // Passing null here is possible when the parameters contained no ReportDefinition.
                ECPAddUI.SetReportDefinition(reportDef);
            }
            // Called only after the panel exists and holds the current definition, so the
            // CommandUI getter that shows it returns a non-null panel.
            this.ShowCommand();
        }
        public override Feature[] LicenseCodes
        {
            get
            {
                // Each read builds a new one-element array, so a caller that changes the array
                // does not affect the next read.
                Feature[] licFeatures = new Feature[1];
                licFeatures[0] = Feature.ReportEngine;
                return licFeatures;
            }
        }
    }
}
