/*
 * Runs a command form that takes an initial and a final surface, a computation method with its
 * inputs, an optional closed boundary and output options, then runs an earthwork calculation and
 * exports a report. OnLoad marks the form as filling, registers the surface pickers, restores the
 * last inputs from the project's construction-command settings through SetCommandParameters, fills
 * the report definition list and subscribes to top-command changes. The OK and Dorsatra buttons
 * both go through ValidateForOKButton. It validates in ValidateForBUtton, builds a calculator with
 * CreateCalculator, optionally asks for Dorsatra options, then calculates, hands the report to the
 * export command inside a transaction and stores the inputs back. The report definition list is
 * refilled after a report tool runs and whenever this command becomes top again, and the earlier
 * selection is kept by GUID.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using GARTEBEX.UI.Commands.SubDialogs;
using GARTEBEX.UI.Commands.Dorsatra;
using GARTEBEX.UI.Reports;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Construction.Settings;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.Region;
using Brimeto.Vce.GraphicsEngine.Extensions;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.UI.ConstructionCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.UIManager;
using EarthworkCalculator = GARTEBEX.UI.Reports.EarthworkCalculator;

namespace GARTEBEX.UI.Commands
{
    /// <summary>
    /// JP-ExportEarthwork command user form
    /// </summary> 
    public partial class JapaneseEarthworkReportCmdUI : Brimeto.Vce.UI.BaseCommands.CommandUI
    {
        #region Members

        /// <summary>
        /// Core project of the office's current project, read once in the constructor. When it is
        /// null the constructor stops before building any controls, and OnLoad,
        /// SetCommandParameters and StoreCommandParameter each return at once.
        /// </summary>
        private Project m_Project;

        // true while the form is filling its controls; change handlers do nothing then
        private bool m_isDesignModel;

        /// <summary>
        /// Records whether TopCommandChanged is subscribed on the command host. OnLoad uses it to
        /// add the handler only once, and Dispose uses it to remove the handler only when it was
        /// added.
        /// </summary>
        private bool m_IsTopCommandChangedAttached;

        // Tools
        private ButtonTool m_CalculateSectionMagnetButtonTool;
        /// <summary>
        /// Each tool stays null when its command can't be found or created. The constructor puts
        /// only the non-null tools into the command's internal tools, and ToolClick matches a click
        /// against them by key.
        /// </summary>
        private ButtonTool m_CreateSurfaceButtonTool;
        private ButtonTool m_PrintButtonTool;

        /// <summary>
        /// Dorsatra document title and PDF flags. They are loaded from settings, shown as defaults
        /// in the output dialog, replaced by what the dialog returns, copied onto the report, and
        /// saved again only when Dorsatra output is checked.
        /// </summary>
        private string m_DorsatraDocumentCaption;
        private bool m_DorsatraDocumentConvertPdf;
        private bool m_DorsatraDocumentOpenPdf;

        // Setting Keys
        private const string sComputationMethod = "JapaneseEarthworkReportCmdUI_ComputationMethod";
        /// <summary>
        /// Keys under which StoreCommandParameter writes and SetCommandParameters reads each input
        /// in the project's construction-command settings. Surfaces are kept by serial number, and
        /// 0 stands for no saved surface.
        /// </summary>
        private const string sInitialSurface = "JapaneseEarthworkReportCmdUI_InitialSurface";
        private const string sFinalSurface = "JapaneseEarthworkReportCmdUI_FinalSurface";
        private const string sMeshSpacing = "JapaneseEarthworkReportCmdUI_MeshSpacing";
        private const string sDatumElevation = "JapaneseEarthworkReportCmdUI_DatumElevation";
        private const string sErrorTolerance = "JapaneseEarthworkReportCmdUI_ErrorTolerance";
        private const string sOutputDetail = "JapaneseEarthworkReportCmdUI_OutputDetail";
        private const string sCreateObject = "JapaneseEarthworkReportCmdUI_CreateObject";
        private const string sOutputToDorsatra = "JapaneseEarthworkReportCmdUI_OutputToDorsatra";
        private const string sDorsatraDocument = "JapaneseEarthworkReportCmdUI_DorsatraDocumentTitle";
        private const string sDorsatraDocumentConvertPDF = "JapaneseEarthworkReportCmdUI_DorsatraConvertToPdf";
        private const string sDorsatraDocumentOpenPDF = "JapaneseEarthworkReportCmdUI_DorsatraOpenPdf";

        // Controls
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblFinalSurface;
        private System.Windows.Forms.Button btlCreateDorsatraPaper;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraExplorerBar;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl containerSurfaces;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl containerOutputOptions;
        private Brimeto.Vce.UI.Controls.StatusProvider customProvider;
        private Brimeto.Vce.UI.Controls.ComboBoxEntityPicker cmbFinalSurface;
        private System.Windows.Forms.Label lblInitialSurface;
        private Brimeto.Vce.UI.Controls.ComboBoxEntityPicker cmbInitialSurface;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl containerComputationMethod;
        private System.Windows.Forms.Label lblDatumElevation;
        private System.Windows.Forms.Label lblMeshSpacing;
        private Brimeto.Vce.UI.Controls.DistanceEdit edtMeshSpacing;
        private System.Windows.Forms.Label lblBoundary;
        private Brimeto.Vce.UI.Controls.ElevationEdit edtDatumElevation;
        private System.Windows.Forms.RadioButton rbCurveMethod;
        private System.Windows.Forms.RadioButton rbTinDivisionMethod;
        private System.Windows.Forms.RadioButton rbMeshDivisionMethod;
        private System.Windows.Forms.CheckBox chkCreateObject;
        private System.Windows.Forms.CheckBox chkOutputDetail;
        /// <summary>
        /// This picker holds the boundary line. OnLoad limits it to IPolyseg entities,
        /// boundaryPolyLine_Changed flags a line that isn't closed, ValidateInitialValue tests it
        /// against the surface outlines, and CreateCalculator passes it to the calculator only when
        /// it is closed.
        /// </summary>
        private Brimeto.Vce.UI.Controls.SelectEntity cmbErrorTolerance;
        /// <summary>
        /// Mesh origin used by the mesh method. OnLoad always sets it to the zero point and it is
        /// not stored in settings. CreateCalculator passes it as MeshOrigin.
        /// </summary>
        private Brimeto.Vce.UI.Controls.CoordinateEdit edtObserverPos;
        private System.Windows.Forms.Label lblObserverPos;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl containerReportDefinition;
        private System.Windows.Forms.ComboBox cbReportDefinition;
        /// <summary>
        /// Volume passed to the calculator as its error tolerance. A NaN value leaves the
        /// calculator's ErrorTolerance untouched.
        /// </summary>
        private Brimeto.Vce.UI.Controls.VolumeEdit edtTssErrorTolerance;
        private System.Windows.Forms.Label lblErrorTolerance;
        private System.Windows.Forms.CheckBox chkOutputToDorsatra;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="command">JP-ExportEarthwork command instance</param>
        public JapaneseEarthworkReportCmdUI(Brimeto.Vce.UI.Interfaces.ICommand command)
            : base(command)
        {
            // A missing current project gives null here rather than an exception.
            m_Project = BrimetoOffice.TheOffice.CurrentProject == null ? null : BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            if (m_Project == null)
            {
                // Without a project, InitializeComponent is never called and no tools are created.
                return;
            }

            InitializeComponent();

            // tool
            Brimeto.Vce.UI.Interfaces.ICommand commandOfMagnet = BrimetoOffice.TheOffice.CommandProcessor.CommandList[MagnetSite.CommandKeys.ConstructionMagnets] as Brimeto.Vce.UI.Interfaces.ICommand;
            // The magnet tool is made only when its command is already in the command list. It
            // reuses that command's clean caption and small image.
            if(commandOfMagnet!=null)
            {
                m_CalculateSectionMagnetButtonTool = new ButtonTool(command.Key + "_SectionMagnet");
                m_CalculateSectionMagnetButtonTool.SharedProps.Caption = commandOfMagnet.CleanCaption();
                m_CalculateSectionMagnetButtonTool.SharedProps.AppearancesSmall.Appearance.Image = commandOfMagnet.ImageSmall.ToBitmap();
            }

            // The image service supplies the small icons from the current icon set for both
            // commands created below.
            IImageService imageService = Server.TheServer.ServiceProvider.GetService(typeof(IImageService)) as IImageService;
            IUiCommand commandOfCreateSurface = BrimetoOffice.TheOffice.CommandProcessor.CreateCommand(CreateSurfaceCmd.CommandKeySurface);
            if (commandOfCreateSurface != null)
            {
                m_CreateSurfaceButtonTool = new ButtonTool(Command.Key + "_CreateSurface");
                m_CreateSurfaceButtonTool.SharedProps.Caption = commandOfCreateSurface.CleanCaption();
                m_CreateSurfaceButtonTool.SharedProps.AppearancesSmall.Appearance.Image =
                    imageService.GetCommandImage(commandOfCreateSurface, IconSize.small, BrimetoOffice.TheOffice.ToolsManager.IconSetName).ToBitmap();
            }

            IUiCommand printCommand = BrimetoOffice.TheOffice.CommandProcessor.CreateCommand(JapaneseEarthworkReport.PrintCommandKey);
            if (printCommand != null)
            {
                m_PrintButtonTool = new ButtonTool(Command.Key + "_Print");
                m_PrintButtonTool.SharedProps.Caption = printCommand.CleanCaption();
                m_PrintButtonTool.SharedProps.AppearancesSmall.Appearance.Image =
                    imageService.GetCommandImage(printCommand, IconSize.small, BrimetoOffice.TheOffice.ToolsManager.IconSetName).ToBitmap();
            }

            // Gathers the tools in magnet, create-surface, print order, leaving out any whose
            // command was not found. The resulting array becomes the command's internal tools.
            List<ButtonTool> pTools = new List<ButtonTool>();
            if (commandOfMagnet != null)
            {
                pTools.Add(m_CalculateSectionMagnetButtonTool);
            }
            if (commandOfCreateSurface != null)
            {
                pTools.Add(m_CreateSurfaceButtonTool);
            }
            if (printCommand != null)
            {
                pTools.Add(m_PrintButtonTool);
            }

            Command.InternalTools = pTools.ToArray();
        }

        /// <summary>
        /// Dispose method
        /// </summary>
        /// <param name="disposing">Whether dispose the underlying components and unmanaged resources if their container class
        /// is in disposing status</param>
        protected override void Dispose(bool disposing)
        {
            //dispose the underlying components and unmanaged resources
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Unsubscribing stops the command host from calling TopCommandChanged on a disposed
            // form. Clearing the flag keeps a second Dispose from removing the handler twice.
            if(m_IsTopCommandChangedAttached)
            {
                //detach event listener
                BrimetoOffice.TheOffice.MainWindow.CommandHost.TopCommandChanged -= this.TopCommandChanged;
                m_IsTopCommandChangedAttached = false;
            }
            //invokes the base class's member
            base.Dispose(disposing);
        }

        /// <summary>
        /// Event indicates the tool has been clicked
        /// </summary>
        /// <param name="e">Tool click event arguments</param>
        internal void ToolClick(ToolClickEventArgs e)
        {
            // The clicked key is compared with each tool's key in turn. A null magnet tool is
            // compared as a null key.
            string sTag = e.Tool.Key;
            if (sTag == (m_CalculateSectionMagnetButtonTool == null ? null : m_CalculateSectionMagnetButtonTool.Key))
            {
                // Runs the magnet command with the JapaneseEarthworkReport type's GUID as its
                // argument.
                BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(MagnetSite.CommandKeys.ConstructionMagnets, false, typeof(JapaneseEarthworkReport).GUID);
            }
            else if (e.Tool.Key == m_CreateSurfaceButtonTool.Key)
            {
                // The create-surface and print clicks both go through ExportReportByApi with a
                // command key.
                ExportReportByApi(CreateSurfaceCmd.CommandKeySurface);
            }
            else if (e.Tool.Key == m_PrintButtonTool.Key)
            {
                ExportReportByApi(PrintCmd.PrintCommandKey);
            }
        }

        /// <summary>
        /// Report utility's API function
        /// </summary>
        /// <param name="tag">Report generation API string</param>
        private void ExportReportByApi(string tag)
        {
            // Only the plan report and height difference report keys go on. Any other tag returns
            // before any command runs or the list is touched.
            if(tag != PackagedStringTable.PlanReport
                && tag != PackagedStringTable.HeightDifferenceReport)
            {
                return;
            }
            // The selection is read before the command runs, because SetReportRDFOption below
            // clears and refills the list.
            ReportDefinition reportDefinition = cbReportDefinition.SelectedItem as ReportDefinition;

            // The command is looked up by its lower-case key first and created only when it isn't
            // listed. A command that can't be found or created is simply not run.
            IUiCommand commandOfMenu = BrimetoOffice.TheOffice.CommandProcessor.CommandList[tag.ToLowerInvariant()];
            if (commandOfMenu == null)
            {
                commandOfMenu = BrimetoOffice.TheOffice.CommandProcessor.CreateCommand(tag);
            }
            if (commandOfMenu != null)
            {
                ((System.Windows.Input.ICommand)commandOfMenu).Execute(null);
            }

            // Refills the list, then reselects the definition chosen before by its GUID. Null is
            // passed when nothing was selected, and the method's bool result is not used here.
            SetReportRDFOption();
            SetSelectedIndexCbReportDefinition(reportDefinition == null ? (Guid?)null : reportDefinition.ReportDefinitionGuid);
        }

        private void TopCommandChanged()
        {
            // Ignored while the form is filling its controls, after it is disposed, or when it has
            // no command.
            if (m_isDesignModel || IsDisposed || Command == null)
            {
                return;
            }
            // The list is refreshed only when this command is top again, and the current selection
            // is carried over by GUID.
            if (BrimetoOffice.TheOffice.MainWindow.CommandHost.IsTopCommand(Command))
            {
                ReportDefinition reportDefinition = cbReportDefinition.SelectedItem as ReportDefinition;
                SetReportRDFOption();
                SetSelectedIndexCbReportDefinition(reportDefinition == null ? (Guid?)null : reportDefinition.ReportDefinitionGuid);
            }
        }

        /// <summary>
        /// ユーザーホームで読み込んだ設定値をGUIに反映します
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Nothing is set up in the designer or without a project.
            if (DesignMode || m_Project == null)
            {
                return;
            }
            // Raised for the whole setup below. It must be cleared at the end, or every
            // CheckedChanged and ValueChanged handler stays inactive.
            m_isDesignModel = true;

            // Both pickers list all surface types and are registered for entity-added and other
            // model events before the saved selections are applied.
            cmbInitialSurface.RegisteredForEntityAdded = true;
            cmbInitialSurface.SetEntityType(SurfaceTypeLists.All, false);
            cmbInitialSurface.RegisteredForModelEventsExceptAdded = true;
            cmbFinalSurface.RegisteredForEntityAdded = true;
            cmbFinalSurface.SetEntityType(SurfaceTypeLists.All, false);
            cmbFinalSurface.RegisteredForModelEventsExceptAdded = true;

            // Restores the saved inputs after the pickers' entity types are set, so
            // SelectBySerialNumber works on the registered lists.
            SetCommandParameters();

            cmbInitialSurface.SelectOnAdd = false;
            cmbFinalSurface.SelectOnAdd = false;
            cmbInitialSurface.SearchSubContainer = true;
            cmbFinalSurface.SearchSubContainer = true;
            // The pickers' new-item action runs the create-surface command.
            cmbInitialSurface.NewCmdCallback = new Brimeto.Sdk.UI.NewCmdDelegate(CreateSurfaceCmd.RunThisCmd);
            cmbFinalSurface.NewCmdCallback = new Brimeto.Sdk.UI.NewCmdDelegate(CreateSurfaceCmd.RunThisCmd);
            // The mesh origin starts at the zero point in the world view's coordinate system, not
            // at a saved value.
            WorldView worldView = (WorldView)m_Project.GetMemberContainer(MandatoryContainers.World);
            edtObserverPos.SetCoordinate(
                Brimeto.Vce.Geometry.Point3D.Zero,
                m_Project,
                worldView.CoordinateSystemDefinition);
            // Limits the boundary picker to IPolyseg entities, which ValidateInitialValue,
            // CreateCalculator and boundaryPolyLine_Changed cast to.
            cmbErrorTolerance.AddTypeFilter(typeof(IPolyseg));

            SetReportRDFOption();

            // Subscribes only once, even if OnLoad runs again.
            if (!m_IsTopCommandChangedAttached)
            {
                BrimetoOffice.TheOffice.MainWindow.CommandHost.TopCommandChanged += this.TopCommandChanged;
                m_IsTopCommandChangedAttached = true;
            }

            m_isDesignModel = false;
        }

        /// <summary>
        /// initialize
        /// </summary>
        private void SetCommandParameters()
        {
            if (m_Project == null)
            {
                return;
            }

            ConstructionCommandsSettings constructionCommandsSettings = ConstructionCommandsSettings.ProvideObject(m_Project);
            if (constructionCommandsSettings == null)
            {
                return;
            }

            // A missing setting falls back to Mesh. A stored value outside the three known cases
            // checks no button, and GetComputationMethod then reports Composite.
            EarthworkCalculator.ComputationMethodType computationMethod = (EarthworkCalculator.ComputationMethodType)constructionCommandsSettings.GetInt32(sComputationMethod, (int)EarthworkCalculator.ComputationMethodType.Mesh);
            switch (computationMethod)
            {
                case EarthworkCalculator.ComputationMethodType.Mesh:
                    rbMeshDivisionMethod.Checked = true;
                    break;
                case EarthworkCalculator.ComputationMethodType.TIN:
                    rbTinDivisionMethod.Checked = true;
                    break;
                case EarthworkCalculator.ComputationMethodType.Composite:
                    rbCurveMethod.Checked = true;
                    break;
            }
            // Applies the enabled states directly from the restored buttons, because the
            // CheckedChanged handlers skip while m_isDesignModel is set. For Composite both flags
            // are false, so spacing, origin and datum elevation are all disabled.
            ComputationTypeRadioButton_Changed(rbMeshDivisionMethod.Checked, rbTinDivisionMethod.Checked);
            // The default of 0 means no saved surface, so the picker keeps whatever it already
            // shows.
            uint serialNumInitial = constructionCommandsSettings.GetUInt32(sInitialSurface, (uint)0);
            if (0 != serialNumInitial)
            {
                cmbInitialSurface.SelectBySerialNumber(serialNumInitial);
            }
            uint serialNumFinal = constructionCommandsSettings.GetUInt32(sFinalSurface, (uint)0);
            if (0 != serialNumFinal)
            {
                cmbFinalSurface.SelectBySerialNumber(serialNumFinal);
            }
            // Mesh spacing defaults to NaN, which ValidateSpacingIsValid rejects until a value is
            // entered. Datum elevation and error tolerance default to 0.
            edtMeshSpacing.SetDistance(constructionCommandsSettings.GetDouble(sMeshSpacing, double.NaN), m_Project);
            edtDatumElevation.SetElevation(constructionCommandsSettings.GetDouble(sDatumElevation, 0D), m_Project);
            edtTssErrorTolerance.SetVolume(constructionCommandsSettings.GetDouble(sErrorTolerance, 0D), m_Project);
            chkOutputDetail.Checked = constructionCommandsSettings.GetBoolean(sOutputDetail, false);
            chkCreateObject.Checked = constructionCommandsSettings.GetBoolean(sCreateObject, false);
            chkOutputToDorsatra.Checked = constructionCommandsSettings.GetBoolean(sOutputToDorsatra, false);
            // The document title defaults to the command's clean caption, and both PDF flags
            // default to false.
            m_DorsatraDocumentCaption = constructionCommandsSettings.GetString(sDorsatraDocument, Command.CleanCaption());
            m_DorsatraDocumentConvertPdf = constructionCommandsSettings.GetBoolean(sDorsatraDocumentConvertPDF, false);
            m_DorsatraDocumentOpenPdf = constructionCommandsSettings.GetBoolean(sDorsatraDocumentOpenPDF, false);
        }

        /// <summary>
        /// Store user parameter
        /// </summary>
        private void StoreCommandParameter()
        {
            if (m_Project == null)
            {
                return;
            }

            ConstructionCommandsSettings constructionCommandsSettings = ConstructionCommandsSettings.ProvideObject(m_Project);
            if (constructionCommandsSettings == null)
            {
                return;
            }
            // Writes every input back under the same keys that SetCommandParameters reads. The
            // method is called only after a committed export.
            constructionCommandsSettings.SetInt32(sComputationMethod, (int)GetComputationMethod());
            constructionCommandsSettings.SetDouble(sMeshSpacing, edtMeshSpacing.Distance);
            constructionCommandsSettings.SetUInt32(sInitialSurface, cmbInitialSurface.SelectedSerialNumber());
            constructionCommandsSettings.SetUInt32(sFinalSurface, cmbFinalSurface.SelectedSerialNumber());
            constructionCommandsSettings.SetDouble(sDatumElevation, edtDatumElevation.Elevation);
            constructionCommandsSettings.SetBoolean(sCreateObject, chkCreateObject.Checked);
            constructionCommandsSettings.SetDouble(sErrorTolerance, edtTssErrorTolerance.CubicVolume);
            constructionCommandsSettings.SetBoolean(sOutputDetail, chkOutputDetail.Checked);
            constructionCommandsSettings.SetBoolean(sOutputToDorsatra, chkOutputToDorsatra.Checked);
            // The Dorsatra title and PDF flags are saved only when Dorsatra output is checked, so
            // a run without it keeps the values saved earlier.
            if (chkOutputToDorsatra.Checked)
            {
                constructionCommandsSettings.SetString(sDorsatraDocument, m_DorsatraDocumentCaption);
                constructionCommandsSettings.SetBoolean(sDorsatraDocumentConvertPDF, m_DorsatraDocumentConvertPdf);
                constructionCommandsSettings.SetBoolean(sDorsatraDocumentOpenPDF, m_DorsatraDocumentOpenPdf);
            }
        }

        /// <summary>
        /// Local function fills report definition combobox with available report defintion names
        /// </summary>
        internal void SetReportRDFOption()
        {
            // Cleared first, so the list stays empty when the manager returns no definitions or
            // none for this report.
            cbReportDefinition.Items.Clear();
            ICollection<ReportDefinition> reportDefinitions = ReportManager.GetReportDefinitions(m_Project);
            if (reportDefinitions == null)
            {
                return;
            }
            // Keeps only the definitions whose ReportGuid equals the JapaneseEarthworkReport
            // type's GUID.
            reportDefinitions = reportDefinitions.Where(x => x.ReportGuid == typeof(JapaneseEarthworkReport).GUID).ToList();
            if (reportDefinitions == null || reportDefinitions.Count == 0)
            {
                return;
            }

            foreach (ReportDefinition item in reportDefinitions)
            {
                // A definition is listed only when its active layout file exists on disk.
                if (File.Exists(item.ActiveLayoutFile))
                {
                    cbReportDefinition.Items.Add(item);
                }
            }

            // Prefers the definition held by the command. Otherwise it takes the definition whose
            // own GUID equals the report type's GUID, searched in the filtered collection, so it
            // may be one whose layout file is missing and which was therefore not listed.
            JapaneseEarthworkReportCmd objCommand = this.Command as JapaneseEarthworkReportCmd;
            ReportDefinition currentDefinition = objCommand == null ? null : objCommand.EarthworkReportDefinition;

            if (currentDefinition == null)
            {
                currentDefinition = reportDefinitions.FirstOrDefault(x => x.ReportDefinitionGuid == typeof(JapaneseEarthworkReport).GUID);
            }
            
            // When selecting that definition by GUID succeeds, the method ends. Otherwise the
            // first listed item is chosen if there is one, and an empty list leaves nothing
            // selected.
            if (SetSelectedIndexCbReportDefinition(currentDefinition == null ? (Guid?)null : currentDefinition.ReportDefinitionGuid))
            {
                return;
            }

            if (cbReportDefinition.Items.Count > 0)
            {
                cbReportDefinition.SelectedIndex = 0;
            }
        }
        
        /// <summary>
        /// Get the value of computation method from gui
        /// </summary>
        /// <returns></returns>
        private EarthworkCalculator.ComputationMethodType GetComputationMethod()
        {
            // Composite is the fallback whenever neither mesh nor TIN is checked, including when
            // no button is checked at all.
            if (rbMeshDivisionMethod.Checked) { return EarthworkCalculator.ComputationMethodType.Mesh; }
            if (rbTinDivisionMethod.Checked) { return EarthworkCalculator.ComputationMethodType.TIN; }
            return EarthworkCalculator.ComputationMethodType.Composite;
        }

        /// <summary>
        /// Valid the information in userform
        /// </summary>
        /// <returns>true if the input is valid</returns>
        private bool ValidateForBUtton()
        {
            // The checks run in order and stop at the first failure, putting one error on one
            // control. Each surface must be a Model3D with triangles, the two must differ by
            // serial number, and together they must give a calculable area.
            if (null == cmbInitialSurface.SelectedEntity() as Model3D)
            {
                // Surface errors set here are not cleared by this method; a later value change on
                // either surface picker clears both in creationMethod_Changed.
                customProvider.SetError(cmbInitialSurface, StrongTypedStringTable.JapaneseEarthworkReportCmd_SelectSurface);
                return false;
            }
            else if (0 == (cmbInitialSurface.SelectedEntity() as Model3D).NumberOfTriangles)
            {
                customProvider.SetError(cmbInitialSurface, StrongTypedStringTable.JapaneseEarthworkReportCmd_NoCalculableArea);
                return false;
            }
            if (null == cmbFinalSurface.SelectedEntity() as Model3D)
            {
                customProvider.SetError(cmbFinalSurface, StrongTypedStringTable.JapaneseEarthworkReportCmd_SelectSurface);
                return false;
            }
            else if (0 == (cmbFinalSurface.SelectedEntity() as Model3D).NumberOfTriangles)
            {
                customProvider.SetError(cmbFinalSurface, StrongTypedStringTable.JapaneseEarthworkReportCmd_NoCalculableArea);
                return false;
            }

            // The same surface picked twice is rejected on the final surface picker, for example
            // when both pickers point at serial number 12.
            if ((cmbInitialSurface.SelectedEntity() as Model3D).SerialNumber == (cmbFinalSurface.SelectedEntity() as Model3D).SerialNumber)
            {
                customProvider.SetError(cmbFinalSurface, StrongTypedStringTable.JapaneseEarthworkReportCmd_SelectDifferentSurface);
                return false;
            }
            // A failed area check also marks the final surface picker.
            if (!ValidateInitialValue())
            {
                customProvider.SetError(cmbFinalSurface, StrongTypedStringTable.JapaneseEarthworkReportCmd_NoCalculableArea);
                return false;
            }

            // Only the chosen method's inputs are checked: spacing and then origin for mesh, datum
            // elevation for TIN, and nothing more for composite.
            if (rbMeshDivisionMethod.Checked)
            {
                if (!ValidateSpacingIsValid())
                {
                    return false;
                }
                return ValidateOriginIsValid();
            }
            else if (rbTinDivisionMethod.Checked)
            {
                return ValidateDatumElevationIsValid();
            }
            return true;
        }

        /// <summary>
        /// Validate the mesh spacing
        /// </summary>
        /// <returns></returns>
        private bool ValidateSpacingIsValid()
        {
            // Clears the earlier message first, so a valid value removes it.
            customProvider.SetError(edtMeshSpacing, "");
            double gui = edtMeshSpacing.Distance;
            // Spacing must be a number of at least 1 in the value Distance returns. For example
            // 0.5 or an empty NaN field fails, while 1.0 passes.
            if (double.IsNaN(gui) || gui < 1)
            {
                customProvider.SetError(edtMeshSpacing, StrongTypedStringTable.JapaneseEarthworkReportCmd_InputValidValue);
                return false;
            }
            return true;
        }
        private bool ValidateOriginIsValid()
        {
            customProvider.SetError(edtObserverPos, "");
            Point3D gui = edtObserverPos.Coordinate;
            // Only X and Y must be numbers; the elevation is not checked.
            if (double.IsNaN(gui.X) || double.IsNaN(gui.Y))
            {
                customProvider.SetError(edtObserverPos, StrongTypedStringTable.JapaneseEarthworkReportCmd_EnterValidCoordinate);
                return false;
            }
            return true;
        }
        private bool ValidateDatumElevationIsValid()
        {
            customProvider.SetError(edtDatumElevation, "");
            // The elevation is only checked for NaN, so any number passes, including 0 and
            // negative values.
            if (double.IsNaN(edtDatumElevation.Elevation))
            {
                customProvider.SetError(edtDatumElevation, StrongTypedStringTable.JapaneseEarthworkReportCmd_EnterElevation);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Validate that the surfaces and the boundary give a calculable area
        /// </summary>
        /// <returns></returns>
        private bool ValidateInitialValue()
        {
            Model3D initial = cmbInitialSurface.SelectedEntity() as Model3D;
            Model3D final = cmbFinalSurface.SelectedEntity() as Model3D;
            // Repeats the null and triangle checks, so the method gives false on its own for a
            // missing or empty surface.
            if (initial == null || final == null)
            {
                return false;
            }
            if (initial.NumberOfTriangles <= 0 || final.NumberOfTriangles <= 0)
            {
                return false;
            }

            // One PolySeg per surface, filled with the outlines extracted from its triangles.
            PolySeg initialPoly = new PolySeg();
            PolySeg finalPoly = new PolySeg();
            initialPoly.Add(initial.ExtractOutlines());
            finalPoly.Add(final.ExtractOutlines());

            // The boundary is optional; with no IPolyseg picked, polyseg stays null.
            IPolyseg boundary = cmbErrorTolerance.Entity as IPolyseg;
            PolySeg polyseg = boundary == null ? null : boundary.ComputePolySeg();

            // Without a boundary, it is enough for either surface to lie inside the other's
            // outline. Otherwise the region test below decides.
            if (polyseg == null)
            {
                if (initial.IsInsidePolyseg(finalPoly) || final.IsInsidePolyseg(initialPoly))
                {
                    return true;
                }
            }
            else
            {
                // Walks the boundary segments and samples points along each, stopping after the
                // first segment that has a sampled point inside or on both outlines.
                Brimeto.Vce.Geometry.PolySeg.Segment.Segment drawingToolDetail = polyseg.FirstSegment;
                bool bFlag = false;
                while (drawingToolDetail != null && !bFlag)
                {
                    // The sample count is the segment's 2D length divided by 0.05, truncated. A
                    // segment 1.0 long gives 20 points, and one 0.12 long gives 2.
                    int iCountLength = (int)(drawingToolDetail.Length2D / 0.05);
                    Point3D[] coordinate;
                    drawingToolDetail.ComputePoints(iCountLength, out coordinate);
                    // The inner loop keeps running after a hit; bFlag only ends the walk before
                    // the next segment.
                    for (int i = 0; i < coordinate.Length; ++i)
                    {
                        Point3D item = coordinate[i];
                        if (initialPoly.PointInPolyseg(item) != PolySegPointInPolyReturn.Out
                            && finalPoly.PointInPolyseg(item) != PolySegPointInPolyReturn.Out)
                        {
                            bFlag = true;
                        }
                    }
                    drawingToolDetail = polyseg.Next(drawingToolDetail);
                }
                // If no sampled boundary point lies in both outlines, the check fails.
                if (!bFlag)
                {
                    return false;
                }
                // When no boundary point lies outside either outline, the area is accepted without
                // building regions.
                if (!polyseg.Point3Ds().Any(point3D => initialPoly.PointInPolyseg(point3D) == PolySegPointInPolyReturn.Out
                    || finalPoly.PointInPolyseg(point3D) == PolySegPointInPolyReturn.Out))
                {
                    return true;
                }
            }

            //適切にリージョン作成できるか
            RegionBuilder rb = new RegionBuilder();
            // An outline goes into the region builder only when some point of the other outline is
            // not strictly inside it. For example, if the final surface lies wholly inside the
            // initial one, the initial outline is left out.
            if (finalPoly.Point3Ds().Any(point3D => initialPoly.PointInPolyseg(point3D) != PolySegPointInPolyReturn.In))
            {
                rb.Add(initialPoly);
            }
            if (initialPoly.Point3Ds().Any(point3D => finalPoly.PointInPolyseg(point3D) != PolySegPointInPolyReturn.In))
            {
                rb.Add(finalPoly);
            }
            // The boundary, when given, is always added.
            if (polyseg != null)
            {
                rb.Add(polyseg);
            }
            rb.Build();

            // Accepts the first built region whose area outline has no point outside the initial
            // outline, the final outline or the boundary. Any result other than Out counts as
            // inside.
            foreach (var region in rb.Regions())
            {
                PolySeg areaPolyseg = region.AreaPolyseg();
                if (areaPolyseg.Point3Ds().Any(point3D => initialPoly.PointInPolyseg(point3D) == PolySegPointInPolyReturn.Out))
                {
                    continue;
                }
                if (areaPolyseg.Point3Ds().Any(point3D => finalPoly.PointInPolyseg(point3D) == PolySegPointInPolyReturn.Out))
                {
                    continue;
                }
                if (polyseg != null &&
                    areaPolyseg.Point3Ds().Any(point3D => polyseg.PointInPolyseg(point3D) == PolySegPointInPolyReturn.Out))
                {
                    continue;
                }
                return true;
            }
            // No such region means there is no calculable area.
            return false;
        }

        /// <summary>
        /// Execute earthwork calculation and report generation
        /// </summary>
        /// <returns></returns>
        private bool ValidateForOKButton()
        {
            // Everything after this point runs only on fully validated input.
            if (!ValidateForBUtton())
            {
                return false;
            }
            // The calculator is built from the validated controls before any dialog opens.
            EarthworkCalculator.EarthWorkReportCalculator calculator = CreateCalculator();
            if (calculator == null)
            {
                return false;
            }

            if (chkOutputToDorsatra.Checked)
            {
                // With Dorsatra output, the export folder must be set and the output dialog
                // accepted. Cancelling returns false and leaves the fields as they were.
                if (!ExportDorsatraCmd.CheckExportFolderIsSetted(Command as CommandBaseJapan))
                {
                    return false;
                }

                using (OutputReportToDorsatraDialog dlg = new OutputReportToDorsatraDialog((Command as CommandBaseJapan)))
                {
                    dlg.DocumentTitle = m_DorsatraDocumentCaption;
                    dlg.ConvertToPdf = m_DorsatraDocumentConvertPdf;
                    dlg.OpenPdf = m_DorsatraDocumentOpenPdf;

                    if (dlg.ShowDialog(this) != DialogResult.OK)
                    {
                        return false;
                    }
                    // The dialog's answers replace the fields, so they go onto the report and
                    // become the next defaults.
                    m_DorsatraDocumentCaption = dlg.DocumentTitle;
                    m_DorsatraDocumentConvertPdf = dlg.ConvertToPdf;
                    m_DorsatraDocumentOpenPdf = dlg.OpenPdf;
                }
            }

            WorldView worldView = (WorldView)m_Project.GetMemberContainer(MandatoryContainers.World);

            // The begin mark groups the work below as one user action, under the command's
            // caption. It is matched by the end mark after the transacted block.
            m_Project.TransactionManager.AddBeginMark(CommandGranularity.UserAction, Command.Caption);

            ITransactionControl transaction = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.TransactionManager;

            // Commit is reached only after the calculation has succeeded and the report has been
            // passed to the export command.
            using (TransactMethodCall transactMethodCall = new TransactMethodCall((Brimeto.Vce.Interfaces.Core.ITransactionCollector)transaction))
            {
                // The current cursor is kept so the finally block can restore it.
                Cursor cursor = this.Cursor;
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    // The world view's graphics cache is paused for the calculation and export.
                    // The finally block resumes it, also after an early return or exception.
                    worldView.PauseGraphicsCache(true);
                    calculator.Calculate(null);
                    if (!calculator.CalculationSucceeded)
                    {
                        return false;
                    }
                    // Uses the selected definition, or the report type's GUID when nothing is
                    // selected.
                    ReportDefinition reportDefinition = cbReportDefinition.SelectedItem as ReportDefinition;
                    JapaneseEarthworkReport report = (reportDefinition != null
                        ? ReportManager.CreateReport(reportDefinition, m_Project)
                        : ReportManager.CreateReport(typeof(JapaneseEarthworkReport).GUID, m_Project)) as JapaneseEarthworkReport;
                    // The created object must be a JapaneseEarthworkReport, or the run fails.
                    if (report == null)
                    {
                        return false;
                    }

                    // Copies the output options and the calculated calculator onto the report
                    // before the export command runs with it.
                    report.OutputDetail = chkOutputDetail.Checked;
                    report.OutputToDorsatra = chkOutputToDorsatra.Checked;
                    report.DorsatraOpenPdf = m_DorsatraDocumentOpenPdf;
                    report.DorsatraDocumentTitle = m_DorsatraDocumentCaption;
                    report.DorsatraConvertToPdf = m_DorsatraDocumentConvertPdf;

                    report.CreateVolumeObject = chkCreateObject.Checked;
                    report.SetCalculator(calculator);
                    BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(ExportReportJpCmd.CommandKey, false, report);

                    transactMethodCall.Commit();

                    // Inputs are stored only after the commit, so a failed run leaves the
                    // previously saved inputs in place.
                    StoreCommandParameter();
                }
                finally
                {
                    this.Cursor = cursor;
                    worldView.PauseGraphicsCache(false);
                }
            }

            m_Project.TransactionManager.AddEndMark(CommandGranularity.UserAction);

            return true;
        }

        /// <summary>
        /// Create calculator instance
        /// </summary>
        /// <returns></returns>
        private EarthworkCalculator.EarthWorkReportCalculator CreateCalculator()
        {
            // The calculator class follows the checked button in the same order as
            // GetComputationMethod. Mesh gets spacing and origin, TIN gets datum elevation, and
            // composite gets nothing extra.
            Model3D initial = cmbInitialSurface.SelectedEntity() as Model3D;
            Model3D final = cmbFinalSurface.SelectedEntity() as Model3D;
            EarthworkCalculator.EarthWorkReportCalculator calculator;
            if (rbMeshDivisionMethod.Checked)
            {
                calculator = new EarthworkCalculator.MeshEarthwrokCalculator(m_Project, initial, final);
                (calculator as EarthworkCalculator.MeshEarthwrokCalculator).Spacing = edtMeshSpacing.Distance;
                (calculator as EarthworkCalculator.MeshEarthwrokCalculator).MeshOrigin = edtObserverPos.Coordinate;
            }
            else if (rbTinDivisionMethod.Checked)
            {
                calculator = new EarthworkCalculator.TINDivisionEarthworkCalculator(m_Project, initial, final);
                (calculator as EarthworkCalculator.TINDivisionEarthworkCalculator).DatumElevation = edtDatumElevation.Elevation;
            }
            else
            {
                calculator = new EarthworkCalculator.CompositeEarthworkCalculator(m_Project, initial, final);
            }

            // A NaN tolerance leaves ErrorTolerance unset.
            double errorTolerance = edtTssErrorTolerance.CubicVolume;
            if (!double.IsNaN(errorTolerance))
            {
                calculator.ErrorTolerance = errorTolerance;
            }

            // Only a closed line becomes the boundary, together with the picker's serial number. A
            // missing, non-polyseg or open line is ignored, and the calculation runs without a
            // boundary.
            IPolyseg polyseg = cmbErrorTolerance.Entity as IPolyseg;
            PolySeg poly = polyseg == null ? null : polyseg.ComputePolySeg();

            //閉じているか確認
            if (poly != null && poly.IsClosed)
            {
                calculator.Boundary = poly;
                calculator.BoundarySerial = cmbErrorTolerance.SerialNumber;
            }
            return calculator;
        }

        #region event handler

        /// <summary>
        /// Enables the inputs that belong to the selected computation method
        /// </summary>
        /// <param name="isMeshMethod">true if the mesh division method is selected</param>
        /// <param name="isTinMethod">true if the TIN division method is selected</param>
        private void ComputationTypeRadioButton_Changed(bool isMeshMethod, bool isTinMethod)
        {
            // Clears the errors on all three method inputs, because an input that becomes disabled
            // could still show one from the previous method.
            customProvider.SetError(edtMeshSpacing, "");
            customProvider.SetError(edtObserverPos, "");
            customProvider.SetError(edtDatumElevation, "");
            // Spacing and origin are enabled only for mesh, and datum elevation only for TIN.
            edtMeshSpacing.Enabled = isMeshMethod;
            edtObserverPos.Enabled = isMeshMethod;
            edtDatumElevation.Enabled = isTinMethod;
        }

        private void rbMeshDivisionMethod_CheckedChanged(object sender, EventArgs e)
        {
            if (m_isDesignModel)
            {
                return;
            }
            // Acts only for the button that became checked, so the event from the button being
            // cleared does nothing.
            if (rbMeshDivisionMethod.Checked)
            {
                ComputationTypeRadioButton_Changed(true, false);
            }
        }

        private void rbTinDivisionMethod_CheckedChanged(object sender, EventArgs e)
        {
            if (m_isDesignModel)
            {
                return;
            }
            // Same pattern as the mesh handler, enabling only the datum elevation.
            if (rbTinDivisionMethod.Checked)
            {
                ComputationTypeRadioButton_Changed(false, true);
            }
        }

        private void rbCurveMethod_CheckedChanged(object sender, EventArgs e)
        {
            if (m_isDesignModel)
            {
                return;
            }
            // Composite passes false for both flags, disabling every method input.
            if (rbCurveMethod.Checked)
            {
                ComputationTypeRadioButton_Changed(false, false);
            }
        }

        private void ultraExplorerBar_GroupCollapsing(object sender, CancelableGroupEventArgs e)
        {
            // Cancels collapsing for any group whose expansion indicator is not explicitly True.
            // All four groups set it False, so none can collapse.
            if (e.Group.Settings.ShowExpansionIndicator != DefaultableBoolean.True)
            {
                e.Cancel = true;
            }
        }

        private void btlCreateDorsatraPaper_Click(object sender, System.EventArgs e)
        {
            // Runs the same export as OK but keeps the form open. Both buttons are disabled during
            // the run so a second click can't start another.
            btlCreateDorsatraPaper.Enabled = false;
            Ok.Enabled = false;

            // The result is not used, because the form stays open either way.
            ValidateForOKButton();

            btlCreateDorsatraPaper.Enabled = true;
            Ok.Enabled = true;
        }

        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            CloseCommand();
        }

        private void okButton_Click(object sender, System.EventArgs e)
        {
            btlCreateDorsatraPaper.Enabled = false;
            Ok.Enabled = false;

            // The command closes only when the export succeeds. On failure the form stays open and
            // shows its error marks.
            if (ValidateForOKButton()) { CloseCommand(); }

            btlCreateDorsatraPaper.Enabled = true;
            Ok.Enabled = true;
        }

        private void meshSpacing_Changed(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            if (m_isDesignModel)
            {
                return;
            }

            // Validates as the value changes, so an error appears before OK is pressed.
            ValidateSpacingIsValid();
        }

        private void observerPos_Changed(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            if (m_isDesignModel)
            {
                return;
            }

            // Validates the origin on each change, like the spacing handler.
            ValidateOriginIsValid();
        }

        private void datumElevation_Changed(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            if (m_isDesignModel)
            {
                return;
            }

            // Validates the datum elevation on each change, like the spacing handler.
            ValidateDatumElevationIsValid();
        }

        private void boundaryPolyLine_Changed(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            if (m_isDesignModel)
            {
                return;
            }

            // Clears the earlier error first. An empty pick leaves no error, since the boundary is
            // optional.
            this.customProvider.SetError(cmbErrorTolerance, "");
            var entity = cmbErrorTolerance.Entity;
            if (entity == null)
            {
                return;
            }
            PolySeg poly = (entity as IPolyseg) == null ? null : (entity as IPolyseg).ComputePolySeg();
            // A non-polyseg entity or an open line is flagged here; CreateCalculator would not use
            // it as a boundary.
            if (poly == null || !poly.IsClosed)
            {
                customProvider.SetError(cmbErrorTolerance, StrongTypedStringTable.JapaneseEarthworkReportCmd_SelectCloseLine);
            }
        }

        private void creationMethod_Changed(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            // Any surface change clears both surface errors, which ValidateForBUtton sets but
            // never clears. Unlike the other handlers, it also runs while the form is filling.
            customProvider.SetError(cmbInitialSurface, "");
            customProvider.SetError(cmbFinalSurface, "");
        }
        #endregion

        #region Designer

        /// <summary>
        /// Designer layout: builds four non-collapsible explorer-bar groups for report definition,
        /// computation method, surfaces with the method inputs and boundary, and output options,
        /// then applies resources. It wires Ok, Cancel and the Dorsatra button's Click, the radio
        /// buttons' CheckedChanged and the edits' ValueChanged to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JapaneseEarthworkReportCmdUI));
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            this.containerReportDefinition = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.cbReportDefinition = new System.Windows.Forms.ComboBox();
            this.containerComputationMethod = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.rbCurveMethod = new System.Windows.Forms.RadioButton();
            this.rbTinDivisionMethod = new System.Windows.Forms.RadioButton();
            this.rbMeshDivisionMethod = new System.Windows.Forms.RadioButton();
            this.containerSurfaces = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.edtObserverPos = new Brimeto.Vce.UI.Controls.CoordinateEdit();
            this.lblObserverPos = new System.Windows.Forms.Label();
            this.cmbErrorTolerance = new Brimeto.Vce.UI.Controls.SelectEntity();
            this.lblBoundary = new System.Windows.Forms.Label();
            this.edtDatumElevation = new Brimeto.Vce.UI.Controls.ElevationEdit();
            this.edtMeshSpacing = new Brimeto.Vce.UI.Controls.DistanceEdit();
            this.lblMeshSpacing = new System.Windows.Forms.Label();
            this.lblDatumElevation = new System.Windows.Forms.Label();
            this.cmbInitialSurface = new Brimeto.Vce.UI.Controls.ComboBoxEntityPicker();
            this.customProvider = new Brimeto.Vce.UI.Controls.StatusProvider(this.components);
            this.lblInitialSurface = new System.Windows.Forms.Label();
            this.cmbFinalSurface = new Brimeto.Vce.UI.Controls.ComboBoxEntityPicker();
            this.lblFinalSurface = new System.Windows.Forms.Label();
            this.containerOutputOptions = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.edtTssErrorTolerance = new Brimeto.Vce.UI.Controls.VolumeEdit();
            this.lblErrorTolerance = new System.Windows.Forms.Label();
            this.chkCreateObject = new System.Windows.Forms.CheckBox();
            this.chkOutputDetail = new System.Windows.Forms.CheckBox();
            this.btlCreateDorsatraPaper = new System.Windows.Forms.Button();
            this.ultraExplorerBar = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.chkOutputToDorsatra = new System.Windows.Forms.CheckBox();
            this.ButtonPanel.SuspendLayout();
            this.containerReportDefinition.SuspendLayout();
            this.containerComputationMethod.SuspendLayout();
            this.containerSurfaces.SuspendLayout();
            this.containerOutputOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar)).BeginInit();
            this.ultraExplorerBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Controls.Add(this.btlCreateDorsatraPaper);
            resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
            this.ButtonPanel.Controls.SetChildIndex(this.Ok, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.Cancel, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.btlCreateDorsatraPaper, 0);
            // 
            // Cancel
            // 
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // Ok
            // 
            resources.ApplyResources(this.Ok, "Ok");
            this.Ok.Click += new System.EventHandler(this.okButton_Click);
            // 
            // containerReportDefinition
            // 
            this.containerReportDefinition.Controls.Add(this.cbReportDefinition);
            resources.ApplyResources(this.containerReportDefinition, "containerReportDefinition");
            this.containerReportDefinition.Name = "containerReportDefinition";
            // 
            // cbReportDefinition
            // 
            resources.ApplyResources(this.cbReportDefinition, "cbReportDefinition");
            this.cbReportDefinition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReportDefinition.FormattingEnabled = true;
            this.cbReportDefinition.Name = "cbReportDefinition";
            // 
            // containerComputationMethod
            // 
            this.containerComputationMethod.Controls.Add(this.rbCurveMethod);
            this.containerComputationMethod.Controls.Add(this.rbTinDivisionMethod);
            this.containerComputationMethod.Controls.Add(this.rbMeshDivisionMethod);
            resources.ApplyResources(this.containerComputationMethod, "containerComputationMethod");
            this.containerComputationMethod.Name = "containerComputationMethod";
            // 
            // rbCurveMethod
            // 
            resources.ApplyResources(this.rbCurveMethod, "rbCurveMethod");
            this.rbCurveMethod.BackColor = System.Drawing.Color.Transparent;
            this.rbCurveMethod.Name = "rbCurveMethod";
            this.rbCurveMethod.TabStop = true;
            this.rbCurveMethod.UseVisualStyleBackColor = false;
            this.rbCurveMethod.CheckedChanged += new System.EventHandler(this.rbCurveMethod_CheckedChanged);
            // 
            // rbTinDivisionMethod
            // 
            resources.ApplyResources(this.rbTinDivisionMethod, "rbTinDivisionMethod");
            this.rbTinDivisionMethod.BackColor = System.Drawing.Color.Transparent;
            this.rbTinDivisionMethod.Name = "rbTinDivisionMethod";
            this.rbTinDivisionMethod.TabStop = true;
            this.rbTinDivisionMethod.UseVisualStyleBackColor = false;
            this.rbTinDivisionMethod.CheckedChanged += new System.EventHandler(this.rbTinDivisionMethod_CheckedChanged);
            // 
            // rbMeshDivisionMethod
            // 
            resources.ApplyResources(this.rbMeshDivisionMethod, "rbMeshDivisionMethod");
            this.rbMeshDivisionMethod.BackColor = System.Drawing.Color.Transparent;
            this.rbMeshDivisionMethod.Name = "rbMeshDivisionMethod";
            this.rbMeshDivisionMethod.TabStop = true;
            this.rbMeshDivisionMethod.UseVisualStyleBackColor = false;
            this.rbMeshDivisionMethod.CheckedChanged += new System.EventHandler(this.rbMeshDivisionMethod_CheckedChanged);
            // 
            // containerSurfaces
            // 
            this.containerSurfaces.Controls.Add(this.edtObserverPos);
            this.containerSurfaces.Controls.Add(this.lblObserverPos);
            this.containerSurfaces.Controls.Add(this.cmbErrorTolerance);
            this.containerSurfaces.Controls.Add(this.lblBoundary);
            this.containerSurfaces.Controls.Add(this.edtDatumElevation);
            this.containerSurfaces.Controls.Add(this.edtMeshSpacing);
            this.containerSurfaces.Controls.Add(this.lblMeshSpacing);
            this.containerSurfaces.Controls.Add(this.lblDatumElevation);
            this.containerSurfaces.Controls.Add(this.cmbInitialSurface);
            this.containerSurfaces.Controls.Add(this.lblInitialSurface);
            this.containerSurfaces.Controls.Add(this.cmbFinalSurface);
            this.containerSurfaces.Controls.Add(this.lblFinalSurface);
            resources.ApplyResources(this.containerSurfaces, "containerSurfaces");
            this.containerSurfaces.Name = "containerSurfaces";
            // 
            // edtObserverPos
            // 
            this.edtObserverPos.AllowedPickerTypes = null;
            resources.ApplyResources(this.edtObserverPos, "edtObserverPos");
            this.edtObserverPos.AngleCursorStyle = Brimeto.Sdk.UI.AngleStyle.Arc;
            this.edtObserverPos.AutoTabInGrid = false;
            this.edtObserverPos.BackColor = System.Drawing.Color.Transparent;
            this.edtObserverPos.ClientAreaText = "";
            this.edtObserverPos.CoordinateType = new Brimeto.Vce.Interfaces.Units.CoordinateType[1];
            this.edtObserverPos.DefaultPickerType = Brimeto.Vce.Graphics.PickerType.NoPick;
            this.edtObserverPos.DisplayPointID = false;
            ((Brimeto.Vce.Interfaces.Units.AngularDesignerProperties)this.edtObserverPos.FormatProperty).SingleRevolutionMode = 2;
            this.edtObserverPos.KeyboardOnlyInput = false;
            this.edtObserverPos.Name = "edtObserverPos";
            this.edtObserverPos.RubberBoxCursorAngle = 0D;
            this.edtObserverPos.ShowElevationIf3D = false;
            this.edtObserverPos.StatusProvider = null;
            this.edtObserverPos.TabsNeeded = 1;
            this.edtObserverPos.UseVisualSnaps = true;
            this.edtObserverPos.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.observerPos_Changed);
            // 
            // lblObserverPos
            // 
            resources.ApplyResources(this.lblObserverPos, "lblObserverPos");
            this.lblObserverPos.BackColor = System.Drawing.Color.Transparent;
            this.lblObserverPos.Name = "lblObserverPos";
            // 
            // cmbErrorTolerance
            // 
            resources.ApplyResources(this.cmbErrorTolerance, "cmbErrorTolerance");
            this.cmbErrorTolerance.AutoSelect = false;
            this.cmbErrorTolerance.AutoTabInGrid = false;
            this.cmbErrorTolerance.BackColor = System.Drawing.Color.Transparent;
            this.cmbErrorTolerance.BackColorTextBox = System.Drawing.SystemColors.Window;
            this.cmbErrorTolerance.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Select;
            this.cmbErrorTolerance.IncludeTypeDescription = true;
            this.cmbErrorTolerance.Name = "cmbErrorTolerance";
            this.cmbErrorTolerance.ReadOnly = true;
            this.cmbErrorTolerance.StatusProvider = null;
            this.cmbErrorTolerance.TabsNeeded = 0;
            this.cmbErrorTolerance.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.boundaryPolyLine_Changed);
            // 
            // lblBoundary
            // 
            resources.ApplyResources(this.lblBoundary, "lblBoundary");
            this.lblBoundary.BackColor = System.Drawing.Color.Transparent;
            this.lblBoundary.Name = "lblBoundary";
            // 
            // edtDatumElevation
            // 
            resources.ApplyResources(this.edtDatumElevation, "edtDatumElevation");
            this.edtDatumElevation.BackColor = System.Drawing.Color.Transparent;
            this.edtDatumElevation.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Default;
            ((Brimeto.Vce.Interfaces.Units.AngularDesignerProperties)this.edtDatumElevation.FormatProperty).SingleRevolutionMode = 2;
            this.edtDatumElevation.Name = "edtDatumElevation";
            this.edtDatumElevation.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.datumElevation_Changed);
            // 
            // edtMeshSpacing
            // 
            resources.ApplyResources(this.edtMeshSpacing, "edtMeshSpacing");
            this.edtMeshSpacing.BackColor = System.Drawing.Color.Transparent;
            this.edtMeshSpacing.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Default;
            this.edtMeshSpacing.DistanceMin = 0D;
            this.edtMeshSpacing.Name = "edtMeshSpacing";
            this.edtMeshSpacing.ShowCircleCursor = false;
            this.edtMeshSpacing.StatusProvider = null;
            this.edtMeshSpacing.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.meshSpacing_Changed);
            // 
            // lblMeshSpacing
            // 
            resources.ApplyResources(this.lblMeshSpacing, "lblMeshSpacing");
            this.lblMeshSpacing.BackColor = System.Drawing.Color.Transparent;
            this.lblMeshSpacing.Name = "lblMeshSpacing";
            // 
            // lblDatumElevation
            // 
            resources.ApplyResources(this.lblDatumElevation, "lblDatumElevation");
            this.lblDatumElevation.BackColor = System.Drawing.Color.Transparent;
            this.lblDatumElevation.Name = "lblDatumElevation";
            // 
            // cmbInitialSurface
            // 
            this.cmbInitialSurface.AllowNone = false;
            resources.ApplyResources(this.cmbInitialSurface, "cmbInitialSurface");
            this.cmbInitialSurface.BackColor = System.Drawing.Color.Transparent;
            this.cmbInitialSurface.GetEntities = null;
            this.cmbInitialSurface.Name = "cmbInitialSurface";
            this.cmbInitialSurface.SelectOnAdd = true;
            this.cmbInitialSurface.StatusProvider = this.customProvider;
            this.cmbInitialSurface.UseSelectionEngine = true;
            this.cmbInitialSurface.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.creationMethod_Changed);
            // 
            // lblInitialSurface
            // 
            resources.ApplyResources(this.lblInitialSurface, "lblInitialSurface");
            this.lblInitialSurface.BackColor = System.Drawing.Color.Transparent;
            this.lblInitialSurface.Name = "lblInitialSurface";
            // 
            // cmbFinalSurface
            // 
            this.cmbFinalSurface.AllowNone = false;
            resources.ApplyResources(this.cmbFinalSurface, "cmbFinalSurface");
            this.cmbFinalSurface.BackColor = System.Drawing.Color.Transparent;
            this.cmbFinalSurface.GetEntities = null;
            this.cmbFinalSurface.Name = "cmbFinalSurface";
            this.cmbFinalSurface.SelectOnAdd = true;
            this.cmbFinalSurface.StatusProvider = this.customProvider;
            this.cmbFinalSurface.UseSelectionEngine = true;
            this.cmbFinalSurface.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.creationMethod_Changed);
            // 
            // lblFinalSurface
            // 
            resources.ApplyResources(this.lblFinalSurface, "lblFinalSurface");
            this.lblFinalSurface.BackColor = System.Drawing.Color.Transparent;
            this.lblFinalSurface.Name = "lblFinalSurface";
            // 
            // containerOutputOptions
            // 
            this.containerOutputOptions.Controls.Add(this.chkOutputToDorsatra);
            this.containerOutputOptions.Controls.Add(this.edtTssErrorTolerance);
            this.containerOutputOptions.Controls.Add(this.lblErrorTolerance);
            this.containerOutputOptions.Controls.Add(this.chkCreateObject);
            this.containerOutputOptions.Controls.Add(this.chkOutputDetail);
            resources.ApplyResources(this.containerOutputOptions, "containerOutputOptions");
            this.containerOutputOptions.Name = "containerOutputOptions";
            // 
            // edtTssErrorTolerance
            // 
            resources.ApplyResources(this.edtTssErrorTolerance, "edtTssErrorTolerance");
            this.edtTssErrorTolerance.BackColor = System.Drawing.Color.Transparent;
            this.edtTssErrorTolerance.Name = "edtTssErrorTolerance";
            // 
            // lblErrorTolerance
            // 
            resources.ApplyResources(this.lblErrorTolerance, "lblErrorTolerance");
            this.lblErrorTolerance.BackColor = System.Drawing.Color.Transparent;
            this.lblErrorTolerance.Name = "lblErrorTolerance";
            // 
            // chkCreateObject
            // 
            resources.ApplyResources(this.chkCreateObject, "chkCreateObject");
            this.chkCreateObject.BackColor = System.Drawing.Color.Transparent;
            this.chkCreateObject.Name = "chkCreateObject";
            this.chkCreateObject.UseVisualStyleBackColor = false;
            // 
            // chkOutputDetail
            // 
            resources.ApplyResources(this.chkOutputDetail, "chkOutputDetail");
            this.chkOutputDetail.BackColor = System.Drawing.Color.Transparent;
            this.chkOutputDetail.Name = "chkOutputDetail";
            this.chkOutputDetail.UseVisualStyleBackColor = false;
            // 
            // btlCreateDorsatraPaper
            // 
            resources.ApplyResources(this.btlCreateDorsatraPaper, "btlCreateDorsatraPaper");
            this.btlCreateDorsatraPaper.Name = "btlCreateDorsatraPaper";
            this.btlCreateDorsatraPaper.UseVisualStyleBackColor = true;
            this.btlCreateDorsatraPaper.Click += new System.EventHandler(this.btlCreateDorsatraPaper_Click);
            // 
            // ultraExplorerBar
            // 
            this.ultraExplorerBar.AcceptsFocus = Infragistics.Win.DefaultableBoolean.False;
            this.ultraExplorerBar.AnimationEnabled = false;
            this.ultraExplorerBar.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraExplorerBar.Controls.Add(this.containerSurfaces);
            this.ultraExplorerBar.Controls.Add(this.containerOutputOptions);
            this.ultraExplorerBar.Controls.Add(this.containerComputationMethod);
            this.ultraExplorerBar.Controls.Add(this.containerReportDefinition);
            resources.ApplyResources(this.ultraExplorerBar, "ultraExplorerBar");
            ultraExplorerBarGroup1.Container = this.containerReportDefinition;
            ultraExplorerBarGroup1.Key = "ReportDefinition";
            ultraExplorerBarGroup1.Settings.ContainerHeight = 30;
            ultraExplorerBarGroup1.Settings.HeaderVisible = Infragistics.Win.DefaultableBoolean.False;
            ultraExplorerBarGroup1.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
            ultraExplorerBarGroup1.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            resources.ApplyResources(ultraExplorerBarGroup1, "ultraExplorerBarGroup1");
            ultraExplorerBarGroup1.ForceApplyResources = "";
            ultraExplorerBarGroup2.Container = this.containerComputationMethod;
            ultraExplorerBarGroup2.Key = "ComputationMethod";
            ultraExplorerBarGroup2.Settings.ContainerHeight = 80;
            ultraExplorerBarGroup2.Settings.HeaderVisible = Infragistics.Win.DefaultableBoolean.True;
            ultraExplorerBarGroup2.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
            ultraExplorerBarGroup2.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            resources.ApplyResources(ultraExplorerBarGroup2, "ultraExplorerBarGroup2");
            ultraExplorerBarGroup2.ForceApplyResources = "";
            ultraExplorerBarGroup3.Container = this.containerSurfaces;
            ultraExplorerBarGroup3.Key = "Surfaces";
            ultraExplorerBarGroup3.Settings.ContainerHeight = 230;
            ultraExplorerBarGroup3.Settings.HeaderVisible = Infragistics.Win.DefaultableBoolean.True;
            ultraExplorerBarGroup3.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
            ultraExplorerBarGroup3.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            resources.ApplyResources(ultraExplorerBarGroup3, "ultraExplorerBarGroup3");
            ultraExplorerBarGroup3.ForceApplyResources = "";
            ultraExplorerBarGroup4.Container = this.containerOutputOptions;
            ultraExplorerBarGroup4.Key = "OutputOptions";
            ultraExplorerBarGroup4.Settings.ContainerHeight = 110;
            ultraExplorerBarGroup4.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
            ultraExplorerBarGroup4.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            resources.ApplyResources(ultraExplorerBarGroup4, "ultraExplorerBarGroup4");
            ultraExplorerBarGroup4.ForceApplyResources = "";
            this.ultraExplorerBar.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2,
            ultraExplorerBarGroup3,
            ultraExplorerBarGroup4});
            this.ultraExplorerBar.GroupSettings.ItemAreaInnerMargins.Bottom = 0;
            this.ultraExplorerBar.GroupSettings.ItemAreaInnerMargins.Left = 0;
            this.ultraExplorerBar.GroupSettings.ItemAreaInnerMargins.Right = 0;
            this.ultraExplorerBar.GroupSettings.ItemAreaInnerMargins.Top = 0;
            this.ultraExplorerBar.GroupSettings.ItemAreaOuterMargins.Bottom = 0;
            this.ultraExplorerBar.GroupSettings.ItemAreaOuterMargins.Left = 0;
            this.ultraExplorerBar.GroupSettings.ItemAreaOuterMargins.Right = 0;
            this.ultraExplorerBar.GroupSettings.ItemAreaOuterMargins.Top = 0;
            this.ultraExplorerBar.GroupSpacing = 4;
            this.ultraExplorerBar.Margins.Bottom = 4;
            this.ultraExplorerBar.Margins.Left = 4;
            this.ultraExplorerBar.Margins.Right = 4;
            this.ultraExplorerBar.Margins.Top = 4;
            this.ultraExplorerBar.Name = "ultraExplorerBar";
            this.ultraExplorerBar.SettingsKey = "JapaneseEarthworkReportCmdUI.ultraExplorerBar";
            this.ultraExplorerBar.ShowDefaultContextMenu = false;
            this.ultraExplorerBar.TabStop = false;
            this.ultraExplorerBar.UseLargeGroupHeaderImages = Infragistics.Win.DefaultableBoolean.False;
            this.ultraExplorerBar.GroupCollapsing += new Infragistics.Win.UltraWinExplorerBar.GroupCollapsingEventHandler(this.ultraExplorerBar_GroupCollapsing);
            // 
            // chkOutputToDorsatra
            // 
            resources.ApplyResources(this.chkOutputToDorsatra, "chkOutputToDorsatra");
            this.chkOutputToDorsatra.BackColor = System.Drawing.Color.Transparent;
            this.chkOutputToDorsatra.Name = "chkOutputToDorsatra";
            this.chkOutputToDorsatra.UseVisualStyleBackColor = false;
            // 
            // JapaneseEarthworkReportCmdUI
            // 
            this.AcceptButton = this.Ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.Controls.Add(this.ultraExplorerBar);
            this.Name = "JapaneseEarthworkReportCmdUI";
            this.Controls.SetChildIndex(this.ButtonPanel, 0);
            this.Controls.SetChildIndex(this.ultraExplorerBar, 0);
            this.ButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar)).EndInit();
            this.ultraExplorerBar.ResumeLayout(false);
            this.containerReportDefinition.ResumeLayout(false);
            this.containerComputationMethod.ResumeLayout(false);
            this.containerComputationMethod.PerformLayout();
            this.containerSurfaces.ResumeLayout(false);
            this.containerSurfaces.PerformLayout();
            this.containerOutputOptions.ResumeLayout(false);
            this.containerOutputOptions.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
