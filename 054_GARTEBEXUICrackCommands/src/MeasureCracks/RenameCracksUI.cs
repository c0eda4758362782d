/*
 * Renames the cracks in the current global selection. The user picks one of four modes with radio
 * buttons (prefix, suffix, add a constant to the numeric part, number from a start value) and
 * types the text for it, then previews old and new IDs in a grid before committing.
 * getSelectedCracks takes a fresh snapshot of the selected cracks for each pass, and each pass
 * sorts that snapshot with this class's comparer and resets _gridNo to 0 first. This matters
 * because the numbering mode uses _gridNo up, one step per crack in sorted order, so preview,
 * validation and rename all compute the same names. fillGridOriginal(string) sends each ID to the
 * generator for the checked mode, and validateInformation gates both the preview and the rename.
 * OK runs validation and warnings, then renames between transaction marks and can show a report of
 * what changed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

using Brimeto.Vce.Core;
using Brimeto.DiskIO;
using Brimeto.Sdk.Interfaces.Analytics;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Alignment.CrackModel;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Point;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.PropertyGrid;
using DisposingUltraGrid = Brimeto.Vce.UI.Controls.PropertyGrid.DisposingUltraGrid;
using Brimeto.Vce.UI.UIManager;

using GARTEBEX.UI.Commands;
using GARTEBEX.UI.CracksControl;

namespace GARTEBEX.UI.CrackCommands.MeasureCracks
{
    #region RenameCrackUI

    /// <summary>
    /// Also acts as the IComparer for sorting CrackEntry lists and for the preview grid's column
    /// sorting; Compare tells the two uses apart by the runtime type of its arguments.
    /// </summary>
    public class RenameCracksUI : CommandUI, IComparer
    {
        #region Auto-Generated Code

        UltraExplorerBar          _ultraExplorerBar;
        UltraExplorerBarContainerControl _ultraExplorerBarContainerControlOld;
        UltraExplorerBarContainerControl _ultraExplorerBarContainerControlNew;
        UltraExplorerBarContainerControl _ultraExplorerBarContainerControlPreview;
        RadioButton               _prefixRadio;
        RadioButton               _suffixRadio;
        RadioButton               _wholeRadio;
        RadioButton               _incrementRadio;
        UltraDropDownButton       _ultraDropDownButton;
        UltraToolbarsManager      _ultraToolbarsManager;
        UltraToolbarsDockArea     _ultraToolbarsDockArea_Left;
        UltraToolbarsDockArea     _ultraToolbarsDockArea_Right;
        UltraToolbarsDockArea     _ultraToolbarsDockArea_Top;
        UltraToolbarsDockArea     _ultraToolbarsDockArea_Bottom;
        private           DisposingUltraGrid                _gridResults;
        private           System.ComponentModel.IContainer          components;

        private           TextBox                                   _textbox;
        private           IndependentZHelpProvider                  _independentZHelpProvider;

        /// <summary>
        /// Preview table made by _generateGridLayout in prepareGrid and bound to _gridResults. Its
        /// columns are SerialNo (primary key, hidden), CrackID, NewCrackID and the hidden
        /// $ForeColor flag.
        /// </summary>
        System.Data.DataTable _dt;
        internal        MemberSelection               SelectedEntities;
        /// <summary>
        /// Running offset for the numbering mode. Each sorted pass resets it to 0, and
        /// fillGridOriginalIncrement advances it once for each crack that gets a new number.
        /// </summary>
        private        int                           _gridNo;

        /// <summary>
        /// Boxed bools kept parallel to the rows of _dt, one entry for each row added, in the same
        /// order. _gridResults_InitializeRow reads entry N for grid row N and paints false entries
        /// red.
        /// </summary>
        private ArrayList       _arrColor;
        private System.Windows.Forms.Button _buttonResetAll;
        /// <summary>
        /// Row limit last picked from the drop-down menu, replayed by refreshGrid. -1 selects the
        /// unchanged-only view; the initial 0 means no limit (see FillGridOriginal).
        /// </summary>
        private int             _setFlag;
        private UltraCheckEditor _checkBoxPrintPreview;
        private IAnalyticsReporter _analyticsReporter;
        /// <summary>
        /// Created in the constructor and refilled by each processRenameCracks run. It is handed to
        /// the report command after OK when print preview is checked.
        /// </summary>
        private RenameCrackReport _report;
        private Brimeto.Vce.UI.Controls.StatusProvider _statusProvider;
        private TableLayoutPanel _tableLayoutPanel;
        /// <summary>
        /// Fetched again from the project in both addTransactionBegin and addTransactionEnd, so
        /// both marks go to the transaction manager that is current at that moment.
        /// </summary>
        private ITransactionControl _transactionControl;
        /// <summary>
        /// Exists only while the control has focus: OnEnter creates it, and OnLeave disposes it and
        /// sets it to null.
        /// </summary>
        private SelectWithMousePolicy _selectWithMousePolicy;

        /// <summary>
        /// Builds the controls, creates the report for the current project and restores the stored
        /// print-preview choice. The selection control's context menu and coordinate system are set
        /// up only outside design mode.
        /// </summary>
        public RenameCracksUI(IAnalyticsReporter analyticsReporter, Brimeto.Vce.UI.Interfaces.ICommand command)
            : base(command)
        {
            _analyticsReporter = analyticsReporter;
            _arrColor = new ArrayList();
            InitializeComponent();
            // The report is created by the GUID of the RenameCrackReport type. The 'as' cast
            // leaves _report null if the created report is of another type.
            _report = Brimeto.Vce.ReportEngine.ReportManager.CreateReport(typeof(RenameCrackReport).GUID, Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject) as RenameCrackReport;

            if (!this.DesignMode)
            {
                Brimeto.Vce.UI.Controls.Wpf.SelectionContextMenuHandler handler = new Brimeto.Vce.UI.Controls.Wpf.SelectionContextMenuHandler();

                //exclude any commands you don't want in the list
                handler.ExcludedCommands = StrongTypedStringTable.ExcludedSubCommands;

                handler.IncludeAdvanceSelect = false;

                // The selection control gets a context menu without the excluded sub-commands and
                // without advanced select.
                SelectedEntities.ButtonContextMenu = (IProvideSelectionMenuItems)handler;
                // Selections are interpreted in the coordinate system definition of the project's
                // coordinate-systems container.
                SelectedEntities.LockedCoordinateSystem = ((ISpacialContainer)Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.CoordinateSystems)).CoordinateSystemDefinition;
            }

            // The checkbox state persists in the "PrintPreview" option, default true, and
            // okButton_Rename_Click writes it back.
            bool checkboxVisible = OptionsManager.GetBool("PrintPreview", true);
            _checkBoxPrintPreview.Checked = checkboxVisible;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Help wiring runs only at run time; it points F1 help at the command's help topic in
            // the office help file.
            if( (DesignMode == false))
            {
                _independentZHelpProvider.HelpNamespace = BrimetoOffice.TheOffice.HelpFile;
                _independentZHelpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
                _independentZHelpProvider.SetHelpKeyword(this, Command.HelpTopic);
            }

            // Commands derived from CommandBaseJapan supply their own help shower, which is used
            // in place of the default.
            CommandBaseJapan japan = Command as CommandBaseJapan;
            if (japan!=null)
            {
                _independentZHelpProvider.SetCustomHelpShower(this, japan.CustomHelpShower);
            }

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RenameCracksUI));
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet1 = new Infragistics.Win.UltraWinToolbars.OptionSet("optionSet1");
            Infragistics.Win.UltraWinToolbars.UltraToolbar _ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("_ultraToolbar1");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2009;
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2010;
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSubOptions_Selector;
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSubOptions_Unload;
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSubOptions_ZoomInOn;
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSubOptions_Resume;
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSubOptionsSelector0;
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSubOptionsUnload0;
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSubOptionsZoomInOn0;
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSubOptionsResume0;
            popupMenuTool2009 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuTool_2010");
            popupMenuTool2010 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuTool_2010");
            buttonToolSubOptions_Selector = new Infragistics.Win.UltraWinToolbars.ButtonTool("Selector");
            buttonToolSubOptions_Unload = new Infragistics.Win.UltraWinToolbars.ButtonTool("Unload");
            buttonToolSubOptions_ZoomInOn = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZoomInOn");
            buttonToolSubOptions_Resume = new Infragistics.Win.UltraWinToolbars.ButtonTool("Resume");
            buttonToolSubOptionsSelector0 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Selector");
            buttonToolSubOptionsUnload0 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Unload");
            buttonToolSubOptionsZoomInOn0 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZoomInOn");
            buttonToolSubOptionsResume0 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Resume");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroupOld = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroupNew = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroupPreview = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            _ultraExplorerBarContainerControlOld = new UltraExplorerBarContainerControl();
            _checkBoxPrintPreview = new UltraCheckEditor();
            _textbox = new System.Windows.Forms.TextBox();
            _incrementRadio = new System.Windows.Forms.RadioButton();
            _prefixRadio = new System.Windows.Forms.RadioButton();
            _suffixRadio = new System.Windows.Forms.RadioButton();
            _wholeRadio = new System.Windows.Forms.RadioButton();
            _ultraExplorerBarContainerControlNew = new UltraExplorerBarContainerControl();
            SelectedEntities = new MemberSelection();
            this._statusProvider = new Brimeto.Vce.UI.Controls.StatusProvider(this.components);
            _ultraExplorerBarContainerControlPreview = new UltraExplorerBarContainerControl();
            _tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            _ultraDropDownButton = new Infragistics.Win.Misc.UltraDropDownButton();
            _ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            _buttonResetAll = new System.Windows.Forms.Button();
            _ultraToolbarsDockArea_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            _ultraToolbarsDockArea_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            _ultraToolbarsDockArea_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            _gridResults = new Brimeto.Vce.UI.Controls.PropertyGrid.DisposingUltraGrid();
            _ultraToolbarsDockArea_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            _ultraExplorerBar = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            _independentZHelpProvider = new Brimeto.Vce.UI.Controls.IndependentZHelpProvider();
            ButtonPanel.SuspendLayout();
            _ultraExplorerBarContainerControlOld.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_checkBoxPrintPreview)).BeginInit();
            _ultraExplorerBarContainerControlNew.SuspendLayout();
            _ultraExplorerBarContainerControlPreview.SuspendLayout();
            _tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_ultraToolbarsManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_gridResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_ultraExplorerBar)).BeginInit();
            _ultraExplorerBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
            // 
            // Cancel
            // 
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.Click += new System.EventHandler(cancelButton_Click);
            // 
            // Ok
            // 
            this.Ok.Click += new System.EventHandler(okButton_Rename_Click);
            // 
            // _ultraExplorerBarContainerControlOld
            // 
            _ultraExplorerBarContainerControlOld.Controls.Add(this._checkBoxPrintPreview);
            _ultraExplorerBarContainerControlOld.Controls.Add(this._textbox);
            _ultraExplorerBarContainerControlOld.Controls.Add(this._incrementRadio);
            _ultraExplorerBarContainerControlOld.Controls.Add(this._prefixRadio);
            _ultraExplorerBarContainerControlOld.Controls.Add(this._suffixRadio);
            _ultraExplorerBarContainerControlOld.Controls.Add(this._wholeRadio);
            resources.ApplyResources(_ultraExplorerBarContainerControlOld, "_ultraExplorerBarContainerControlOld");
            _ultraExplorerBarContainerControlOld.Name = "_ultraExplorerBarContainerControlOld";
            // 
            // _checkBoxPrintPreview
            // 
            resources.ApplyResources(_checkBoxPrintPreview, "_checkBoxPrintPreview");
            _checkBoxPrintPreview.BackColor = Color.Transparent;
            _checkBoxPrintPreview.BackColorInternal = Color.Transparent;
            _checkBoxPrintPreview.Checked = true;
            _checkBoxPrintPreview.CheckState = System.Windows.Forms.CheckState.Checked;
            _checkBoxPrintPreview.Name = "_checkBoxPrintPreview";
            // 
            // _textbox
            // 
            this._textbox.AcceptsReturn = true;
            resources.ApplyResources(this._textbox, "_textbox");
            this._textbox.Name = "_textbox";
            this._textbox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(_textBoxOld_KeyPress);
            this._textbox.KeyUp += new KeyEventHandler(_textboxEdit_KeyUp);
            // 
            // _incrementRadio
            // 
            resources.ApplyResources(this._incrementRadio, "_incrementRadio");
            this._incrementRadio.BackColor = System.Drawing.Color.Transparent;
            this._incrementRadio.Checked = true;
            this._incrementRadio.Name = "_incrementRadio";
            this._incrementRadio.TabStop = true;
            this._incrementRadio.UseVisualStyleBackColor = false;
            this._incrementRadio.CheckedChanged += new System.EventHandler(enabledChanged);
            // 
            // _prefixRadio
            // 
            resources.ApplyResources(this._prefixRadio, "_prefixRadio");
            this._prefixRadio.BackColor = System.Drawing.Color.Transparent;
            this._prefixRadio.Name = "_prefixRadio";
            this._prefixRadio.UseVisualStyleBackColor = false;
            this._prefixRadio.CheckedChanged += new System.EventHandler(enabledChanged);
            // 
            // _suffixRadio
            // 
            resources.ApplyResources(this._suffixRadio, "_suffixRadio");
            this._suffixRadio.BackColor = System.Drawing.Color.Transparent;
            this._suffixRadio.Name = "_suffixRadio";
            this._suffixRadio.UseVisualStyleBackColor = false;
            this._suffixRadio.CheckedChanged += new System.EventHandler(enabledChanged);
            // 
            // _wholeRadio
            // 
            resources.ApplyResources(this._wholeRadio, "_wholeRadio");
            this._wholeRadio.BackColor = System.Drawing.Color.Transparent;
            this._wholeRadio.Name = "_wholeRadio";
            this._wholeRadio.UseVisualStyleBackColor = false;
            this._wholeRadio.CheckedChanged += new System.EventHandler(enabledChanged);
            // 
            // _ultraExplorerBarContainerControlNew
            // 
            _ultraExplorerBarContainerControlNew.Controls.Add(SelectedEntities);
            resources.ApplyResources(_ultraExplorerBarContainerControlNew, "_ultraExplorerBarContainerControlNew");
            _ultraExplorerBarContainerControlNew.Name = "_ultraExplorerBarContainerControlNew";
            // 
            // SelectedEntities
            // 
            resources.ApplyResources(SelectedEntities, "SelectedEntities");
            this.SelectedEntities.BackColor = System.Drawing.Color.Transparent;
            this.SelectedEntities.CausesValidation = false;
            this.SelectedEntities.Name = "SelectedEntities";
            this.SelectedEntities.StatusProvider = _statusProvider;
            this._statusProvider.ContainerControl = this;
            // 
            // _ultraExplorerBarContainerControlPreview
            // 
            _ultraExplorerBarContainerControlPreview.Controls.Add(_tableLayoutPanel);
            _ultraExplorerBarContainerControlPreview.Controls.Add(_ultraToolbarsDockArea_Right);
            _ultraExplorerBarContainerControlPreview.Controls.Add(_ultraToolbarsDockArea_Top);
            _ultraExplorerBarContainerControlPreview.Controls.Add(_ultraToolbarsDockArea_Bottom);
            _ultraExplorerBarContainerControlPreview.Controls.Add(_gridResults);
            _ultraExplorerBarContainerControlPreview.Controls.Add(_ultraToolbarsDockArea_Left);
            resources.ApplyResources(_ultraExplorerBarContainerControlPreview, "_ultraExplorerBarContainerControlPreview");
            _ultraExplorerBarContainerControlPreview.Name = "_ultraExplorerBarContainerControlPreview";
            // 
            // _tableLayoutPanel
            // 
            resources.ApplyResources(this._tableLayoutPanel, "_tableLayoutPanel");
            this._tableLayoutPanel.BackColor = System.Drawing.SystemColors.Control;
            this._tableLayoutPanel.Controls.Add(this._ultraDropDownButton, 1, 1);
            this._tableLayoutPanel.Controls.Add(this._buttonResetAll, 1, 0);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            // 
            // _ultraDropDownButton
            // 
            resources.ApplyResources(this._ultraDropDownButton, "_ultraDropDownButton");
            this._ultraDropDownButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010RibbonFileMenu;
            this._ultraDropDownButton.Name = "_ultraDropDownButton";
            this._ultraDropDownButton.PopupItemKey = "PopupMenuTool_2010";
            this._ultraDropDownButton.PopupItemProvider = this._ultraToolbarsManager;
            this._ultraDropDownButton.ShowFocusRect = false;
            this._ultraDropDownButton.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraDropDownButton.Click += new System.EventHandler(_ultraDropDownButton_Click);
            // 
            // _ultraToolbarsManager
            // 
            this._ultraToolbarsManager.DesignerFlags = 1;
            this._ultraToolbarsManager.DockWithinContainer = this;
            this._ultraToolbarsManager.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._ultraToolbarsManager.OptionSets.Add(optionSet1);
            this._ultraToolbarsManager.ShowFullMenusDelay = 500;
            _ultraToolbar1.DockedColumn = 0;
            _ultraToolbar1.DockedRow = 0;
            _ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool2009});
            resources.ApplyResources(_ultraToolbar1, "_ultraToolbar1");
            _ultraToolbar1.Visible = false;
            this._ultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            _ultraToolbar1});
            this._ultraToolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this._ultraToolbarsManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this._ultraToolbarsManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this._ultraToolbarsManager.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this._ultraToolbarsManager.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.True;
            this._ultraToolbarsManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this._ultraToolbarsManager.ToolbarSettings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.None;
            resources.ApplyResources(popupMenuTool2010.SharedPropsInternal, "popupMenuTool2010SharedPropsInternal");
            popupMenuTool2010.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolSubOptions_Selector,
            buttonToolSubOptions_Unload,
            buttonToolSubOptions_ZoomInOn,
            buttonToolSubOptions_Resume});
            popupMenuTool2010.ForceApplyResources = "SharedProps|";
            resources.ApplyResources(buttonToolSubOptionsSelector0.SharedPropsInternal, "buttonToolSubOptions_Selector0SharedPropsInternal");
            buttonToolSubOptionsSelector0.ForceApplyResources = "SharedProps|";
            resources.ApplyResources(buttonToolSubOptionsUnload0.SharedPropsInternal, "buttonToolSubOptions_Unload0SharedPropsInternal");
            buttonToolSubOptionsUnload0.ForceApplyResources = "SharedProps|";
            resources.ApplyResources(buttonToolSubOptionsZoomInOn0.SharedPropsInternal, "buttonToolSubOptions_ZoomInOn0SharedPropsInternal");
            buttonToolSubOptionsZoomInOn0.ForceApplyResources = "SharedProps|";
            resources.ApplyResources(buttonToolSubOptionsResume0.SharedPropsInternal, "buttonToolSubOptions_Resume0SharedPropsInternal");
            buttonToolSubOptionsResume0.ForceApplyResources = "SharedProps|";
            this._ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool2010,
            buttonToolSubOptionsSelector0,
            buttonToolSubOptionsUnload0,
            buttonToolSubOptionsZoomInOn0,
            buttonToolSubOptionsResume0});
            this._ultraToolbarsManager.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(_ultraToolbarsManager_ToolClick);
            // 
            // _buttonResetAll
            // 
            resources.ApplyResources(this._buttonResetAll, "_buttonResetAll");
            this._buttonResetAll.Name = "_buttonResetAll";
            this._buttonResetAll.Click += new System.EventHandler(_buttonResetAll_Click);
            // 
            // _ultraToolbarsDockArea_Right
            // 
            this._ultraToolbarsDockArea_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grip;
            this._ultraToolbarsDockArea_Right.BackColor = System.Drawing.SystemColors.Window;
            this._ultraToolbarsDockArea_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ultraToolbarsDockArea_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ultraToolbarsDockArea_Right, "_ultraToolbarsDockArea_Right");
            this._ultraToolbarsDockArea_Right.Name = "_ultraToolbarsDockArea_Right";
            this._ultraToolbarsDockArea_Right.ToolbarsManager = this._ultraToolbarsManager;
            // 
            // _ultraToolbarsDockArea_Top
            // 
            this._ultraToolbarsDockArea_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grip;
            this._ultraToolbarsDockArea_Top.BackColor = System.Drawing.SystemColors.Window;
            this._ultraToolbarsDockArea_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ultraToolbarsDockArea_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ultraToolbarsDockArea_Top, "_ultraToolbarsDockArea_Top");
            this._ultraToolbarsDockArea_Top.Name = "_ultraToolbarsDockArea_Top";
            this._ultraToolbarsDockArea_Top.ToolbarsManager = this._ultraToolbarsManager;
            // 
            // _ultraToolbarsDockArea_Bottom
            // 
            this._ultraToolbarsDockArea_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grip;
            this._ultraToolbarsDockArea_Bottom.BackColor = System.Drawing.SystemColors.Window;
            this._ultraToolbarsDockArea_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ultraToolbarsDockArea_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ultraToolbarsDockArea_Bottom, "_ultraToolbarsDockArea_Bottom");
            this._ultraToolbarsDockArea_Bottom.Name = "_ultraToolbarsDockArea_Bottom";
            this._ultraToolbarsDockArea_Bottom.ToolbarsManager = this._ultraToolbarsManager;
            // 
            // _gridResults
            // 
            this._gridResults.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this._gridResults, "_gridResults");
            this._gridResults.Name = "_gridResults";
            this._gridResults.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._gridResults.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this._gridResults_InitializeRow);
            // 
            // _ultraToolbarsDockArea_Left
            // 
            this._ultraToolbarsDockArea_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grip;
            this._ultraToolbarsDockArea_Left.BackColor = System.Drawing.SystemColors.Window;
            this._ultraToolbarsDockArea_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ultraToolbarsDockArea_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ultraToolbarsDockArea_Left, "_ultraToolbarsDockArea_Left");
            this._ultraToolbarsDockArea_Left.Name = "_ultraToolbarsDockArea_Left";
            this._ultraToolbarsDockArea_Left.ToolbarsManager = this._ultraToolbarsManager;
            // 
            // _ultraExplorerBar
            // 
            _ultraExplorerBar.AcceptsFocus = Infragistics.Win.DefaultableBoolean.False;
            _ultraExplorerBar.AnimationEnabled = false;
            appearance1.Cursor = System.Windows.Forms.Cursors.Default;
            _ultraExplorerBar.Appearance = appearance1;
            _ultraExplorerBar.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            _ultraExplorerBar.Controls.Add(_ultraExplorerBarContainerControlOld);
            _ultraExplorerBar.Controls.Add(_ultraExplorerBarContainerControlNew);
            _ultraExplorerBar.Controls.Add(_ultraExplorerBarContainerControlPreview);
            resources.ApplyResources(_ultraExplorerBar, "_ultraExplorerBar");
            ultraExplorerBarGroupOld.Container = _ultraExplorerBarContainerControlOld;
            ultraExplorerBarGroupOld.Key = "Old";
            ultraExplorerBarGroupOld.Settings.ContainerHeight = 28;
            ultraExplorerBarGroupOld.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
            ultraExplorerBarGroupOld.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.Light;
            resources.ApplyResources(ultraExplorerBarGroupOld, "ultraExplorerBarGroupOld");
            ultraExplorerBarGroupOld.ForceApplyResources = "";
            ultraExplorerBarGroupNew.Container = _ultraExplorerBarContainerControlNew;
            ultraExplorerBarGroupNew.Settings.ContainerHeight = 112;
            ultraExplorerBarGroupNew.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
            ultraExplorerBarGroupNew.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.Light;
            resources.ApplyResources(ultraExplorerBarGroupNew, "ultraExplorerBarGroupNew");
            ultraExplorerBarGroupNew.ForceApplyResources = "";
            ultraExplorerBarGroupPreview.Container = _ultraExplorerBarContainerControlPreview;
            ultraExplorerBarGroupPreview.Settings.ContainerHeight = 161;
            ultraExplorerBarGroupPreview.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
            ultraExplorerBarGroupPreview.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.Light;
            resources.ApplyResources(ultraExplorerBarGroupPreview, "ultraExplorerBarGroupPreview");
            ultraExplorerBarGroupPreview.ForceApplyResources = "";
            _ultraExplorerBar.GroupSettings.ItemAreaInnerMargins.Bottom = 0;
            _ultraExplorerBar.GroupSettings.ItemAreaInnerMargins.Left = 0;
            _ultraExplorerBar.GroupSettings.ItemAreaInnerMargins.Right = 0;
            _ultraExplorerBar.GroupSettings.ItemAreaInnerMargins.Top = 0;
            _ultraExplorerBar.GroupSettings.ItemAreaOuterMargins.Bottom = 0;
            _ultraExplorerBar.GroupSettings.ItemAreaOuterMargins.Left = 0;
            _ultraExplorerBar.GroupSettings.ItemAreaOuterMargins.Right = 0;
            _ultraExplorerBar.GroupSettings.ItemAreaOuterMargins.Top = 0;
            _ultraExplorerBar.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroupOld,
            ultraExplorerBarGroupNew,
            ultraExplorerBarGroupPreview});
            _ultraExplorerBar.GroupSpacing = 4;
            _ultraExplorerBar.Margins.Bottom = 4;
            _ultraExplorerBar.Margins.Left = 4;
            _ultraExplorerBar.Margins.Right = 4;
            _ultraExplorerBar.Margins.Top = 4;
            this._ultraExplorerBar.Name = "_ultraExplorerBar";
            this._ultraExplorerBar.ShowDefaultContextMenu = false;
            this._ultraExplorerBar.TabStop = false;
            this._ultraExplorerBar.UseLargeGroupHeaderImages = Infragistics.Win.DefaultableBoolean.False;
            this._ultraExplorerBar.GroupCollapsing += new Infragistics.Win.UltraWinExplorerBar.GroupCollapsingEventHandler(_ultraExplorerBar_GroupCollapsing);
            // 
            // RenameCracksDialog
            // 
            this.AcceptButton = this.Ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.Cancel;
            this.Controls.Add(_ultraExplorerBar);
            this.Name = "RenameCracksDialog";
            this.Load += new System.EventHandler(this.RenameCracksDialog_Load);
            this.Controls.SetChildIndex(ButtonPanel, 0);
            this.Controls.SetChildIndex(_ultraExplorerBar, 0);
            ButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(_ultraExplorerBar)).EndInit();
            _ultraExplorerBar.ResumeLayout(false);
            _ultraExplorerBarContainerControlOld.ResumeLayout(false);
            _ultraExplorerBarContainerControlOld.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(_checkBoxPrintPreview)).EndInit();
            _ultraExplorerBarContainerControlNew.ResumeLayout(false);
            _ultraExplorerBarContainerControlPreview.ResumeLayout(false);
            _ultraExplorerBarContainerControlPreview.PerformLayout();
            _tableLayoutPanel.ResumeLayout(false);
            _tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(_ultraToolbarsManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_gridResults)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        /// <summary>
        /// Builds and binds _dt. The handlers that clear or fill the preview need this table to
        /// exist.
        /// </summary>
        private void RenameCracksDialog_Load(object sender, EventArgs e)
        {
            prepareGrid();
        }

        /// <summary>
        /// Fills the preview with at most numberOfRowsToFill processed cracks. -1 switches to
        /// unchanged-only mode with a limit of 50. 0 means no limit, because the counter is
        /// incremented before it is compared and so never equals 0. Example: 25 selected cracks
        /// with a limit of 10 stop after the tenth crack in sorted order.
        /// </summary>
        private void FillGridOriginal (int numberOfRowsToFill)
        {
            DataRow row;
            string crackId;
            string newCrackId;

            // First strips non-crack members from the selection control.
            deselectGridItems();
            bool unchangedOnly = false;

            if (numberOfRowsToFill == -1)
            {
                unchangedOnly = true;
                numberOfRowsToFill = 50;
            }

            // On failure the error is already set on the status provider, and the grid stays as
            // the caller left it (callers clear it first).
            if( validateInformation() == false )
                return;

            // Get the entities selected in the view
            ArrayList entityLists = getSelectedCracks();

            // Sort the cracks
            _gridNo = 0;
            // Sorts through IComparer.Compare: named cracks first by CompareId and then by serial,
            // cracks without a name last. _gridNo was reset just before so numbering starts at the
            // start value for the first sorted crack.
            entityLists.Sort (this);

            int selectionNumber = 0;
            _arrColor.Clear ();
            foreach (CrackEntry selcf in entityLists)
            {
                row = _dt.NewRow();
                (row["SerialNo"]) = selcf.SerialNumber;

                crackId = selcf.CrackID;

                // perform the renaming to get the new name
                newCrackId = fillGridOriginal (crackId);

                // Empty IDs are shown as the project's undefined-value text so the cell is not
                // blank.
                if (crackId.Length == 0)
                {
                    row["CrackID"] = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Units.UndefinedValue;
                }
                else
                {
                    row["CrackID"] = crackId;
                }

                if ((newCrackId.Length == 0))
                {
                    row["NewCrackID"] = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Units.UndefinedValue;
                }
                else
                {
                    row["NewCrackID"] = newCrackId;
                }

                // find if the old and the new name are the same or not
                bool nameUnchanged = (crackId == newCrackId);

                // Unchanged-only mode adds only rows whose name stays the same, each flagged false
                // (red). selectionNumber still counts every processed crack, so the 50 limit
                // applies to cracks examined, not to rows shown.
                if (unchangedOnly)
                {
                    if( nameUnchanged )
                    {
                        _arrColor.Add(false);
                        row["$ForeColor"] = false;
                    
                        _dt.Rows.Add (row);
                    }
                }
                else
                {
                    // Normal mode adds every crack and flags it true if renamed or false if not.
                    // The flag goes both into the row and into _arrColor, in the same order.
                    if (nameUnchanged)
                    {
                        _arrColor.Add (false);
                        row["$ForeColor"] = false;
                    }
                    else
                    {
                        _arrColor.Add (true);
                        row["$ForeColor"] = true;
                    }
                    _dt.Rows.Add (row);
                }

                selectionNumber = selectionNumber + 1;

                if( selectionNumber == numberOfRowsToFill )
                    break;
            }

            // Reset All is enabled only when the unchanged-only view actually lists cracks. Its
            // handler removes exactly those cracks from the global selection.
            if (_dt.Rows.Count > 0 && unchangedOnly == true)
            {
                _buttonResetAll.Enabled = true;
            }
        }

        /// <summary>
        /// Returns false as soon as any sorted crack would keep its name or gets a name CanRename
        /// rejects. It sorts again and resets _gridNo so its names match the preview and the later
        /// rename.
        /// </summary>
        private bool verifyValidCrackNames()
        {
            // Get the entities selected in the view
            ArrayList entityLists = getSelectedCracks();
            // Sort the cracks
            _gridNo = 0;
            entityLists.Sort(this);

            foreach (CrackEntry selcf in entityLists)
            {
                string original = selcf.CrackID;
                string newCrackName = fillGridOriginal(original);

                if (newCrackName == original)
                {
                    return false;
                }

                if (!Brimeto.Vce.Alignment.CrackModel.CracksFunction.CanRename(newCrackName, Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns a comma-separated list of new names that differ from the original but already
        /// exist in the project by FindFirst, e.g. "C3, C4", or an empty string if there are none.
        /// Names rejected by CanRename are skipped rather than listed.
        /// </summary>
        private string verifyNoDuplicateCrackNames()
        {
            string duplicateNames = String.Empty;

            // Get the entities selected in the view
            ArrayList entityLists = getSelectedCracks();

            // Sort the cracks
            _gridNo = 0;
            entityLists.Sort(this);

            foreach (CrackEntry selcf in entityLists)
            {
                string original = selcf.CrackID;
                string newCrackName = fillGridOriginal (original);

                if (!Brimeto.Vce.Alignment.CrackModel.CracksFunction.CanRename(newCrackName, Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject))
                {
                    continue;
                }

                if (newCrackName != original && Brimeto.Vce.Alignment.CrackModel.CracksFunction.FindFirst(newCrackName, Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject) != null)
                {
                    if (duplicateNames == String.Empty)
                    {
                        duplicateNames += newCrackName;
                    }
                    else
                    {
                        duplicateNames = duplicateNames + ", " + newCrackName;                        
                    }
                }
            }
            return duplicateNames;
        }

        /// <summary>
        /// Throws on a null crack, does nothing when the name is already equal, and otherwise
        /// assigns the new name.
        /// </summary>
        public void RenameCrack (CrackElm crack, string crackName)
        {
            if (crack == null) throw new ArgumentNullException ("RenameCracks - No crack specified");
            if (crack.CrackName == crackName) return;

            crack.CrackName = crackName;
        }


		/// <summary>
		/// Renames the cracks
		/// </summary>
        private void processRenameCracks ()
        {
            // Renames nothing if validation fails. The report is not cleared in that case either.
            if( this.validateInformation() == false ) return;
            
            CrackElm crack = null;
            string newCrack;
            string origCrack;
            RenameCrackReport.RenameCrackReportData data = null;

            // get the cracks selected in the view
            ArrayList entityLists = getSelectedCracks();

            // Sort the cracks
            _gridNo = 0;
            // Same reset and sort as the preview, so each crack receives the same numbered name
            // the user saw.
            entityLists.Sort(this);

            // The report holds only this run's renames.
            _report.ClearResults();

            foreach (CrackEntry selcf in entityLists)
            {
                // The crack is resolved again by serial number, and entries that no longer resolve
                // to a CrackElm are skipped. origCrack comes from the snapshot, not from the live
                // crack.
                crack = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Concordance.Lookup(selcf.SerialNumber) as CrackElm;
                if (crack != null)
                {
                    origCrack = selcf.CrackID;

                    // invoke the renaming of the cracks
                    newCrack = fillGridOriginal(origCrack);

                    // Only cracks whose name actually changes are renamed and reported; empty
                    // names go into the report as the undefined-value text.
                    if (newCrack != origCrack)
                    {
                        this.RenameCrack(crack, newCrack);

                        data = _report.CreateRenameCrackReportData();
                        data.SerialNumber = crack.SerialNumber;
                        if (origCrack.Length == 0)
                        {
                            data.OldCrackName = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Units.UndefinedValue;
                        }
                        else
                        {
                            data.OldCrackName = origCrack;
                        }

                        if (newCrack.Length == 0)
                        {
                            data.NewCrackName = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Units.UndefinedValue;
                        }
                        else
                        {
                            data.NewCrackName = newCrack;
                        }

                        _report.AddResults(data);
                    }
                }
            }
        }

        #region utilities

        /// <summary>
        /// Snapshots the crack name and serial of every CrackElm in the project's global selection
        /// and ignores other members. It returns a new list on every call, so each caller sees the
        /// current selection; the list is empty when no crack is selected.
        /// </summary>
        private ArrayList getSelectedCracks ()
        {
            Brimeto.Vce.Interfaces.SnapIn.ICollectionOfEntities colEntities;
            ArrayList entityLists;

            colEntities = Brimeto.Vce.Core.GlobalSelection.SelectedMembers (Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
            entityLists = new ArrayList();

            foreach (Brimeto.Vce.Interfaces.SnapIn.ISnapIn snapIn in colEntities)
            {
                if (snapIn is CrackElm)
                {
                    entityLists.Add (new CrackEntry (((CrackElm)snapIn).CrackName, ((CrackElm)snapIn).SerialNumber));
                }
            }

            return (entityLists);
        }

		/// <summary>
		/// Gets the prefix and the core of the source crack ID
		/// </summary>
		/// <param name="crackId">Source crack ID</param>
		/// <param name="sP">The collated prefix</param>
		/// <param name="sCn">The core number (decimal number)</param>
		private void getCCSFromCrackID (string crackId, out string sP, out string sCn)
		{
			// Set the default values
			sP = "";
			// IDs without any digit finish with both outputs still empty, which callers treat as
			// having no core.
			sCn = "";

			// Any string containing a digit matches: prefix is everything before the first run of
			// digits, core is that run, and text after it is not returned. Example: "AB12c3" gives
			// prefix "AB" and core "12"; "12x" gives prefix "" and core "12".
			Regex reg = new Regex (@"(?<prefix>[^0-9]*)(?<core>[0-9]+)",RegexOptions.IgnoreCase);
			System.Text.RegularExpressions.Match match = reg.Match (crackId);

			if (match.Success)
			{
				sP = match.Groups["prefix"].ToString();
				sCn = match.Groups["core"].ToString();
				return;
			}

			reg = new Regex (@"(?<core>[0-9]+)(?<suffix>[^1-9]{1}[^0-9]*)",RegexOptions.IgnoreCase);
			match = reg.Match (crackId);

			if (match.Success)
			{
				sCn = match.Groups["core"].ToString();
				return;
			}

			reg = new Regex (@"(?<core>[0-9]+)",RegexOptions.IgnoreCase);
			match = reg.Match (crackId);

			if (match.Success)
			{
				sP = match.Groups["prefix"].ToString();
			}
		}

        #region Validation
        /// <summary>
        /// Clears earlier errors, trims the textbox text in place, then checks the selection and
        /// the input for the checked mode. It puts the first error on the status provider and
        /// returns false.
        /// </summary>
        private bool validateInformation()
        {
            // clear any error messages from the status provider
            _statusProvider.SetError(_textbox, "");
            _statusProvider.SetError(SelectedEntities, "");
            _statusProvider.SetError(Ok, "");

            _textbox.Text = _textbox.Text.Trim();

            // confirm that at least one selection has been made
            if (this.getSelectedCracks().Count == 0)
            {
                this._statusProvider.SetError(SelectedEntities, StrongTypedStringTable.RenameCracks_NoCracksSelected_Caption);
                return false;
            }

            // Constant mode needs the text to parse as Int64, e.g. "5" or "-3". Any non-numeric
            // text or out-of-range value is rejected, and a valid value returns at once.
            if (_wholeRadio.Checked == true)
            {
                //check if the text is a numeric string
                try
                {
                    Int64.Parse (_textbox.Text);
                    return true;
                }
                catch (System.FormatException)
                {
                    _statusProvider.SetError (_textbox, StrongTypedStringTable.RenameCracks_ValidConstantNotEntered_Caption);
                    return false;
                }
                catch (System.OverflowException)
                {
                    _statusProvider.SetError (_textbox, StrongTypedStringTable.RenameCracks_ValidConstantNotEntered_Caption);
                    return false;
                }
            }
            
            // Prefix and suffix modes need some text, because an empty string would leave every
            // name unchanged.
            if (_prefixRadio.Checked == true)
            {
                if( _textbox.Text == string.Empty )
                {
                    _statusProvider.SetError(_textbox, StrongTypedStringTable.RenameCracks_RequiredTextIsMissing_Caption);
                    return false;
                }
            }

            if (this._suffixRadio.Checked == true)
            {
                if (_textbox.Text == string.Empty)
                {
                    _statusProvider.SetError (_textbox, StrongTypedStringTable.RenameCracks_RequiredTextIsMissing_Caption);
                    return false;
                }
            }

            // Only the numbering mode reaches the checks below.
            if (this._incrementRadio.Checked == false)
                return true;

            string originalId = _textbox.Text;
            string P;
            string Cn;

            if (_textbox.Text != string.Empty)
            {
                // get the prefix and the core of the entered start value
                this.getCCSFromCrackID (originalId, out P, out Cn);

                // see if the crack id contains numerics and the numeric value is representable
                if (Cn != String.Empty)
                {
                    if (Cn.Length > 38)
                    {
                        _statusProvider.SetError (_textbox, StrongTypedStringTable.RenameCracks_NumericPartTooLarge_Caption);
                        return false;
                    }
                }
                else
                {
                    // if its more than one crack selected and there is no numeric string
                    // to increment then set the error
                    if (this.getSelectedCracks ().Count > 1)
                    {
                        _statusProvider.SetError(_textbox, StrongTypedStringTable.RenameCracks_NumericPartIsMissing_Caption);
                        return false;
                    }
                }
            }
            else
            {
                _statusProvider.SetError(_textbox, StrongTypedStringTable.RenameCracks_RequiredTextIsMissing_Caption);
                return false;
            }
            return true;
        }
        #endregion

        #region generation of the new details etc

        /// <summary>
        /// Dispatches one crack ID to the generator of the checked radio button. The wiring is:
        /// whole to the constant adder, prefix to the prefix, suffix to the suffix, increment to
        /// the numbering. With no radio checked it returns an empty string.
        /// </summary>
        private string fillGridOriginal (string inCn)
        {
            if (this._wholeRadio.Checked == true)
            {
                return this.fillGridNewIncrement(inCn);
            }
            else if (_prefixRadio.Checked == true)
            {
                return this.fillGridNewPrefix(inCn);
            }
            else if (this._suffixRadio.Checked == true)
            {
                return this.fillGridOriginalSuffix(inCn);
            }
            else if (this._incrementRadio.Checked == true)
            {
                return this.fillGridOriginalIncrement (inCn);
            }
            else
            {
                return "";
            }
        }

		/// <summary>
		/// Set the CrackID by adding the prefix
		/// </summary>
		/// <param name="inCn">The source CrackID</param>
		/// <returns>The CrackID with the prefix</returns>
		private string fillGridNewPrefix (string inCn)
        {
            // Example: text "N" and ID "12" give "N12". If CanRename rejects the result, the
            // unchanged ID is returned.
            string Cn = _textbox.Text + inCn;
            if (Brimeto.Vce.Alignment.CrackModel.CracksFunction.CanRename(Cn, Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject))
            {
                return (Cn);
            }
            else
            {
                return (inCn);
            }
        }

		/// <summary>
		/// Set the CrackID by adding the suffix
		/// </summary>
		/// <param name="inCn">The CrackID</param>
		/// <returns>The CrackID with the suffix</returns>
		private string fillGridOriginalSuffix (string inCn)
        {
            // Example: ID "12" and text "A" give "12A". If CanRename rejects the result, the
            // unchanged ID is returned.
            string Cn = inCn + _textbox.Text;
            if (Brimeto.Vce.Alignment.CrackModel.CracksFunction.CanRename(Cn, Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject))
            {
                return (Cn);
            }
            else
            {
                return (inCn);
            }
        }

		/// <summary>
		/// Numbers the crack IDs on from the entered start value
		/// </summary>
		/// <param name="inCn">The existing crack ID</param>
		/// <returns>The updated crack ID</returns>
        private string fillGridOriginalIncrement (string inCn)
        {
            // The new name comes only from the start value in the textbox plus _gridNo; the
            // crack's own ID is used only as the fallback. Example: start "C009" over three sorted
            // cracks gives "C009", "C010", "C011".
            string text = this._textbox.Text;
            string P;
            string coreNumber;

            // Separate the start value into its prefix and its core
            this.getCCSFromCrackID(text, out P, out coreNumber);
            // Anything to have incremented?
            if (coreNumber != string.Empty)
            {
                int digits = coreNumber.Length;
                Int64 value = Int64.Parse(coreNumber);

                // Work out what it will be
                value = value + _gridNo++;

                // Slap on the prefix, keeping the number of digits
                string Cn = P + value.ToString("D" + digits.ToString());
                if (Brimeto.Vce.Alignment.CrackModel.CracksFunction.CanRename(Cn, Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject))
                {
                    return (Cn);
                }

                // Undoes the post-increment when the name is rejected, so the next crack tries the
                // same number. Example: if "C010" fails, the third crack retries "C010".
                _gridNo = _gridNo - 1;
                return (inCn);
            }
            else
            {
                // Without a core, several selected cracks each keep their own name; only a lone
                // crack can take P.
                if( this.getSelectedCracks().Count != 1)
                    return (inCn);
                else
                {
                    if (Brimeto.Vce.Alignment.CrackModel.CracksFunction.CanRename(P, Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject))
                    {
                        return (P);
                    }
                    else
                    {
                        return (inCn);
                    }
                }
            }
        }

		/// <summary>
		/// Adds the entered constant to the numeric part of the crack ID
		/// </summary>
		/// <param name="inCn">The crack ID</param>
		/// <returns>The crack ID with the changed number</returns>
		private string fillGridNewIncrement (string inCn)
        {
            // Adds the entered constant to the number inside this crack's own ID and keeps the
            // prefix.
            string text = this._textbox.Text;
            string prefix;
            string coreNumber;

            // extract the prefix and the core
            this.getCCSFromCrackID (inCn, out prefix, out coreNumber);
            Int64 value;

            try
            {
                value = Int64.Parse (coreNumber);
            }
            catch ( System.FormatException exFormat)
            {
                return (inCn);
            }
            catch (System.OverflowException exOver)
            {
                return (inCn);
            }

            if (coreNumber != string.Empty)
            {
                try
                {
                    // Negative results keep the old name. Example: "C3" with "-5" gives -2, so
                    // "C3" stays.
                    if ((value + Int64.Parse(text)) >= 0)
                    {
                        Int64 newValue = value + Int64.Parse(text);
                        // The number is written without padding, and text after the core is
                        // dropped. Example: "C007" plus 5 gives "C12"; "C12a" plus 5 gives "C17".
                        // Even a constant of 0 turns "C007" into "C7".
                        string Cn = prefix + newValue.ToString();

                        if (Brimeto.Vce.Alignment.CrackModel.CracksFunction.CanRename(Cn, Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject))
                        {
                            return (Cn);
                        }
                    }
                }
                catch (System.OverflowException exOver)
                {
                    return (inCn);
                }
            }

            return (inCn);
        }
        #endregion

        #endregion

        #region Event Handlers
        // resets the preview grid and disable results grid and buttons
        private void enabledChanged (object sender, EventArgs e)
        {
            // Any mode change empties the preview; it is rebuilt only through the drop-down button
            // or its menu.
            cleanupPreviousResults();
        }

        private void _ultraToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            cleanupPreviousResults();

            // Each menu key sets how many cracks to preview: Selector 10, Unload 100, ZoomInOn 50,
            // Resume the unchanged-only view (-1). The choice is stored in _setFlag so refreshGrid
            // can repeat it.
            switch (e.Tool.Key)
            {
                case "Selector":
                    _setFlag = 10;
                    this.FillGridOriginal(10);
                    break;
                case "Unload":
                    _setFlag = 100;
                    this.FillGridOriginal(100);
                    break;
                case "ZoomInOn":
                    _setFlag = 50;
                    this.FillGridOriginal(50);
                    break;
                case "Resume":
                    _setFlag = -1;
                    this.FillGridOriginal(-1);
                    break;
            }
        }

        private void _ultraDropDownButton_Click(object sender, System.EventArgs e)
        {
            // The button itself previews 10 cracks and leaves _setFlag as it was.
            cleanupPreviousResults();
            this.FillGridOriginal(10);
        }

        private void refreshGrid()
        {
            cleanupPreviousResults();
            // Replays the last menu choice. After Reset All this is the unchanged-only view,
            // because that button is enabled only from it.
            this.FillGridOriginal(_setFlag);
        }

        private System.Data.DataTable _generateGridLayout()
        {
            DataColumn column;
            DataTable t = new DataTable("DetailsGridLayout");

            column = new DataColumn("SerialNo", typeof (UInt32));
            column.ReadOnly = true;
            t.Columns.Add(column);
            // The SerialNo key lets isNotListed use Rows.Find. It also makes each serial unique in
            // the table.
            t.PrimaryKey = new DataColumn[] { column };

            column = new DataColumn("CrackID", typeof (string));
            column.ReadOnly = true;
            t.Columns.Add(column);

            column = new DataColumn("NewCrackID", typeof (string));
            column.ReadOnly = true;
            t.Columns.Add(column);

            // Hidden per-row flag, true when the crack will be renamed. It duplicates the entry
            // added to _arrColor.
            column = new DataColumn("$ForeColor", typeof (bool));
            t.Columns.Add(column);

            return (t);
        }
        private void prepareGrid()
        {
            _gridResults.Text = "";                                         // clear the errors (if any)

            // Grid setup, which depends on _dt being bound before the band columns are accessed by
            // name.
            _gridResults.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;

            _gridResults.DisplayLayout.RowScrollRegions[0].SizingMode = Infragistics.Win.UltraWinGrid.SizingMode.Fixed;

            _gridResults.DisplayLayout.Bands[0].Override.SelectTypeCol = SelectType.None;
            _gridResults.DisplayLayout.Bands[0].Override.SelectTypeRow = SelectType.None;
            _gridResults.DisplayLayout.CaptionVisible = DefaultableBoolean.False;

            UltraGridBand band = _gridResults.DisplayLayout.Bands[0];

            _dt = this._generateGridLayout();
            // Binding creates the band columns that the lines below configure by name.
            _gridResults.DataSource = _dt;

            band.Columns["SerialNo"   ].Hidden = true;
            band.Columns["SerialNo"   ].Header.VisiblePosition = 0;
            band.Columns["$ForeColor" ].Hidden = true;
            band.Columns["$ForeColor" ].Header.VisiblePosition = 0;

            UltraGridColumn column;

            column = band.Columns["CrackID"];
            column.SortIndicator = SortIndicator.None;
            column.MinWidth = 4;
            column.CellAppearance.TextHAlign = HAlign.Left;
            column.Header.Caption = StrongTypedStringTable.RenamePreviewGrid_FromCrackID_Caption;
            column.Header.VisiblePosition = 1;
            column.Header.Appearance.TextHAlign = HAlign.Center;
            column.CellActivation = Activation.Disabled;
            column.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            column.AllowRowFiltering = DefaultableBoolean.False;
            // Sorting a preview column calls IComparer.Compare with grid cells, which are ordered
            // by CompareId on their string values.
            column.SortComparer = this;

            column = band.Columns["NewCrackID"];
            column.SortIndicator = SortIndicator.None;
            column.MinWidth = 4;
            column.CellAppearance.TextHAlign = HAlign.Left;
            column.Header.Caption = StrongTypedStringTable.RenamePreviewGrid_ToCrackID_Caption;
            column.Header.VisiblePosition = 2;
            column.Header.Appearance.TextHAlign = HAlign.Center;
            column.CellActivation = Activation.Disabled;
            column.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            column.AllowRowFiltering = DefaultableBoolean.False;
            column.SortComparer = this;

            Brimeto.Vce.UI.Controls.GridHelper.SetPickerDefaults (_gridResults);
            _gridResults.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
        }

        /// <summary>
        /// For CrackEntry pairs, cracks without a name sort after named ones. Named cracks order by
        /// CompareId and then by serial, and cracks without a name order by serial. Example: {""
        /// #5, "C2" #9, "C2" #3, "" #1} sorts to "C2" #3, "C2" #9, "" #1, "" #5, if CompareId
        /// reports the two "C2" equal.
        /// </summary>
        int IComparer.Compare (object x, object y)
        {
            if (x is CrackEntry)
            {
                CrackEntry cfa, cfb;

                cfa = ((CrackEntry)x);
                // The CrackEntry branch casts y without checking it, so both arguments must be
                // CrackEntry.
                cfb = ((CrackEntry)y);

                bool emptyA = string.IsNullOrEmpty (cfa.CrackID);
                bool emptyB = string.IsNullOrEmpty (cfb.CrackID);

                if (emptyA)
                {
                    if (emptyB)
                    {
                        if (cfa.SerialNumber > cfb.SerialNumber)
                        {
                            return (1);
                        }
                        else if (cfa.SerialNumber < cfb.SerialNumber)
                        {
                            return (-1);
                        }
                        else
                        {
                            return (0);
                        }
                    }
                    return (1);
                }

                if (emptyB)
                {
                    return (-1);
                }

                // do numeric comparison on the crack ID's before serial number
                int result;
                result = Helpers.CompareId (cfa.CrackID, cfb.CrackID);

                if (result != 0)
                {
                    return (result);
                }

                if (cfa.SerialNumber > cfb.SerialNumber)
                {
                    return (1);
                }
                else if (cfa.SerialNumber < cfb.SerialNumber)
                {
                    return (-1);
                }
                else
                {
                    return (0);
                }
            }

            // the cells of the preview grid are compared by their crack ID
            string csx;
            string csy;

            // Grid cells are compared through their values cast to string.
            csx = (string)((UltraGridCell)x).Value;
            csy = (string)((UltraGridCell)y).Value;

            return (Helpers.CompareId (csx, csy));
        }

        /// <summary>
        /// Snapshot of a crack's name and serial taken by getSelectedCracks; it stays fixed even if
        /// the crack is renamed later. CompareTo orders by CompareId and then serial, without the
        /// empty-name rule of IComparer.Compare, and throws for other types.
        /// </summary>
        private class CrackEntry : IComparable
        {
            private string _csCrackID;
            private uint _uSerial;

            public CrackEntry (string crackID, uint serialNumber)
            {
                _csCrackID = crackID;
                _uSerial = serialNumber;
            }

            public int CompareTo (object obj)
            {
                if (obj is CrackEntry)
                {
                    CrackEntry otherCf;
                    int comp;

                    otherCf = ((CrackEntry)obj);

                    // do numeric comparison on the crack ID's before serial number
                    comp = Helpers.CompareId (this._csCrackID, otherCf.CrackID);
                    if (comp != 0)
                    {
                        return (comp);
                    }
                    else
                    {
                        if (this.SerialNumber > otherCf.SerialNumber)
                        {
                            return (1);
                        }
                        else if (this.SerialNumber < otherCf.SerialNumber)
                        {
                            return (-1);
                        }
                        else
                        {
                            return (0);
                        }
                    }
                }
                else
                {
                    throw new System.ArgumentException("CrackModel::cf::CompareTo(object obj) - Comparing different types!");
                }
            }
            public string CrackID
            {
                get
                {
                    return (_csCrackID);
                }
            }
            public uint SerialNumber
            {
                get
                {
                    return (_uSerial);
                }
            }

            public override string ToString()
            {
                return (_csCrackID);
            }
        }

        private void cancelButton_Click (object sender, EventArgs e)
        {
            CloseCommand();
        }

        /// <summary>
        /// The order matters: trim the selection control, validate, ask about cracks that cannot be
        /// renamed (only Yes continues), warn about duplicates (No aborts), rename between
        /// transaction marks, then close the command.
        /// </summary>
        private void okButton_Rename_Click (object sender, EventArgs e)
        {
            deselectGridItems();

            if (this.validateInformation())
            {
                bool proceed = true;

                // check whether every crack can be renamed
                if (this.verifyValidCrackNames() == false)
                {
                    // ask whether to go on although some cracks cannot be renamed
                    string LocalizedMessage = StrongTypedStringTable.RenameCracks_SomeCracksCannotBeRenamed_Caption.Replace ("{OK}", "{Ok}");
                    proceed = Brimeto.Vce.UI.Controls.VceMessageBox.ShowQuestion(LocalizedMessage) == DialogResult.Yes;
                }

                if (proceed)
                {
                    // confirm any duplicate crack IDs
                    string duplicateNames = this.verifyNoDuplicateCrackNames();
                    if (duplicateNames != string.Empty)
                    {
                        // display the warning to allow duplicate crack ids
                        string LocalizedMessage = string.Format (StrongTypedStringTable.RenameCracks_DuplicateIDWarning, duplicateNames);
                        // The ampersand is removed from the caption so a menu mnemonic marker does
                        // not show in the title.
                        if (Brimeto.Vce.UI.Controls.VceMessageBox.ShowWarningYesNo(null, LocalizedMessage, StrongTypedStringTable.RenameCracks_Caption.Replace ("&",""), true) == DialogResult.No)
                        {
                            return;
                        }
                    }

                    // the core data processing method
                    this.addTransactionBegin();
                    this.processRenameCracks ();
                    this.addTransactionEnd();

                    CloseCommand();
                }

                // print preview (if enabled)
                if( this._checkBoxPrintPreview.Checked == true )
                {
                    Brimeto.Vce.UI.BaseCommands.Report r = new Brimeto.Vce.UI.BaseCommands.Report( _analyticsReporter );
                    r.Execute( new object[] { _report } );
                }
            }
  
            // Reached on every path except the duplicate-warning No, which returns before the
            // option is saved.
            OptionsManager.SetValue ("PrintPreview", _checkBoxPrintPreview.Checked);
        }
        
		/// <summary>
		/// Signal the start of a transaction
		/// </summary>
        private void addTransactionBegin()
		{
            // Opens the Level1 transaction. Its caption comes from the command.
            _transactionControl = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.TransactionManager;
            _transactionControl.AddBeginMark (Brimeto.Vce.Core.CommandGranularity.Level1, Command.Caption);
        }
		/// <summary>
		/// Signal the end of a transaction
		/// </summary>
        private void addTransactionEnd ()
		{
            _transactionControl = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.TransactionManager;
            _transactionControl.AddEndMark (Brimeto.Vce.Core.CommandGranularity.Level1);
		}

        private bool isNotListed (CrackElm crack)
        {
            // Looks up the row by primary key. True means the crack is not in the preview.
            DataRow row = _dt.Rows.Find (crack.SerialNumber);
            if (row == null)
            {
                return true;
            }
            return false;
        }

		/// <summary>
		/// Removes the cracks listed in the results from the selection
		/// </summary>
        private void selectGridItems ()
        {
            // Rebuilds the global selection keeping every non-crack member and every crack not
            // listed in the preview. Reset All is enabled only in the unchanged-only view, so this
            // drops the cracks that would keep their names, then refreshes the preview.
            ArrayList selectedEntities = new ArrayList();
            Brimeto.Vce.Interfaces.SnapIn.ICollectionOfEntities colEntities = Brimeto.Vce.Core.GlobalSelection.SelectedMembers (Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);

            // With an empty selection it returns early and does not refresh.
            if (colEntities.Count == 0)
            {
                return;
            }

            foreach (Brimeto.Vce.Interfaces.SnapIn.ISnapIn snapIn in colEntities)
            {
                CrackElm crack = snapIn as CrackElm;
                if (crack == null)
                {
                    selectedEntities.Add (snapIn.SerialNumber);
                }
                else
                {
                    if (this.isNotListed (crack))
                    {
                        selectedEntities.Add (crack.SerialNumber);
                    }
                 }
            }

            Brimeto.Vce.Core.GlobalSelection.Items (Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject).Set (selectedEntities, true);
            refreshGrid();
        }

		/// <summary>
		/// Remove the previous results
		/// </summary>
        private void cleanupPreviousResults()
        {
            // Only the table rows are cleared here; _arrColor is cleared at the start of each
            // FillGridOriginal pass.
            _dt.Clear();
            _buttonResetAll.Enabled = false;
        }


		/// <summary>
		/// Keeps only the cracks in the selection control
		/// </summary>
        private void deselectGridItems()
        {
            // Narrows the selection control to its CrackElm members and clears its error.
            List<UInt32> selectedEntities = new List<UInt32>();

            _statusProvider.SetError (SelectedEntities, string.Empty);

            Brimeto.Vce.Core.Components.Project myProject = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;

            foreach (Brimeto.Vce.Interfaces.SnapIn.ISnapIn isnapIn in SelectedEntities.SelectedMembers (myProject))
            {
                if (!(isnapIn is CrackElm))
                {
                    continue;
                }

                selectedEntities.Add (isnapIn.SerialNumber);
            }

            SelectedEntities.SetSelection (myProject, selectedEntities);
        }

        private void _textboxEdit_KeyUp (object sender, KeyEventArgs e)
        {
            // Enter in the textbox moves focus to the selection control.
            if (e.KeyCode == Keys.Enter)
            {
                SelectedEntities.Focus ();
            }
        }
        private void _textBoxOld_KeyPress (object sender, KeyPressEventArgs e)
        {
            // Any keystroke in the textbox empties the preview, because typed text changes every
            // generated name.
            cleanupPreviousResults();
        }

        private void _gridResults_InitializeRow (object sender, InitializeRowEventArgs e)
        {
			// _arrColor entries are added in the same order as the rows, so grid row N reads flag
			// N. Rows whose name will not change are shown in red.
			if (((bool)_arrColor[e.Row.Index]) == false)
            {
                e.Row.Appearance.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Removes the cracks listed in the unchanged-only preview from the global selection and
        /// then refreshes the preview.
        /// </summary>
        private void _buttonResetAll_Click(object sender, System.EventArgs e)
        {
            selectGridItems();
        }

        #endregion

        #region Select/Deselect


        /// <summary>
        /// While the control has focus, a new mouse policy handles mouse down, mouse up and cursor
        /// display in the views, so the user can pick cracks there.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            _selectWithMousePolicy = new SelectWithMousePolicy(((Brimeto.Vce.Core.IManageLifetimeScope)Brimeto.Vce.Core.Server.TheServer).ServiceProvider.GetService(typeof(IClientSupport)) as IClientSupport);
            Brimeto.Vce.UI.Controls.GestureDispatcher.PushActiveMouseDownHandler (_selectWithMousePolicy.MouseDownInView);
            Brimeto.Vce.UI.Controls.GestureDispatcher.PushActiveMouseUpHandler (_selectWithMousePolicy.MouseUpInView);
            Brimeto.Vce.UI.Controls.GestureDispatcher.PushActiveShowCursorHandler (_selectWithMousePolicy.ShowCursorHandler);
            Brimeto.Vce.UI.Controls.GestureDispatcher.RedisplayCursor();
        }
        /// <summary>
        /// Removes the same handlers that OnEnter pushed. The policy is disposed and cleared in
        /// finally, so this happens even if removing a handler throws.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            try
            {
                base.OnLeave(e);
                Brimeto.Vce.UI.Controls.GestureDispatcher.RedisplayCursor();
                Brimeto.Vce.UI.Controls.GestureDispatcher.RemoveActiveMouseUpHandler (_selectWithMousePolicy.MouseUpInView);
                Brimeto.Vce.UI.Controls.GestureDispatcher.RemoveActiveMouseDownHandler (_selectWithMousePolicy.MouseDownInView);
                Brimeto.Vce.UI.Controls.GestureDispatcher.RemoveActiveShowCursorHandler (_selectWithMousePolicy.ShowCursorHandler);
            }
            finally
            {
                this._selectWithMousePolicy.Dispose ();
                this._selectWithMousePolicy = null;
            }
        }

        #endregion


        private void _ultraExplorerBar_GroupCollapsing (object sender, CancelableGroupEventArgs e)
        {
            // No group shows an expansion indicator, so every collapse is cancelled and all three
            // groups stay open.
            if (!e.Group.SettingsResolved.ShowExpansionIndicator)
                e.Cancel = true;
        }
	}
    #endregion
}
