/*
 * Sets up the form that picks mission data to process, in either scan generation or scan update
 * mode. m_ComputationType sets the caption, the visible labels and tabs, the run filtering and the
 * status text; the device type decides which noise-filter presets are bound to which combo.
 * SetupList must run before nodes are added, because mission and run nodes address their cells by
 * the "NodeText" and "NodeStatus" column keys it creates. Each tree node's Tag holds its mission
 * or run, and DisplayNodeProcessData reads the run back to fill the output list's binding source.
 */
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Brimeto.Vce.Data.MobileMapping;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.ScanComputing;

/// <summary>
/// Form to select data to process (i.e. Generate/Update Scans)
/// </summary>
public partial class ProcessDataForm : Form
{
    #region Methods

    /// <summary>
    /// Only Generate and Update are handled; any other enum value throws
    /// InvalidEnumArgumentException carrying its numeric value.
    /// </summary>
    private void SetScanComputationType()
    {
        switch (m_ComputationType)
        {
            case ScanGenerationType.Generate:
                SetScanGenerationMode();
                break;
            case ScanGenerationType.Update:
                SetScanUpdateMode();
                break;
            default:
                throw new InvalidEnumArgumentException(StrongTable.EX_ScanComputationTypeNotSupported, (int)m_ComputationType, typeof(ScanGenerationType));
        }
    }

    /// <summary>
    /// Path.GetExtension keeps the leading dot, so "scan.ABC" gives ".ABC", which is lowercased
    /// before comparing; a path without an extension gives an empty string and is rejected before
    /// the comparison.
    /// </summary>
    private bool Filter(MobileMappingScan scan)
    {
        var scanExtension = Path.GetExtension(scan.RawFilePath);
        return !string.IsNullOrEmpty(scanExtension) && scanExtension.ToLower() == PathStore.DATA_FILE_EXTENSION;
    }

    /// <summary>
    /// Same test as Filter, but against the echo data extension.
    /// </summary>
    private bool FilterEchoes(MobileMappingScan scan)
    {
        var scanExtension = Path.GetExtension(scan.RawFilePath);
        return !string.IsNullOrEmpty(scanExtension) && scanExtension.ToLower() == PathStore.DATA_FILE_ECHO_EXTENSION;
    }

    private void SetScanGenerationMode()
    {
        Text = StrongTable.MobileMappingGenerateScans;
        ShowMessageProcessScanGeneration();
    }

    private void SetScanUpdateMode()
    {
        Text = StrongTable.MobileMappingUpdateScans;
        ShowMessageProcessScanUpdate();
    }

    /// <summary>
    /// The custom filter label takes the hidden bin label's vertical slot, and the process output
    /// tab is removed from the tab control, so update mode shows neither.
    /// </summary>
    private void ShowMessageProcessScanUpdate()
    {
        m_filterLabelCustom.Top = m_filterLabelBinAlgo.Top;
        m_filterLabelBinAlgo.Visible = false;
        this.m_ProcessOutputsTabControl.Tabs.Remove(this.m_ProcessOutputTabPage.Tab);
    }

    /// <summary>
    /// The italic style is cleared from the tab being left before PerformAction moves the
    /// selection; SetTabStyleForSelectedTab italicises whichever tab is selected at the time it
    /// runs.
    /// </summary>
    private void SetOutputTabAfterSelect(UltraTabControlAction a)
    {
        ResetTabStyleForSelectedTab();
        this.m_ProcessOutputsTabControl.PerformAction(a);
    }

    private void SetTabStyleForSelectedTab()
    {
        // new Font(font, style) builds a font with the same family and size but the new style,
        // replacing the label's font.
        m_MessageLabelCenterers[this.m_ProcessOutputsTabControl.SelectedTab].Font = new Font(m_MessageLabelCenterers[this.m_ProcessOutputsTabControl.SelectedTab].Font, FontStyle.Italic);
    }

    private void ResetTabStyleForSelectedTab()
    {
        m_MessageLabelCenterers[this.m_ProcessOutputsTabControl.SelectedTab].Font = new Font(m_MessageLabelCenterers[this.m_ProcessOutputsTabControl.SelectedTab].Font, FontStyle.Regular);
    }

