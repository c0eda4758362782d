/*
 * Sets elevations on closed outlines from numeric text placed inside them, or adds offset copies
 * of those outlines at that elevation. On OK, ValidateInput refills the shared textInfos list and
 * prefixSuffix collection from the selected, unlocked text entities. If more than one
 * prefix/suffix combination was collected, the user picks one in a dialog; if only one was
 * collected, it is selected directly. ElevatePadsInTransaction then runs ElevatePads, which finds
 * the texts inside each closed outline with TextsInside, picks one with FindElevationText, applies
 * the elevation, and reports counts in the status label. Settings are restored in OnLoad and
 * stored in Dispose.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Infragistics.Win.UltraWinExplorerBar;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.DiskIO;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UI.Commands;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.EditLocking;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.GraphicsEngine.Extensions;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.EditLocking;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Takeoff.Reports;
using Project = Brimeto.Vce.Core.Components.Project;
using TextInfo = Takeoff.Reports.TextInfo;

namespace Takeoff.UI;

public class ElevatePadUI : CommandUI
{
    /// <summary>
    /// Shows per-control error text set by ValidateInput, which clears all three targets at the
    /// start of each check.
    /// </summary>
    private StatusProvider statusProvider;
    private IContainer components;
    private UltraExplorerBarContainerControl parametersContainer;
    private UltraExplorerBarContainerControl selectionContainer;
    private UltraExplorerBarContainerControl modeContainer;
    private Label selectionLabel;
    private MemberSelection memberSelection;
    private ElevationEdit elevationEdit;
    private Label elevationLabel;
    private UltraExplorerBar explorerBar;
    private Label distanceLabel;
    private DistanceEdit distanceEdit;
    private RadioButton outerRadio;
    private RadioButton innerRadio;
    private Label statusLabel;
    private RadioButton offsetRadio;
    private RadioButton elevateOnlyRadio;
    private IndependentZHelpProvider helpProvider;
    /// <summary>
    /// World member container. CreateOffsetOutline adds new offset outlines here.
    /// </summary>
    protected IMemberManagement m_WorldView;
    /// <summary>
    /// ValidateInput fills this with texts that prefixSuffix.Add accepted, and TextsInside reads
    /// it. ElevatePads therefore relies on ValidateInput having run earlier in the same OK click.
    /// </summary>
    private List<TextInfo> textInfos = new List<TextInfo>();
    /// <summary>
    /// Its selected entry decides which text line FindElevationText treats as the elevation, and
    /// which VerticalOffset it adds.
    /// </summary>
    private TextPrefixSuffix prefixSuffix = new TextPrefixSuffix();
    /// <summary>
    /// Internal toolbar button. Its key is the command key plus ".button", and ToolClick matches on
    /// that key.
    /// </summary>
    private ButtonTool commandButton;

    /// <summary>
    /// Re-read on every access, so it always refers to whichever project is current at the time.
    /// </summary>
    private Project project => BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;

    public ElevatePadUI(ICommand cmd)
        : base(cmd)
    {
        InitializeComponent();
        SelectionContextMenuHandler selectionContextMenuHandler = new SelectionContextMenuHandler();
        selectionContextMenuHandler.ExcludedCommands = "";
        commandButton = new ButtonTool(((IBaseCommand)base.Command).Key + ".button");
        commandButton.SharedProps.Caption = ((ICommand)BrimetoOffice.TheOffice.CommandProcessor.CommandList["3976"]).CleanCaption();
        m_WorldView = project.GetMemberContainer(MandatoryContainers.WORLD);
        var internalTools = new ToolBase[1] { commandButton };
        base.Command.InternalTools = internalTools;
        commandButton.SharedProps.AppearancesSmall.Appearance.Image = ((ICommand)BrimetoOffice.TheOffice.CommandProcessor.CommandList["3976"]).ImageSmall.ToBitmap(false);
        // Skipped in the designer, where no project coordinate system is read; all three inputs
        // share the world container's coordinate system.
        if (!base.DesignMode)
        {
            ICoordinateSystemDefinition coordinateSystemDefinition = ((ISpacialContainer)BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.GetMemberContainer(MandatoryContainers.WORLD)).CoordinateSystemDefinition;
            elevationEdit.LockedCoordinateSystem = coordinateSystemDefinition;
            memberSelection.LockedCoordinateSystem = coordinateSystemDefinition;
            distanceEdit.LockedCoordinateSystem = coordinateSystemDefinition;
        }
        // The selection control accepts only entities that IsPolyseg approves.
        memberSelection.IsEntityValidCallback = new EntityValidationDelegate(IsPolyseg);
        memberSelection.ButtonContextMenu = selectionContextMenuHandler;
    }

    /// <summary>
    /// Accepts polysegs whose computed geometry is non-null, has nodes and is closed, and accepts
    /// any TextEntity. It rejects everything else. An entity that is an IPolyseg is judged only by
    /// the polyseg branch.
    /// </summary>
    private bool IsPolyseg(uint nativeID)
    {
        ISnapIn iSnapIn = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Concordance.Lookup(nativeID);
        if (iSnapIn is IPolyseg)
        {
            PolySeg polySeg = ((IHorizontalPolyseg)(IPolyseg)iSnapIn).ComputePolySeg();
            if (polySeg != null && polySeg.NumberOfNodes != 0)
            {
                if (!polySeg.IsClosed)
                {
                    return false;
                }
                return true;
            }
            return false;
        }
        if (iSnapIn is TextEntity)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// LoadSettings runs after the base load, so the restored values replace the designer defaults
    /// before the panel is shown.
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        LoadSettings();
        statusLabel.Text = "";
        if (!base.DesignMode)
        {
            helpProvider.HelpNamespace = BrimetoOffice.TheOffice.HelpFile;
        }
        helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
        helpProvider.SetHelpKeyword(this, "Drarador_Reports_Elevate.htm");
    }

    /// <summary>
    /// SaveSettings runs only when disposing is true, and before base.Dispose, so the controls it
    /// reads still hold their values.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
            SaveSettings();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Runs command "3976" only when the clicked tool is this panel's own button. Other tool keys
    /// are ignored.
    /// </summary>
    internal void ToolClick(ToolClickEventArgs a)
    {
        if (((ToolEventArgs)a).Tool.Key == commandButton.Key)
        {
            ((IExecuteCommandProcessor)BrimetoOffice.TheOffice.CommandProcessor).ExecuteCommand("3976");
        }
    }

    /// <summary>
    /// Builds three explorer-bar groups: the mode radios, the parameters (distance, inner/outer,
    /// elevation), and the selection with its status label. Text and positions come from resource
    /// keys. Layout is suspended while the controls are wired and resumed at the end.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ElevatePadUI));
        Infragistics.Win.Appearance width = new Infragistics.Win.Appearance();
        UltraExplorerBarGroup ultraExplorerBarGroup = new UltraExplorerBarGroup();
        UltraExplorerBarGroup ultraExplorerBarGroup2 = new UltraExplorerBarGroup();
        UltraExplorerBarGroup ultraExplorerBarGroup3 = new UltraExplorerBarGroup();
        components = new Container();
        modeContainer = new UltraExplorerBarContainerControl();
        offsetRadio = new RadioButton();
        elevateOnlyRadio = new RadioButton();
        parametersContainer = new UltraExplorerBarContainerControl();
        distanceLabel = new Label();
        distanceEdit = new DistanceEdit();
        outerRadio = new RadioButton();
        innerRadio = new RadioButton();
        elevationEdit = new ElevationEdit();
        elevationLabel = new Label();
        selectionContainer = new UltraExplorerBarContainerControl();
        statusLabel = new Label();
        memberSelection = new MemberSelection();
        selectionLabel = new Label();
        statusProvider = new StatusProvider(components);
        explorerBar = new UltraExplorerBar();
        helpProvider = new IndependentZHelpProvider();
        ButtonPanel.SuspendLayout();
        modeContainer.SuspendLayout();
        parametersContainer.SuspendLayout();
        selectionContainer.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)explorerBar).BeginInit();
        explorerBar.SuspendLayout();
        SuspendLayout();
        componentResourceManager.ApplyResources(ButtonPanel, "ButtonPanel");
        componentResourceManager.ApplyResources(Cancel, "Cancel");
        Cancel.Click += CancelClick;
        componentResourceManager.ApplyResources(Ok, "Ok");
        Ok.Click += OkClick;
        componentResourceManager.ApplyResources(memberSelection, "qr");
        memberSelection.AssumeCtrlAtStart = false;
        memberSelection.BackColor = System.Drawing.Color.Transparent;
        memberSelection.Name = "qr";
        memberSelection.ValueChanged += MemberSelectionValueChanged;
        componentResourceManager.ApplyResources(selectionLabel, "qq");
        selectionLabel.BackColor = System.Drawing.Color.Transparent;
        selectionLabel.Name = "qq";
        modeContainer.Controls.Add(offsetRadio);
        modeContainer.Controls.Add(elevateOnlyRadio);
        componentResourceManager.ApplyResources(modeContainer, "qp");
        modeContainer.Name = "qp";
        componentResourceManager.ApplyResources(offsetRadio, "p");
        offsetRadio.BackColor = System.Drawing.Color.Transparent;
        offsetRadio.Name = "p";
        offsetRadio.TabStop = true;
        offsetRadio.UseVisualStyleBackColor = false;
        offsetRadio.CheckedChanged += ModeCheckedChanged;
        componentResourceManager.ApplyResources(elevateOnlyRadio, "q");
        elevateOnlyRadio.BackColor = System.Drawing.Color.Transparent;
        elevateOnlyRadio.Name = "q";
        elevateOnlyRadio.TabStop = true;
        elevateOnlyRadio.UseVisualStyleBackColor = false;
        elevateOnlyRadio.CheckedChanged += ModeCheckedChanged;
        parametersContainer.Controls.Add(distanceLabel);
        parametersContainer.Controls.Add(distanceEdit);
        parametersContainer.Controls.Add(outerRadio);
        parametersContainer.Controls.Add(innerRadio);
        parametersContainer.Controls.Add(elevationEdit);
        parametersContainer.Controls.Add(elevationLabel);
        componentResourceManager.ApplyResources(parametersContainer, "qn");
        parametersContainer.Name = "qn";
        componentResourceManager.ApplyResources(distanceLabel, "qv");
        distanceLabel.BackColor = System.Drawing.Color.Transparent;
        distanceLabel.Name = "qv";
        componentResourceManager.ApplyResources(distanceEdit, "qw");
        distanceEdit.AutoTabInGrid = false;
        distanceEdit.BackColor = System.Drawing.Color.Transparent;
        distanceEdit.CursorStyle = CursorStyle.SelectPoint;
        distanceEdit.Name = "qw";
        distanceEdit.ShowCircleCursor = false;
        distanceEdit.TabsNeeded = 0;
        componentResourceManager.ApplyResources(outerRadio, "qx");
        outerRadio.BackColor = System.Drawing.Color.Transparent;
        outerRadio.Name = "qx";
        outerRadio.TabStop = true;
        outerRadio.UseVisualStyleBackColor = false;
        componentResourceManager.ApplyResources(innerRadio, "qy");
        innerRadio.BackColor = System.Drawing.Color.Transparent;
        innerRadio.Name = "qy";
        innerRadio.TabStop = true;
        innerRadio.UseVisualStyleBackColor = false;
        componentResourceManager.ApplyResources(elevationEdit, "qs");
        elevationEdit.AutoTabInGrid = false;
        elevationEdit.BackColor = System.Drawing.Color.Transparent;
        elevationEdit.CursorStyle = CursorStyle.SelectPoint;
        elevationEdit.Name = "qs";
        elevationEdit.FormatProperty.SingleRevolutionMode = 2;
        elevationEdit.TabsNeeded = 0;
        componentResourceManager.ApplyResources(elevationLabel, "qt");
        elevationLabel.BackColor = System.Drawing.Color.Transparent;
        elevationLabel.Name = "qt";
        selectionContainer.Controls.Add(statusLabel);
        selectionContainer.Controls.Add(memberSelection);
        selectionContainer.Controls.Add(selectionLabel);
        componentResourceManager.ApplyResources(selectionContainer, "qo");
        selectionContainer.Name = "qo";
        componentResourceManager.ApplyResources(statusLabel, "qz");
        statusLabel.BackColor = System.Drawing.Color.Transparent;
        statusLabel.ForeColor = System.Drawing.SystemColors.ControlText;
        statusLabel.Name = "qz";
        statusLabel.UseMnemonic = false;
        explorerBar.Margins.Left = 6;
        explorerBar.Margins.Right = 6;
        explorerBar.Margins.Top = 6;
        explorerBar.Margins.Bottom = 6;
        explorerBar.Name = "qu";
        explorerBar.ShowDefaultContextMenu = false;
        explorerBar.UseLargeGroupHeaderImages = DefaultableBoolean.False;
        ultraExplorerBarGroup.Settings.ContainerHeight = 38;
        ultraExplorerBarGroup.Container = modeContainer;
        componentResourceManager.ApplyResources(ultraExplorerBarGroup, "ultraExplorerBarGroup1");
        ultraExplorerBarGroup2.Settings.ContainerHeight = 90;
        ultraExplorerBarGroup2.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
        ultraExplorerBarGroup2.Container = parametersContainer;
        componentResourceManager.ApplyResources(ultraExplorerBarGroup2, "ultraExplorerBarGroup3");
        ultraExplorerBarGroup3.Settings.ContainerHeight = 100;
        ultraExplorerBarGroup3.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
        componentResourceManager.ApplyResources(ultraExplorerBarGroup3, "ultraExplorerBarGroup2");
        ultraExplorerBarGroup3.Container = selectionContainer;
        explorerBar.Groups.AddRange(new UltraExplorerBarGroup[3] { ultraExplorerBarGroup, ultraExplorerBarGroup2, ultraExplorerBarGroup3 });
        explorerBar.GroupSettings.ShowExpansionIndicator = DefaultableBoolean.False;
        explorerBar.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
        explorerBar.GroupCollapsing += ExplorerBarGroupCollapsing;
        width.Cursor = Cursors.Default;
        componentResourceManager.ApplyResources(width.FontData, "FontData");
        componentResourceManager.ApplyResources(width, "appearance1");
        width.ForceApplyResources = "FontData|";
        explorerBar.Appearance = width;
        explorerBar.AcceptsFocus = DefaultableBoolean.False;
        explorerBar.AnimationEnabled = false;
        explorerBar.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
        explorerBar.Controls.Add(parametersContainer);
        explorerBar.Controls.Add(selectionContainer);
        explorerBar.Controls.Add(modeContainer);
        componentResourceManager.ApplyResources(explorerBar, "qu");
        componentResourceManager.ApplyResources(helpProvider, "r");
        helpProvider.Tag = "";
        AcceptButton = Ok;
        componentResourceManager.ApplyResources(this, "$this");
        CancelButton = Cancel;
        Controls.Add(explorerBar);
        Name = "ElevatePadUI";
        Controls.SetChildIndex(ButtonPanel, 0);
        Controls.SetChildIndex(explorerBar, 0);
        ButtonPanel.ResumeLayout(performLayout: false);
        modeContainer.ResumeLayout(performLayout: false);
        modeContainer.PerformLayout();
        parametersContainer.ResumeLayout(performLayout: false);
        parametersContainer.PerformLayout();
        selectionContainer.ResumeLayout(performLayout: false);
        selectionContainer.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)explorerBar).EndInit();
        explorerBar.ResumeLayout(performLayout: false);
        ResumeLayout(performLayout: false);
    }

    /// <summary>
    /// Defaults are an elevation of 0.0, a distance of 10.0 and elevate-only mode.
    /// </summary>
    private void LoadSettings()
    {
        double value = OptionsManager.GetDouble("TakeoffPreferences.ElevatePad.Elevation", 0.0);
        elevationEdit.SetElevation(value, project);
        OptionsManager.SetValue("TakeoffPreferences.ElevatePad.Elevation", distanceEdit.Distance);
        value = OptionsManager.GetDouble("TakeoffPreferences.ElevatePad.Distance", 10.0);
        distanceEdit.SetDistance(value, project);
        offsetRadio.Checked = OptionsManager.GetBool("TakeoffPreferences.ElevatePad.AlsoFlag", false);
        elevateOnlyRadio.Checked = !offsetRadio.Checked;
        // Inner is checked first so that one side radio is always set, even in elevate-only mode.
        innerRadio.Checked = true;
        if (offsetRadio.Checked)
        {
            // A stored value of 1 selects outer, and any other value selects inner. The stored
            // side is honoured only when offset mode was saved.
            int innerOrOuter = OptionsManager.GetInt("TakeoffPreferences.ElevatePad.ToInnerOrOuter");
            if (innerOrOuter == 1)
            {
                outerRadio.Checked = true;
            }
            else
            {
                innerRadio.Checked = true;
            }
        }
        // Side and distance inputs are editable only in offset mode, matching ModeCheckedChanged.
        innerRadio.Enabled = offsetRadio.Checked;
        distanceEdit.Enabled = offsetRadio.Checked;
        outerRadio.Enabled = offsetRadio.Checked;
    }

    /// <summary>
    /// Stores the side as 1 for outer and 0 otherwise, which LoadSettings reads back the same way.
    /// </summary>
    private void SaveSettings()
    {
        OptionsManager.SetValue("TakeoffPreferences.ElevatePad.AlsoFlag", offsetRadio.Checked);
        int value = 0;
        if (outerRadio.Checked)
        {
            value = 1;
        }
        OptionsManager.SetValue("TakeoffPreferences.ElevatePad.Elevation", elevationEdit.Elevation);
        OptionsManager.SetValue("TakeoffPreferences.ElevatePad.ToInnerOrOuter", value);
        OptionsManager.SetValue("TakeoffPreferences.ElevatePad.Distance", distanceEdit.Distance);
    }

    /// <summary>
    /// Tests each collected text's alignment point against the outline and keeps only those where
    /// PointInPolyseg gives 1. Because the test runs over the whole shared list, one text can be
    /// returned for several outlines.
    /// </summary>
    private List<Takeoff.Reports.TextInfo> TextsInside(PolySeg polyseg)
    {
        List<TextInfo> list = new List<TextInfo>();
        foreach (TextInfo item in textInfos)
        {
            if ((int)polyseg.PointInPolyseg(item.Text.AlignmentPoint) == 1)
            {
                list.Add(item);
            }
        }
        return list;
    }

    /// <summary>
    /// For each text, takes the first line that is a valid number and whose prefix, suffix and line
    /// index match the selected prefixSuffix entry. That line is marked with SetLine, and the
    /// entry's VerticalOffset goes to offset. With one match, that text is returned. With several,
    /// the first whose selected line has a decimal wins. For example, with matches "12" and "12.5",
    /// "12.5" is chosen. Otherwise the method falls back to info[0], and returns null only when
    /// info is empty.
    /// </summary>
    private TextInfo FindElevationText(List<Takeoff.Reports.TextInfo> info, out double offset)
    {
        offset = 0.0;
        List<TextInfo> matches = new List<TextInfo>();
        foreach (Takeoff.Reports.TextInfo item in info)
        {
            List<TextLine> lines = item.TextLines;
            for (int index = 0; index < lines.Count; index++)
            {
                TextLine textLine = lines[index];
                if (textLine.IsValidNumber)
                {
                    Takeoff.Reports.PPPrefix pPPrefix = prefixSuffix.FindSelected(new Takeoff.Reports.PPPrefix(textLine.Prefix, textLine.Suffix, index));
                    if (pPPrefix != null)
                    {
                        offset = pPPrefix.VerticalOffset;
                        item.SetLine(index);
                        matches.Add(item);
                        // Stops at the first matching line, so each text is added to matches at
                        // most once.
                        break;
                    }
                }
            }
        }
        if (matches.Count == 1)
        {
            return matches[0];
        }
        if (matches.Count > 1)
        {
            foreach (Takeoff.Reports.TextInfo current in matches)
            {
                TextLine selectedLine = current.SelectedLine;
                if (selectedLine != null && selectedLine.HasDecimal)
                {
                    return current;
                }
            }
        }
        if (info.Count < 1)
        {
            return null;
        }
        return info[0];
    }

    /// <summary>
    /// Checks run in a fixed order, each returning false with an error on its control. First comes
    /// the distance in offset mode, which is rejected when NaN or below 1.0, so 0.5 fails and 1.0
    /// passes. Then come an empty selection, edit locks on any member, and finally no usable text.
    /// </summary>
    private bool ValidateInput()
    {
        statusProvider.SetError(this, string.Empty);
        statusProvider.SetError(memberSelection, string.Empty);
        statusProvider.SetError(distanceEdit, string.Empty);
        if (offsetRadio.Checked)
        {
            double distance = distanceEdit.Distance;
            if (double.IsNaN(distance) || distance < 1.0)
            {
                statusProvider.SetError(distanceEdit, AssemblyContext.GetResourceString("270303", translate: true));
                statusLabel.Text = "";
                statusLabel.Refresh();
                return false;
            }
        }
        ICollectionOfEntities icollectionOfEntities = memberSelection.SelectedMembers(project);
        if (((ICollection)icollectionOfEntities).Count <= 0)
        {
            statusProvider.SetError(memberSelection, AssemblyContext.GetResourceString("270322", translate: true));
            statusLabel.Text = "";
            statusLabel.Refresh();
            return false;
        }
        // Cleared on each run so texts and prefixes from an earlier OK do not carry over.
        textInfos.Clear();
        prefixSuffix.Clear();
        Brimeto.Vce.Interfaces.EditLocking.IEditLockReasonCollection iEditLockReasonCollection = null;
        foreach (ISnapIn snapIn in (IEnumerable)icollectionOfEntities)
        {
            Brimeto.Vce.Interfaces.EditLocking.IEditLockReasonCollection allLocks = EditLockingManager.GetAllLocks(project, snapIn);
            if (!allLocks.IsEmpty)
            {
                // The first non-empty lock collection becomes the accumulator, and later ones are
                // merged into it.
                if (iEditLockReasonCollection == null)
                {
                    iEditLockReasonCollection = allLocks;
                }
                else
                {
                    iEditLockReasonCollection.Add(allLocks);
                }
            }
            else
            {
                // Only unlocked entities contribute text, and locked ones only add to the lock
                // report.
                TextEntity textEntity = snapIn as TextEntity;
                if (textEntity != null)
                {
                    Takeoff.Reports.TextInfo textInfo = new Takeoff.Reports.TextInfo(textEntity);
                    if (prefixSuffix.Add(textInfo))
                    {
                        textInfos.Add(textInfo);
                    }
                }
            }
        }
        if (iEditLockReasonCollection != null && !iEditLockReasonCollection.IsEmpty)
        {
            statusProvider.SetError(memberSelection, EditLockingHelper.GetMessage(iEditLockReasonCollection));
            return false;
        }
        if (textInfos.Count <= 0)
        {
            statusProvider.SetError(memberSelection, AssemblyContext.GetResourceString("270397", translate: true));
            statusLabel.Text = "";
            statusLabel.Refresh();
            return false;
        }
        return true;
    }

    /// <summary>
    /// Offsets the outline by new_distance toward side into ps, then adds a new world member. A
    /// PolyLine source yields a PolyLine, and any other source yields a Linestring. Layer, colour
    /// and line style are copied when the source exposes them. The source entity itself is left
    /// unchanged. Returns false when no linear member was created; otherwise it returns the result
    /// of SetElevation.
    /// </summary>
    private bool CreateOffsetOutline(ISnapIn snapIn, PolySeg outline, Side side, double new_distance, double elevation)
    {
        outline.Offset(side, new_distance, out var ps);
        PolyLine polyLine = snapIn as PolyLine;
        ILinearViewMember linearViewMember;
        if (polyLine != null)
        {
            linearViewMember = m_WorldView.Add(typeof(PolyLine)) as ILinearViewMember;
        }
        else
        {
            linearViewMember = m_WorldView.Add(typeof(Linestring)) as ILinearViewMember;
        }
        if (linearViewMember == null)
        {
            return false;
        }
        if (snapIn is IViewMember viewMember)
        {
            linearViewMember.Layer = viewMember.Layer;
            linearViewMember.Color = viewMember.Color;
        }
        if (snapIn is ILinearViewMember linearViewMember2)
        {
            linearViewMember.LineStyle = linearViewMember2.LineStyle;
            linearViewMember.LineTypeScale = linearViewMember2.LineTypeScale;
            linearViewMember.Weight = linearViewMember2.Weight;
        }
        if (polyLine != null)
        {
            polyLine = linearViewMember as PolyLine;
            // Only X and Y are copied into the new nodes, and the height comes from the
            // SetElevation call afterwards.
            for (Brimeto.Vce.Geometry.PolySeg.Node.Node node = ps.FirstNode; node != null; node = node.Next)
            {
                PolyLineBase.PolyLineNode newNode = new PolyLineBase.PolyLineNode();
                newNode.X = node.Point.X;
                newNode.Y = node.Point.Y;
                polyLine.AddNode(newNode);
            }
        }
        else
        {
            (linearViewMember as Linestring).ExtendVertical = true;
            ((Linestring)linearViewMember).Append(new PadPolyseg(ps, null), includeEndPoint: true);
        }
        return Takeoff.Reports.Elevate.SetElevation(linearViewMember as ISnapIn, elevation);
    }

    /// <summary>
    /// The base elevation falls back to 0 when the edit is NaN. Each selected entity lands in at
    /// most one counter, and text entities are never counted.
    /// </summary>
    private bool ElevatePads()
    {
        ICollectionOfEntities icollectionOfEntities = memberSelection.SelectedMembers(project);
        double value = (double.IsNaN(elevationEdit.Elevation) ? 0.0 : elevationEdit.Elevation);
        int elevatedCount = 0;
        int offsetCount = 0;
        int otherCount = 0;
        int openCount = 0;
        int noTextCount = 0;
        int failedCount = 0;
        foreach (ISnapIn item in (System.Collections.IEnumerable)icollectionOfEntities)
        {
            if (item is IPolyseg polyseg)
            {
                PolySeg polySeg = ((IHorizontalPolyseg)polyseg).ComputePolySeg();
                if (polySeg != null && polySeg.NumberOfNodes != 0)
                {
                    if (!polySeg.IsClosed)
                    {
                        openCount++;
                        continue;
                    }
                    List<Takeoff.Reports.TextInfo> list = TextsInside(polySeg);
                    if (list.Count <= 0)
                    {
                        noTextCount++;
                        continue;
                    }
                    double offset = 0.0;
                    TextInfo textInfo = FindElevationText(list, out offset);
                    if (textInfo == null)
                    {
                        noTextCount++;
                        continue;
                    }
                    double z = textInfo.SelectedLine.Elevation;
                    if (double.IsNaN(z))
                    {
                        z = 0.0;
                    }
                    // The sum of the base elevation, the prefix offset and the text value. For
                    // example, base 100, offset 0.5 and text 12.25 give 112.75.
                    double padElevation = value + offset + z;
                    // Offset mode needs a distance strictly above 1.0. A distance of exactly 1.0
                    // passes ValidateInput but takes the plain elevation path below.
                    if (offsetRadio.Checked && distanceEdit.Distance > 1.0)
                    {
                        // Only the side reported by Area is used. Inner offsets toward that side,
                        // and outer flips Left and Right, so a reported Left gives Right for
                        // outer. In this mode the original outline and text keep their elevations,
                        // and a failed offset is not counted anywhere.
                        polySeg.Area(out var _, out var _, out Side side);
                        if (innerRadio.Checked && CreateOffsetOutline(item, polySeg, side, distanceEdit.Distance, padElevation))
                        {
                            offsetCount++;
                        }
                        if (outerRadio.Checked)
                        {
                            side = ((side != Side.Left) ? Side.Left : Side.Right);
                            if (CreateOffsetOutline(item, polySeg, side, distanceEdit.Distance, padElevation))
                            {
                                offsetCount++;
                            }
                        }
                        continue;
                    }
                    if (Takeoff.Reports.Elevate.SetElevation(item, padElevation))
                    {
                        elevatedCount++;
                        TextEntity text = textInfo.Text;
                        // The chosen text is moved to the pad's new height, keeping its X and Y.
                        text.AlignmentPoint = new Point3D(text.AlignmentPoint.X, text.AlignmentPoint.Y, padElevation);
                        continue;
                    }
                    failedCount++;
                }
                else
                {
                    // Polysegs whose geometry is null or has no nodes count as other, unless they
                    // are also text.
                    if (!(item is TextEntity))
                    {
                        otherCount++;
                    }
                }
            }
            else
            {
                if (!(item is TextEntity))
                {
                    otherCount++;
                }
            }
        }
        // The headline reports offsets when any were created, and otherwise the number of elevated
        // outlines.
        string message;
        if (offsetCount > 0)
        {
            message = string.Format(AssemblyContext.GetResourceString("270382", translate: true), offsetCount);
        }
        else
        {
            message = string.Format(AssemblyContext.GetResourceString("270401", translate: true), elevatedCount);
        }
        // Problem counts are appended on a new line. The other, open and no-text parts are joined
        // by a separator once an earlier part was written.
        if (otherCount > 0 || openCount > 0 || noTextCount > 0 || failedCount > 0)
        {
            message += "\n";
            bool flag = false;
            if (otherCount > 0)
            {
                message += string.Format(AssemblyContext.GetResourceString("270382", translate: true), otherCount);
                flag = true;
            }
            if (openCount > 0)
            {
                if (flag)
                {
                    message += AssemblyContext.GetResourceString("270403", translate: true);
                }
                message += string.Format(AssemblyContext.GetResourceString("270324", translate: true), openCount);
                flag = true;
            }
            if (noTextCount > 0)
            {
                if (flag)
                {
                    message += AssemblyContext.GetResourceString("270403", translate: true);
                }
                message += string.Format(AssemblyContext.GetResourceString("270312", translate: true), noTextCount);
                flag = true;
            }
            if (failedCount > 0)
            {
                message += string.Format(AssemblyContext.GetResourceString("270395", translate: true), failedCount);
            }
            message += AssemblyContext.GetResourceString("270306", translate: true);
        }
        statusLabel.Text = message;
        statusLabel.Refresh();
        return true;
    }

    /// <summary>
    /// Begin and end marks bracket a TransactMethodCall, so the run is grouped under the command
    /// caption. The result of ElevatePads is ignored, and an exception from it leaves the using
    /// block before Commit and skips the end mark.
    /// </summary>
    private bool ElevatePadsInTransaction()
    {
        ITransactionControl transactionManager = project.TransactionManager;
        transactionManager.AddBeginMark(CommandGranularity.UI, base.Command.Caption);
        using (TransactMethodCall transactMethodCall = new TransactMethodCall((ITransactionCollector)transactionManager))
        {
            ElevatePads();
            transactMethodCall.Commit();
        }
        transactionManager.AddEndMark(CommandGranularity.UI);
        return true;
    }

    /// <summary>
    /// Validation runs under its own wait cursor, which is released before any dialog opens.
    /// Cancelling the prefix/suffix dialog aborts the run without any changes.
    /// </summary>
    private void OkClick(object sender, EventArgs e)
    {
        using (PostWaitCursor postWaitCursor = new PostWaitCursor())
        {
            if (!ValidateInput())
            {
                return;
            }
        }
        if (prefixSuffix.Count > 1)
        {
            PrefixSuffixDlg prefixSuffixDlg = new PrefixSuffixDlg(prefixSuffix.GetList(), base.Command);
            if (prefixSuffixDlg.ShowDialog((IWin32Window)BrimetoOffice.TheOffice.MainWindow) == DialogResult.Cancel)
            {
                return;
            }
        }
        else if (prefixSuffix.Count == 1)
        {
            prefixSuffix.Select(0);
        }
        using PostWaitCursor postWaitCursor2 = new PostWaitCursor();
        string resourceString = AssemblyContext.GetResourceString("7116", translate: true);
        statusLabel.Text = resourceString;
        statusLabel.Refresh();
        ElevatePadsInTransaction();
    }

    private void CancelClick(object sender, EventArgs e)
    {
        CloseCommand();
    }

    /// <summary>
    /// Every group inherits ShowExpansionIndicator false from the bar settings, so collapsing is
    /// cancelled unless a group overrides that setting.
    /// </summary>
    private void ExplorerBarGroupCollapsing(object sender, CancelableGroupEventArgs e)
    {
        if (!e.Group.SettingsResolved.ShowExpansionIndicator)
        {
            ((System.ComponentModel.CancelEventArgs)e).Cancel = true;
        }
    }

    private void MemberSelectionValueChanged(object sender, ValueChangedEventArgs e)
    {
    }

    /// <summary>
    /// Both mode radios share this handler, so the side and distance inputs follow the offset radio
    /// on every change.
    /// </summary>
    private void ModeCheckedChanged(object sender, EventArgs e)
    {
        distanceEdit.Enabled = offsetRadio.Checked;
        outerRadio.Enabled = offsetRadio.Checked;
        innerRadio.Enabled = offsetRadio.Checked;
    }
}