    /// <summary>
    /// Creates the two-column set whose keys, "NodeText" and "NodeStatus", are used by every method
    /// that reads or writes node cells.
    /// </summary>
    private void SetupList()
    {
        this.m_DataList.ViewStyle = ViewStyle.Standard;
        this.m_DataList.ColumnSettings.AutoFitColumns = AutoFitColumns.ResizeAllColumns;
        this.m_DataList.ColumnSettings.ColumnAutoSizeMode = ColumnAutoSizeMode.ContentAndHeader;

        this.m_TreeViewColumnSet = new UltraTreeColumnSet();
        this.m_TreeViewColumnSet.Columns.Add("NodeText");
        this.m_TreeViewColumnSet.Columns.Add("NodeStatus");

        // The status column never draws an expand indicator, so expansion stays on the name
        // column.
        this.m_TreeViewColumnSet.Columns["NodeStatus"].CanShowExpansionIndicator = DefaultableBoolean.False;

        this.m_DataList.ColumnSettings.RootColumnSet = this.m_TreeViewColumnSet;
        this.m_TreeViewColumnSet.NodeTextColumn = this.m_TreeViewColumnSet.Columns["NodeText"];

        this.m_TreeViewColumnSet.Columns["NodeStatus"].Text = "Status";

        // Name sorting is ascending and uses UttTreeNodeTextNodeComparer, set both on the tree
        // override and on the column itself.
        this.m_TreeViewColumnSet.Columns["NodeText"].AllowSorting = DefaultableBoolean.True;
        this.m_TreeViewColumnSet.Columns["NodeText"].SortType = SortType.Ascending;
        this.m_DataList.Override.Sort = SortType.Ascending;
        this.m_DataList.Override.SortComparer = new UttTreeNodeTextNodeComparer();

        this.m_TreeViewColumnSet.Columns["NodeText"].SortComparer = new UttTreeNodeTextNodeComparer();

        this.m_TreeViewColumnSet.SortedColumns.Add(this.m_TreeViewColumnSet.Columns["NodeText"]);

        this.m_TreeViewColumnSet.Columns["NodeStatus"].AllowCellEdit = AllowCellEdit.NoEdit;
        this.m_TreeViewColumnSet.Columns["NodeText"].Text = StrongTable.ProcessDataForm_Name;
        this.m_TreeViewColumnSet.Columns["NodeStatus"].DataType = typeof(string);

        // Status cells hold strings but are drawn by a three-state check editor;
        // UltraTreeNodeDataFilter sits between the cell value and the editor.
        var statusColumn = this.m_TreeViewColumnSet.Columns["NodeStatus"];
        var statusEditor = new CheckEditor { ThreeState = true };
        statusEditor.DataFilter = new UltraTreeNodeDataFilter();
        statusColumn.Editor = statusEditor;
        this.m_TreeViewColumnSet.AllowSorting = DefaultableBoolean.False;
        this.m_TreeViewColumnSet.Columns["NodeStatus"].AllowSorting = DefaultableBoolean.True;
    }

    /// <summary>
    /// The CellValueChanged handler is detached while m_Mission is added, expanded, sorted and
    /// resized, so cell values written in code do not reach Data_List_CellValueChanged; it is
    /// attached again once at the end.
    /// </summary>
    private void CleanupListView()
    {
        this.m_DataList.CellValueChanged -= new CellValueChangedEventHandler(Data_List_CellValueChanged);
        AddMissionToDataList(m_Mission);
        m_DataList.ExpandAll();
        m_DataList.RefreshSort();

        //Resize the columns to fit the contents
        foreach (var column in this.m_TreeViewColumnSet.Columns)
        {
            column.PerformAutoResize();
        }
        this.m_DataList.CellValueChanged += new CellValueChangedEventHandler(Data_List_CellValueChanged);
    }

    /// <summary>
    /// Each call builds a new NoiseFilterPresets and binds one filtered subset: Trident3D and
    /// Trident3DPro get Bin presets on the bin combo, FX gets Paint presets on the custom combo,
    /// and S3X gets S3X presets on the custom combo. Any other device type binds nothing. Combos
    /// show each preset's Key and return its Value.
    /// </summary>
    private void SetupNoisePresets()
    {
        m_NoisePresets = new NoiseFilterPresets();
        var presets = m_NoisePresets.CurrentPresets;

        switch (m_mobileMappingDeviceType)
        {
            case MobileMappingDeviceType.Trident3D:
            case MobileMappingDeviceType.Trident3DPro:
                comboFilterSelectionBinAlgo.DataSource = new BindingSource(presets.Where(preset => preset.Key.PresetType == FilterPresetType.Bin), null);
                comboFilterSelectionBinAlgo.SelectedValueChanged += new System.EventHandler(NoisePreset_SelectedValueChanged);
                comboFilterSelectionBinAlgo.DisplayMember = "Key";
                comboFilterSelectionBinAlgo.ValueMember = "Value";
                break;
            case MobileMappingDeviceType.FX:
                comboFilterSelectionCustom.DataSource = new BindingSource(presets.Where(preset => preset.Key.PresetType == FilterPresetType.Paint), null);
                comboFilterSelectionCustom.SelectedValueChanged += new System.EventHandler(NoisePreset_SelectedValueChanged);
                comboFilterSelectionCustom.DisplayMember = "Key";
                comboFilterSelectionCustom.ValueMember = "Value";
                break;
            case MobileMappingDeviceType.S3X:
                comboFilterSelectionCustom.DataSource = new BindingSource(presets.Where(preset => preset.Key.PresetType == FilterPresetType.S3X), null);
                comboFilterSelectionCustom.SelectedValueChanged += new System.EventHandler(NoisePreset_SelectedValueChanged);
                comboFilterSelectionCustom.DisplayMember = "Key";
                comboFilterSelectionCustom.ValueMember = "Value";
                break;
        }
    }

    /// <summary>
    /// Only children of type MobileMappingMission are added, and each becomes a separate root node.
    /// </summary>
    private void AddContainerToDataList(MobileMappingContainer container)
    {
        var missions = container.OfType<MobileMappingMission>();
        foreach (var mission in missions)
        {
            AddMissionToDataList(mission);
        }
    }

    /// <summary>
    /// The mission node goes at the tree root, and its Tag keeps the mission for later lookup. Only
    /// runs passed by FilteredByPlannedOrScanned for the current computation type become child
    /// nodes.
    /// </summary>
    private UltraTreeNode AddMissionToDataList(MobileMappingMission mission)
    {
        var treeViewMissionNode = m_DataList.Nodes.Add(null, mission.Name);

        {
            treeViewMissionNode.Tag = mission;
            treeViewMissionNode.Cells["NodeText"].Value = mission.Name;
            treeViewMissionNode.Cells["NodeStatus"].Value = GetOverallMissionMessage(mission);
        }

        var runsToShow = FilteredByPlannedOrScanned(mission.Runs, m_ComputationType).ToList();
        foreach (var run in runsToShow)
            AddRunToTree(treeViewMissionNode, run);

        return treeViewMissionNode;
    }

    /// <summary>
    /// Adds the run under its mission node; the Tag is what DisplayNodeProcessData casts back to
    /// MobileMappingRun2.
    /// </summary>
    private UltraTreeNode AddRunToTree(UltraTreeNode treeViewMissionNode, MobileMappingRun2 run)
    {
        var nodePallet = treeViewMissionNode.Nodes.Add(null, run.Name);

        nodePallet.Cells["NodeText"].Value = run.Name;
        nodePallet.Cells["NodeStatus"].Value = GetOverallRunMessage(run);

        nodePallet.Tag = run;

        return nodePallet;
    }

    /// <summary>
    /// Only the first node of the collection is examined: it returns true if that node's Tag is a
    /// run, otherwise it returns the result for that node's children. An empty collection gives
    /// false.
    /// </summary>
    private bool HaveAllRunsBeenScanned(TreeNodesCollection runs)
    {
        foreach (var run in runs)
        {
            if(run.Tag is MobileMappingRun2)
            {
                return true;
            }
            return HaveAllRunsBeenScanned(run.Nodes);
        }
        return false;
    }

    /// <summary>
    /// Uses the same filtered runs as the tree. With three shown runs, two complete and one not,
    /// All fails and Any succeeds, giving NotStarted. With no shown runs, All on an empty list is
    /// true, giving Complete.
    /// </summary>
    private object GetOverallMissionMessage(MobileMappingMission mission)
    {
        var runsToShow = FilteredByPlannedOrScanned(mission.Runs, m_ComputationType).ToList();
        // if processing is complete for every run, report that
        if (runsToShow.All(r => r.CheckIfProcessingCompleted(m_ComputationType)))
        {
            return StrongTable.ProcessDataForm_Complete;
        }

        // if any run has incomplete processing then report that
        if (runsToShow.Any(r => !r.CheckIfProcessingCompleted(m_ComputationType)))
        {
            return StrongTable.ProcessDataForm_NotStarted;
        }

        return StrongTable.ProcessDataForm_Complete;
    }

    /// <summary>
    /// Gives Selected only when some runs are targeted and this run is not one of them. A targeted
    /// run, or any run when m_TargetedRuns is empty, gives Complete.
    /// </summary>
    private object GetOverallRunMessage(MobileMappingRun2 run)
    {
        if (!m_TargetedRuns.Contains(run))
        {
            if (m_TargetedRuns.Any())
            {
                return StrongTable.ProcessDataForm_Selected;
            }
        }
        return StrongTable.ProcessDataForm_Complete;
    }
    private void ClearList()
    {
        m_ProcessOutputsListBindingSource.Clear();
    }

    /// <summary>
    /// The list is always cleared first, so selecting a mission node, whose Tag is not a run,
    /// leaves it empty. For a run node it holds that run's MobileMappingDeviceData items.
    /// </summary>
    private void DisplayNodeProcessData(UltraTreeNode selectedTreeNode)
    {
        ClearList();
        var run = selectedTreeNode.Tag as MobileMappingRun2;
        if (run != null)
        {
            foreach (var data in run.OfType<MobileMappingDeviceData>())
            {
                m_ProcessOutputsListBindingSource.Add(data);
            }
        }
    }

    /// <summary>
    /// Only direct children are set; grandchildren keep their status values.
    /// </summary>
    private void SetAllSubNodes(UltraTreeNode n, string s)
    {
        foreach (var tn in n.Nodes)
        {
            tn.Cells["NodeStatus"].Value = s;
        }
    }

    #endregion Methods
}
