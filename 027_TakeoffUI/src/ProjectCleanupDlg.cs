/*
 * Runs a project cleanup dialog: the user picks cleanup operations and tolerances, and OK runs the
 * chosen operations through a shared ProjectCleaner inside one undoable transaction. Settings are
 * read from OptionsManager when the form loads and written back when it closes. The work targets
 * either every member of the world view or the current global selection, and it is grouped by
 * owning container before the per-entity steps run. Each step skips itself once the cleaner's
 * Cancel flag is set, and it appends a bold heading and a count line to the status box. The
 * serial-number list m_rgSNJLstDisconnect is shared by GetSelectables, the join step and the
 * cleanup that runs after the transaction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.EditLocking;
using Brimeto.Vce.GraphicsEngine.Extensions;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.PlanSet;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.DiskIO;
using Brimeto.Sdk.Interfaces.UI;
using Takeoff.Reports;
using TableLayoutPanel = System.Windows.Forms.TableLayoutPanel;
using ElevationEdit = Brimeto.Vce.UI.Controls.ElevationEdit;
using DistanceEdit = Brimeto.Vce.UI.Controls.DistanceEdit;

namespace Takeoff.UI
{
  /// <summary>
  /// Modal cleanup form. It depends on the current project being open when it is built, because the
  /// constructor reads the project and its world view straight away.
  /// </summary>
  public class ProjectCleanupDlg : Form
  {
    // Option defaults
    private const bool DefaultRemoveUnusedBlocks = true;
    /// <summary>
    /// Each Default constant is the fallback passed to OptionsManager when no saved value exists.
    /// btnReset_Click repeats most of these values as literals, so a change here also has to be
    /// made there.
    /// </summary>
    private const bool DefaultRemoveUnusedTextStyles = true;
    private const bool DefaultRemoveUnusedLineStyles = true;
    private const bool DefaultRemoveUnusedDimensionStyles = true;
    private const bool DefaultRemoveUnusedLayers = true;
    private const bool DefaultRemoveZeroLengthLines = true;
    private const bool DefaultRemoveDuplicateLines = true;
    /// <summary>
    /// Overlapping loops, hatch removal and vertex reduction are off unless the user turns them on.
    /// </summary>
    private const bool DefaultRemoveOverlappingPolylineLoops = false;
    private const bool DefaultRemoveBlankTextEntities = true;
    private const bool DefaultRemoveHatchEntities = false;
    private const bool DefaultReducePolylineVertices = false;
    private const bool DefaultFlattenProject = true;
    private const bool DefaultCleanEntireProject = true;
    /// <summary>
    /// Both tolerances are distances handed to DistanceEdit.SetDistance with the project, so they
    /// are in the project's units.
    /// </summary>
    private const double DefaultReducePolylineDistance = 0.001;
    private const double DefaultReduceZeroDistance = 0.001;
    /// <summary>
    /// Elevation bounds for the flatten step; min -1000 and max 20000 are also the values
    /// btnReset_Click restores.
    /// </summary>
    private const double DefaultMinimumElevation = -1000.0;
    private const double DefaultMaximumElevation = 20000.0;

    // Dialog variables.
    private ProjectCleaner m_pProjectCleaner;
    /// <summary>
    /// Status fonts. The normal font is taken from rtbStatus after InitializeComponent, and the
    /// bold font is derived from it.
    /// </summary>
    private System.Drawing.Font m_normalFont;
    private System.Drawing.Font m_boldFont;
    private Project m_project;
    /// <summary>
    /// World view container. It is used both as the "all objects" collection and as the scope for
    /// the elevation-extents scan.
    /// </summary>
    private IMemberManagement m_mm;
    private ICommand m_command;
    /// <summary>
    /// Serial numbers that end up as the working selection. GetSelectables clears and refills it,
    /// the join step appends to it, and doit prunes it and pushes it back into the global selection
    /// when only selected objects are cleaned.
    /// </summary>
    private List<uint> m_rgSNJLstDisconnect;

    /// <summary>
    /// The command provides the window icon and the progress bar caption. The cleaner is bound to
    /// the current project and its world view for the life of the form.
    /// </summary>
    public ProjectCleanupDlg(ICommand command)
    {
      // Must run first, because the lines that follow read rtbStatus.Font and wire
      // rbGetAllObjects, and both exist only after the designer code.
      this.InitializeComponent();

      m_normalFont = rtbStatus.Font;
      m_boldFont = new System.Drawing.Font(m_normalFont, System.Drawing.FontStyle.Bold);
      // The icon is built from a GDI icon handle made from the command's small image bitmap.
      Icon = System.Drawing.Icon.FromHandle(command.ImageSmall.ToBitmap(false).GetHicon());
      m_project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
      m_mm = m_project.GetMemberContainer(MandatoryContainers.WorldView);
      // The member container is cast to WorldView, so GetMemberContainer must return a WorldView
      // for WorldView.
      m_pProjectCleaner = new ProjectCleaner(m_project, (WorldView)m_mm);
      m_command = command;
      m_rgSNJLstDisconnect = new List<uint>();
      // This handler is attached here rather than in the designer code, so the radio state that
      // loadDlgSettings sets later still updates the disconnect checkbox.
      rbGetAllObjects.CheckedChanged += rbGetAllObjects_CheckedChanged;
    }
    /// <summary>
    /// The disconnect option only affects the all-objects path in GetSelectables, so it is enabled
    /// only while that radio is checked.
    /// </summary>
    private void rbGetAllObjects_CheckedChanged(object sender, EventArgs e)
    {
      MPC_CheckBoxDisconnect.Enabled = rbGetAllObjects.Checked;
    }
    private void ProjectCleanupDlg_Load(object sender, EventArgs e)
    {
      // Settings load before the help setup. Setting the checkboxes here fires their
      // CheckedChanged handlers, and those enable or disable the related tolerance fields.
      loadDlgSettings();
      if (!DesignMode)
      {
        // Reading the office help file is skipped in the designer, where no running office exists.
        ihpIndependentZHelpProvider.HelpNamespace = BrimetoOffice.TheOffice.HelpFile;
      }
      ihpIndependentZHelpProvider.SetHelpNavigator(this, HelpNavigator.TopicId);
      ihpIndependentZHelpProvider.SetHelpKeyword(this, "XXX");
    }

    /// <summary>
    /// Returns false at the first problem: either selection mode with nothing selected, or an
    /// enabled option whose input control shows a status message. It focuses that control so the
    /// user can correct it. Checks are only made for options that are ticked, so a bad tolerance on
    /// an unticked option is ignored.
    /// </summary>
    private bool validateDialogOptions()
    {
      // Clears any earlier error shown by the status provider before checking again.
      edtStatus.SetError(this, string.Empty);
      if (rbCleanOnlySelectedObjects.Checked)
      {
        if (GlobalSelection.SelectedMembers(m_project).GetMemberCount() == 0)
        {
          // The message is formatted with the group caption and the all-objects radio caption, as
          // placeholders 0 and 1 of the resource template.
          string strErrorText = string.Format(AssemblyContext.GetResourceString("TXT_NOSELECTEDENTITIES", true), grpOptionToApply.Text, rbGetAllObjects.Text);
          addStatusTextBold(strErrorText);
          addStatusTextBold("");
          return false;
        }
      }
      if (chkZeroLengthLines.Checked)
      {
        // A non-empty StatusMessage means the distance control holds input it could not accept.
        if (((ContainerControlDefault)mecReduceZeroLengthTolerance).StatusMessage != string.Empty)
        {
          ((Control)mecReduceZeroLengthTolerance).Focus();
          return false;
        }
      }
      if (chkReduceTinPolylines.Checked)
      {
        if (((ContainerControlDefault)mkcPolylineReduceLocations).StatusMessage != string.Empty)
        {
          ((Control)mkcPolylineReduceLocations).Focus();
          return false;
        }
      }
      if (chkSetElevation.Checked)
      {
        // The elevation fields are checked through MouseInputBase, while the distance fields are
        // checked through ContainerControlDefault, matching how each was wired to edtStatus in
        // InitializeComponent.
        if (((MouseInputBase)mecMinElevation).StatusMessage != string.Empty)
        {
          ((Control)mecMinElevation).Focus();
          return false;
        }
        if (((MouseInputBase)mecMaxElevation).StatusMessage != string.Empty)
        {
          ((Control)mecMaxElevation).Focus();
          return false;
        }
      }
      if (chkJoinLinework.Checked)
      {
        if (((ContainerControlDefault)mkcJoinLineworkTolerance).StatusMessage != string.Empty)
        {
          ((Control)mkcJoinLineworkTolerance).Focus();
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Each control gets its saved value or the matching default. The option key names are the
    /// persisted identifiers and must match saveDlgSettings exactly, even where they differ from
    /// the control's purpose.
    /// </summary>
    private void loadDlgSettings()
    {
      chkUnusedBlocks.Checked = OptionsManager.GetBool("RemoveUnusedBlocks", DefaultRemoveUnusedBlocks);
      chkUnusedLineStyles.Checked = OptionsManager.GetBool("RemoveUnusedLineStyles", DefaultRemoveUnusedLineStyles);
      chkUnusedDimensionStyles.Checked = OptionsManager.GetBool("RemoveUnusedDimensionStyles", DefaultRemoveUnusedDimensionStyles);
      chkUnusedTextStyles.Checked = OptionsManager.GetBool("RemoveUnusedTextStyles", DefaultRemoveUnusedTextStyles);
      chkZeroLengthLines.Checked = OptionsManager.GetBool("RemoveZeroLengthLines", DefaultRemoveZeroLengthLines);
      chkDuplicateLines.Checked = OptionsManager.GetBool("RemoveDuplicateLines", DefaultRemoveDuplicateLines);
      chkOverlappingPolylines.Checked = OptionsManager.GetBool("RemoveOverlappingPolylineLoops", DefaultRemoveOverlappingPolylineLoops);
      chkBlankTexts.Checked = OptionsManager.GetBool("RemoveBlankTextEntities", DefaultRemoveBlankTextEntities);
      chkHatchEntities.Checked = OptionsManager.GetBool("RemoveHatchEntities", DefaultRemoveHatchEntities);
      chkReduceTinPolylines.Checked = OptionsManager.GetBool("ReducePolylineVertices", DefaultReducePolylineVertices);
      mkcPolylineReduceLocations.SetDistance(OptionsManager.GetDouble("ReducePolylineDistance", DefaultReducePolylineDistance), m_project);
      chkSetElevation.Checked = OptionsManager.GetBool("FlattenProject", DefaultFlattenProject);
      // The minimum elevation is stored under "FlatternProjectElevation", spelled this way in both
      // load and save.
      mecMinElevation.SetElevation(OptionsManager.GetDouble("FlatternProjectElevation", DefaultMinimumElevation), m_project);
      mecReduceZeroLengthTolerance.SetDistance(OptionsManager.GetDouble("ReduceZeroDistance", DefaultReduceZeroDistance), m_project);
      // The maximum elevation is stored under the key "ReducePrecisionDistance", in both load and
      // save.
      mecMaxElevation.SetElevation(OptionsManager.GetDouble("ReducePrecisionDistance", DefaultMaximumElevation), m_project);
      chkUnusedLayers.Checked = OptionsManager.GetBool("RemoveUnusedLayers", DefaultRemoveUnusedLayers);

      // The key "CleanOnlyPointsAndLinework" holds the state of the all-objects radio. True means
      // clean the whole world view.
      rbGetAllObjects.Checked = OptionsManager.GetBool("CleanOnlyPointsAndLinework", DefaultCleanEntireProject);
      // The join tolerance and the join option have literal defaults here rather than named
      // constants.
      mkcJoinLineworkTolerance.SetDistance(OptionsManager.GetDouble("JoinLineworkTolerance", 0.0010), m_project);
      chkJoinLinework.Checked = OptionsManager.GetBool("JoinLinework", true);
      MPC_CheckBoxDisconnect.Checked = OptionsManager.GetBool("CheckBoxDisconnect", false);
      // The opposite radio is set explicitly so the pair is consistent even if the saved value
      // matches the designer default and no automatic toggle happens.
      rbCleanOnlySelectedObjects.Checked = (rbGetAllObjects.Checked == false);
    }

    /// <summary>
    /// Mirror of loadDlgSettings. Every key read there is written here, except chkUsePreserveArcs,
    /// which is neither loaded nor saved.
    /// </summary>
    private void saveDlgSettings()
    {
      OptionsManager.SetValue("ReducePolylineVertices", chkReduceTinPolylines.Checked);
      OptionsManager.SetValue("RemoveUnusedBlocks", chkUnusedBlocks.Checked);
      OptionsManager.SetValue("RemoveUnusedLineStyles", chkUnusedLineStyles.Checked);
      OptionsManager.SetValue("RemoveUnusedTextStyles", chkUnusedTextStyles.Checked);
      OptionsManager.SetValue("RemoveZeroLengthLines", chkZeroLengthLines.Checked);
      OptionsManager.SetValue("RemoveDuplicateLines", chkDuplicateLines.Checked);
      OptionsManager.SetValue("RemoveOverlappingPolylineLoops", chkOverlappingPolylines.Checked);
      OptionsManager.SetValue("RemoveBlankTextEntities", chkBlankTexts.Checked);
      OptionsManager.SetValue("RemoveHatchEntities", chkHatchEntities.Checked);
      OptionsManager.SetValue("FlattenProject", chkSetElevation.Checked);
      OptionsManager.SetValue("FlatternProjectElevation", mecMinElevation.Elevation);
      OptionsManager.SetValue("ReducePrecisionDistance", mecMaxElevation.Elevation);
      OptionsManager.SetValue("RemoveUnusedDimensionStyles", chkUnusedDimensionStyles.Checked);
      OptionsManager.SetValue("ReducePolylineDistance", mkcPolylineReduceLocations.Distance);
      OptionsManager.SetValue("ReduceZeroDistance", mecReduceZeroLengthTolerance.Distance);
      OptionsManager.SetValue("JoinLinework", chkJoinLinework.Checked);
      OptionsManager.SetValue("JoinLineworkTolerance", mkcJoinLineworkTolerance.Distance);
      OptionsManager.SetValue("CleanOnlyPointsAndLinework", rbGetAllObjects.Checked);
      OptionsManager.SetValue("RemoveUnusedLayers", chkUnusedLayers.Checked);
      OptionsManager.SetValue("CheckBoxDisconnect", MPC_CheckBoxDisconnect.Checked);
    }

    /// <summary>
    /// Settings are saved on every close, including Cancel, so the options the user changed persist
    /// whether or not a cleanup ran.
    /// </summary>
    private void ProjectCleanupDlg_FormClosing(object sender, FormClosingEventArgs e)
    {
      saveDlgSettings();
    }

    /// <summary>
    /// Project-wide steps such as blocks, styles and layers take no selection, so they act on the
    /// whole project even when only selected objects are chosen.
    /// </summary>
    private void stepRemoveUnusedBlocks()
    {
      uint nCount;
      if (chkUnusedBlocks.Checked)
      {
        if (!m_pProjectCleaner.Cancel)
        {
          // The checkbox caption is passed to the cleaner as the current operation name before
          // each call.
          m_pProjectCleaner.Name = chkUnusedBlocks.Text;
          nCount = m_pProjectCleaner.RemoveUnusedBlocks();
          addCheckStatus(chkUnusedBlocks, "TXT_BLOCKS_REMOVED", nCount);
        }
      }
    }
    private void stepRemoveUnusedLineStyles()
    {
      uint nCount;
      if (chkUnusedLineStyles.Checked)
      {
        if (!m_pProjectCleaner.Cancel)
        {
          m_pProjectCleaner.Name = chkUnusedLineStyles.Text;
          nCount = m_pProjectCleaner.RemoveUnusedLineStyles();
          addCheckStatus(chkUnusedLineStyles, "TXT_LINESTYLES_REMOVED", nCount);
        }
      }
    }
    private void stepRemoveUnusedDimensionStyles()
    {
      uint nCount;
      if (chkUnusedDimensionStyles.Checked)
      {
        if (!m_pProjectCleaner.Cancel)
        {
          m_pProjectCleaner.Name = chkUnusedDimensionStyles.Text;
          nCount = m_pProjectCleaner.RemoveUnusedDimensionStyles();
          addCheckStatus(chkUnusedDimensionStyles, "TXT_DIMENSIONSTYLES_REMOVED", nCount);
        }
      }
    }
    private void stepRemoveUnusedTextStyles()
    {
      uint nCount;
      if (chkUnusedTextStyles.Checked)
      {
        if (!m_pProjectCleaner.Cancel)
        {
          m_pProjectCleaner.Name = chkUnusedTextStyles.Text;
          nCount = m_pProjectCleaner.RemoveUnusedTextStyles();
          addCheckStatus(chkUnusedTextStyles, "TXT_TEXTSTYLES_REMOVED", nCount);
        }
      }
    }
    /// <summary>
    /// Runs the cleaner once per owner group and sums the counts. For example, groups returning 2,
    /// 0 and 5 report 7 in the TXT_LINES_REMOVED line.
    /// </summary>
    private void stepRemoveZeroLengthLines(List<GroupedSelection<uint, TransientSelection>> groups)
    {
      uint nCount;
      if (chkZeroLengthLines.Checked)
      {
        if (!m_pProjectCleaner.Cancel)
        {
          m_pProjectCleaner.Name = chkZeroLengthLines.Text;
          nCount = 0;
          foreach (GroupedSelection<uint, TransientSelection> selection in groups)
          {
            // The tolerance is read from the control on each pass, so all groups use the same
            // value.
            nCount += m_pProjectCleaner.RemoveZeroLengthLines(selection.Entities, mecReduceZeroLengthTolerance.Distance);
          }
          addCheckStatus(chkZeroLengthLines, "TXT_LINES_REMOVED", nCount);
        }
      }
    }
    /// <summary>
    /// Duplicates are looked for within each group's entities separately, because the cleaner is
    /// called once per group.
    /// </summary>
    private void stepRemoveDuplicateLines(List<GroupedSelection<uint, TransientSelection>> groups)
    {
      uint nCount;
      if (chkDuplicateLines.Checked)
      {
        if (!m_pProjectCleaner.Cancel)
        {
          m_pProjectCleaner.Name = chkDuplicateLines.Text;
          nCount = 0;
          foreach (GroupedSelection<uint, TransientSelection> selection in groups)
          {
            nCount += m_pProjectCleaner.RemoveDuplicateLines(selection.Entities);
          }
          addCheckStatus(chkDuplicateLines, "TXT_LINES_REMOVED", nCount);
        }
      }
    }
    private void stepRemoveOverlappingPolylineLoops(List<GroupedSelection<uint, TransientSelection>> groups)
    {
      uint nCount;
      if (chkOverlappingPolylines.Checked)
      {
        if (!m_pProjectCleaner.Cancel)
        {
          m_pProjectCleaner.Name = chkOverlappingPolylines.Text;
          nCount = 0;
          foreach (GroupedSelection<uint, TransientSelection> selection in groups)
          {
            nCount += m_pProjectCleaner.RemoveOverlappingPolylineLoops(selection.Entities);
          }
          addCheckStatus(chkOverlappingPolylines, "TXT_LINES_REMOVED", nCount);
        }
      }
    }
    private void stepCheckBoxBlankTexts(List<GroupedSelection<uint, TransientSelection>> groups)
    {
      uint nCount;
      if (chkBlankTexts.Checked)
      {
        if (!m_pProjectCleaner.Cancel)
        {
          m_pProjectCleaner.Name = chkBlankTexts.Text;
          nCount = 0;
          foreach (GroupedSelection<uint, TransientSelection> selection in groups)
          {
            nCount += m_pProjectCleaner.EraseBlankTextEntities(selection.Entities);
          }
          addCheckStatus(chkBlankTexts, "TXT_TEXTENTITIES_ERASED", nCount);
        }
      }
    }
    private void stepRemoveHatchEntities(List<GroupedSelection<uint, TransientSelection>> groups)
    {
      uint nCount;
      if (chkHatchEntities.Checked)
      {
        if (!m_pProjectCleaner.Cancel)
        {
          m_pProjectCleaner.Name = chkHatchEntities.Text;
          nCount = 0;
          foreach (GroupedSelection<uint, TransientSelection> selection in groups)
          {
            nCount += m_pProjectCleaner.EraseHatchEntities(selection.Entities);
          }
          addCheckStatus(chkHatchEntities, "TXT_HATCH_ERASED", nCount);
        }
      }
    }
    /// <summary>
    /// Two totals are kept. The return value counts polylines, and nVerticesRemoved is a ref
    /// accumulator that the cleaner adds to on each call. Two groups giving (3 polylines, 10
    /// vertices) and (2, 4) report "5" and "14" in TXT_VERTICESREMOVED.
    /// </summary>
    private void stepReducePolylineVertices(List<GroupedSelection<uint, TransientSelection>> groups)
    {
      uint nCount;
      uint nVerticesRemoved;
      String strStatus;
      if (chkReduceTinPolylines.Checked)
      {
        if (!m_pProjectCleaner.Cancel)
        {
          m_pProjectCleaner.Name = chkReduceTinPolylines.Text;
          nCount = 0;
          nVerticesRemoved = 0;
          foreach (GroupedSelection<uint, TransientSelection> pSelectionIterator in groups)
          {
            // chkUsePreserveArcs is read only here and only has an effect when this step is on.
            nCount += m_pProjectCleaner.ReducePolylineVertices(pSelectionIterator.Entities, mkcPolylineReduceLocations.Distance, chkUsePreserveArcs.Checked, ref nVerticesRemoved);
          }
          // This step writes its own heading and two-number line instead of addCheckStatus, which
          // formats only one count.
          addStatusTextBold(chkReduceTinPolylines.Text);
          strStatus = string.Format(AssemblyContext.GetResourceString("TXT_VERTICESREMOVED", true), nCount, nVerticesRemoved);
          addStatusText(strStatus);
          addStatusText("");
          addStatusTextDone();
        }
      }
    }

    /// <summary>
    /// A wait cursor covers both validation and the cleanup. If validation fails, nothing runs and
    /// the dialog stays open.
    /// </summary>
    private void btnOK_Click(object sender, EventArgs e)
    {

      using (PostWaitCursor pPostWaitCursor = new PostWaitCursor())
      {
        if (!validateDialogOptions())
        {
          return;
        }
        doit();

      }//End Using
    }

    /// <summary>
    /// Members for which the edit-locking manager answers false are the ones that go into the
    /// working list in GetSelectables.
    /// </summary>
    private bool isLockable(ISnapIn pSnapIn)
    {
        return EditLockingManager.IsLockableObject(m_project, pSnapIn);
    }

    /// <summary>
    /// Builds the working selection. The source is the world view or the global selection. Optional
    /// disconnected points are added first, then the serial number of each member the edit-locking
    /// manager reports as not lockable. The transient selection returned contains only the serials
    /// in m_rgSNJLstDisconnect, not the whole source collection.
    /// </summary>
    private ICollectionOfEntities GetSelectables()
    {
      ICollectionOfEntities rtn = null;
      TransientSelection pTransientSelection = TransientSelection.NewSelection(m_project);
      // Clearing first matters because doit calls this, and stepSetElevation calls it again.
      // Without it, serials would be listed twice.
      m_rgSNJLstDisconnect.Clear();

      if (rbGetAllObjects.Checked)
      {
        rtn = (ICollectionOfEntities)m_mm;
        if (MPC_CheckBoxDisconnect.Checked)
        {
          m_rgSNJLstDisconnect.AddRange(GetDisconnectedPoints().ToArray());
        }
      }
      else
      {
        rtn = GlobalSelection.SelectedMembers(m_project);
      }
      foreach (ISnapIn pSnapIn in (IEnumerable)rtn)
      {
        if (!isLockable(pSnapIn))
        {
          m_rgSNJLstDisconnect.Add(((IUnique)pSnapIn).SerialNumber);
        }

      }
      pTransientSelection.Set(m_rgSNJLstDisconnect, true);
      // The global selection is emptied before cleaning runs. doit restores a pruned version when
      // it finishes if selected-only mode is on.
      GlobalSelection.Clear();
      return pTransientSelection;
    }

    /// <summary>
    /// Collects the serial numbers of every leaf member under each top-level container in the plan
    /// set. addToList walks nested containers depth-first.
    /// </summary>
    private IList<uint> GetDisconnectedPoints()
    {
      List<uint> MPC_snLstDisconnectedPts = new List<uint>();
      var planSet = (EntityContainerBase)PlanSetSheetView.GetPlanSetContainer(BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
      foreach (object item in planSet)
      {
        if (item is IMemberManagement)
        {
          addToList((IMemberManagement)item, MPC_snLstDisconnectedPts);
        }
      }
      return MPC_snLstDisconnectedPts;
    }

    /// <summary>
    /// Recurses into any snap-in that is itself a container and records only leaf serials. So a
    /// sheet with a group of 3 members and 2 loose members adds 5 serials.
    /// </summary>
    private void addToList(IMemberManagement pMMgt, IList<uint> pResult)
    {
      foreach (ISnapIn pSnapIn in (IEnumerable)pMMgt)
      {
        if (pSnapIn is IMemberManagement)
        {
          addToList((IMemberManagement)pSnapIn, pResult);
        }
        else
        {
          pResult.Add(((IUnique)pSnapIn).SerialNumber);
        }

      }
    }

    /// <summary>
    /// Runs the cleanup. It builds owner groups from the working selection, resets the cancel
    /// flags, runs every step in a fixed order inside one transaction, and then restores the
    /// selection and clears the progress title in a finally block. Always returns true.
    /// </summary>
    private bool doit()
    {
      UIEvents.RaiseBeforeDataProcessing(this, new Brimeto.Sdk.UI.UIEventArgs());

      Project project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
      IMemberManagement owner;
      // Members are grouped by the value GetMemberManagement returns, and the out owner is not
      // used. Each group becomes a transient selection of its serials, so per-entity steps run
      // once per container.
      List<GroupedSelection<uint, TransientSelection>> groups = ((IEnumerable)GetSelectables()).Cast<ISnapIn>()
        .GroupBy(snapIn => snapIn.GetMemberManagement(out owner), snapIn => ((IUnique)snapIn).SerialNumber)
        .Select(group => new GroupedSelection<uint, TransientSelection>(group.Key, TransientSelection.NewSelection(project, group.ToArray())))
        .ToList();

      CYRAREX_ProgressBar.Title = m_command.CleanCaption();
      // Both cancel flags are reset so that a cancel from an earlier run or from the extents scan
      // does not skip this run's steps.
      m_pProjectCleaner.Cancel = false;
      CYRAREX_ProgressBar.Cancelled = false;

      ITransactionControl trans = m_project.TransactionManager;
      // The begin mark is placed before the try, but the end mark is only reached when the using
      // block completes without an exception.
      trans.AddBeginMark(CommandGranularity.cgPrimary, this.Text);
      try
      {
        using (TransactMethodCall txn = new TransactMethodCall((ITransactionCollector)trans))
        {
          addStatusTextBold(AssemblyContext.GetResourceString("TXT_CLEANING_PROJECT", true));
          addStatusText("");
          // The order is fixed. Style and block purges run first, then per-group entity steps,
          // then flattening, then joining. Layer removal runs last, after every entity-editing
          // step.
          stepRemoveUnusedBlocks();
          stepRemoveUnusedLineStyles();
          stepRemoveUnusedDimensionStyles();
          stepRemoveUnusedTextStyles();
          stepRemoveZeroLengthLines(groups);
          stepRemoveDuplicateLines(groups);
          stepRemoveOverlappingPolylineLoops(groups);
          stepCheckBoxBlankTexts(groups);
          stepRemoveHatchEntities(groups);
          stepReducePolylineVertices(groups);
          // stepSetElevation calls GetSelectables again, which rebuilds m_rgSNJLstDisconnect and
          // clears the global selection. Serials from the join step are appended after this, so
          // they are kept.
          stepSetElevation();
          stepSetJoinLinework(groups);
          stepRemoveUnusedLayers();
          addStatusTextBold(AssemblyContext.GetResourceString("TXT_TAKEOFF_CLEANEDUP", true));
          addStatusText("");
          addStatusText("");
          // Commit is explicit. Leaving the using block without it is what happens when a step
          // throws.
          txn.Commit();
        }
        trans.AddEndMark(CommandGranularity.cgPrimary);
      }
      finally
      {
        // In selected-only mode, the working list is pruned of serials the project concordance no
        // longer resolves, such as entities removed by the steps. The rest are reselected so the
        // user sees what survived or was created.
        if (rbCleanOnlySelectedObjects.Checked)
        {
          // Iterates backwards so RemoveAt does not shift indexes that have not been visited yet.
          for (int i = m_rgSNJLstDisconnect.Count - 1; i >= 0; i--)
          {
            if (m_project.Concordance.Lookup(m_rgSNJLstDisconnect[i]) == null)
            {
              m_rgSNJLstDisconnect.RemoveAt(i);
            }
          }
          GlobalSelection.Items(m_project).Set(m_rgSNJLstDisconnect, true);
        }
        UIEvents.RaiseAfterDataProcessing(this,
          new Brimeto.Sdk.UI.UIEventArgs());
        // Cleared even on failure so the progress bar does not keep this dialog's caption.
        CYRAREX_ProgressBar.Title = string.Empty;
      }
      return true;
    }

    /// <summary>
    /// Appends one line in the normal font and scrolls it into view. A null or empty string adds
    /// nothing, so the many addStatusText("") calls do not add blank lines.
    /// </summary>
    private void addStatusText(string text)
    {
      if (null == text)
      {
        return;
      }
      // The start offset is taken before appending so that exactly the new text, including its
      // line break, is selected and restyled.
      int nStart = rtbStatus.TextLength;
      if (text.Length > 0)
      {
        rtbStatus.AppendText(text + "\r\n");
        int nEnd = rtbStatus.TextLength;
        rtbStatus.Select(nStart, nEnd - nStart);
        rtbStatus.SelectionFont = m_normalFont;
        // Collapsing the selection leaves no visible highlight and puts the caret at the end for
        // ScrollToCaret.
        rtbStatus.SelectionLength = 0;
        rtbStatus.ScrollToCaret();
      }
    }
    /// <summary>
    /// Same as addStatusText but uses the bold font. Used for step headings.
    /// </summary>
    private void addStatusTextBold(string text)
    {
      if (null == text)
      {
        return;
      }
      int nStart = rtbStatus.TextLength;
      if (text.Length > 0)
      {
        rtbStatus.AppendText(text + "\r\n");
        int nEnd = rtbStatus.TextLength;
        rtbStatus.Select(nStart, nEnd - nStart);
        rtbStatus.SelectionFont = m_boldFont;
        rtbStatus.SelectionLength = 0;
        rtbStatus.ScrollToCaret();
      }
    }

    /// <summary>
    /// Fills the min and max elevation fields from the whole world view, whatever the selection
    /// radio says. Zeros are used when the scan is cancelled or finds no elevation data.
    /// </summary>
    private void btnElevationExtents_Click(object sender, EventArgs e)
    {
      double CYRAREX_dExtentsMinElevDataProcessing, CYRAREX_dExtentsMaxElevDataProcessing;
      CYRAREX_ProgressBar.Title = m_command.CleanCaption();
      // Cancel flags are reset here as in doit, because this scan also reports through the shared
      // cleaner and progress bar.
      m_pProjectCleaner.Cancel = false;
      CYRAREX_ProgressBar.Cancelled = false;
      m_pProjectCleaner.Name = btnElevationExtents.Text;
      using ( PostWaitCursor pPostWaitCursor = new PostWaitCursor())
      {
        string strStatus = AssemblyContext.GetResourceString("TXT_ELEVATION_EXTENTS", true);
        addStatusTextBold(strStatus);

        // GetElevationRange returns false when there is no elevation data. On true, the out values
        // are only applied if the scan was not cancelled.
        if (m_pProjectCleaner.GetElevationRange((ICollectionOfEntities)m_mm, out CYRAREX_dExtentsMinElevDataProcessing, out CYRAREX_dExtentsMaxElevDataProcessing))
        {
          if (!m_pProjectCleaner.Cancel)
          {
            mecMinElevation.SetElevation(CYRAREX_dExtentsMinElevDataProcessing, m_project);
            mecMaxElevation.SetElevation(CYRAREX_dExtentsMaxElevDataProcessing, m_project);
            strStatus = AssemblyContext.GetResourceString("TXT_DONE", true);
            addStatusTextBold(strStatus);
          }
          else
          {
            // On cancel both fields are set to 0, and addStatusTextDone writes the done line
            // because Cancel is true.
            mecMinElevation.SetElevation(0, m_project);
            mecMaxElevation.SetElevation(0, m_project);
            addStatusTextDone();
          }
        }
        else
        {
          mecMinElevation.SetElevation(0, m_project);
          mecMaxElevation.SetElevation(0, m_project);
          strStatus = string.Format(AssemblyContext.GetResourceString("TXT_NOELEVDATA", true));
          addStatusTextBold(strStatus);
        }

        addStatusText("");
      }//END using
      CYRAREX_ProgressBar.Title = string.Empty;
    }

    /// <summary>
    /// Uses a fresh GetSelectables result rather than the grouped selections. The all-objects flag
    /// is passed so the cleaner can tell which mode it is in. The returned count is reported as
    /// points moved.
    /// </summary>
    private void stepSetElevation()
    {
      uint nMoved;
      if (chkSetElevation.Checked)
      {
        if (!m_pProjectCleaner.Cancel)
        {
          m_pProjectCleaner.Name = chkSetElevation.Text;
          nMoved = m_pProjectCleaner.SetElevation(GetSelectables(), mecMinElevation.Elevation, mecMaxElevation.Elevation, rbGetAllObjects.Checked);
          addCheckStatus(chkSetElevation, "TXT_POINTMOVED", nMoved);
        }
      }
    }
    /// <summary>
    /// Handlers like this one enable an input only while its option is ticked.
    /// validateDialogOptions checks the same options before trusting the values.
    /// </summary>
    private void cbxReduceZeroLengthTolerance_CheckedChanged(object sender, EventArgs e)
    {
      ((Control)mecReduceZeroLengthTolerance).Enabled = chkZeroLengthLines.Checked;
    }

    private void chkReduceTinPolylines_CheckedChanged(object sender, EventArgs e)
    {
      chkUsePreserveArcs.Enabled = chkReduceTinPolylines.Checked;
      lblPolylineTolerance.Enabled = chkReduceTinPolylines.Checked;
      ((Control)mkcPolylineReduceLocations).Enabled = chkReduceTinPolylines.Checked;
    }
    /// <summary>
    /// All elevation controls, including the extents button, follow the flatten checkbox.
    /// </summary>
    private void chkSetElevation_CheckedChanged(object sender, EventArgs e)
    {
      bool enabled = chkSetElevation.Checked;
      btnElevationExtents.Enabled = enabled;
      ((Control)mecMaxElevation).Enabled = enabled;
      ((Control)mecMinElevation).Enabled = enabled;
      lblMaxElevation.Enabled = enabled;
      lblMinElevation.Enabled = enabled;
    }

    private void chkJoinLinework_CheckedChanged(object sender, EventArgs e)
    {
      ((Control)mkcJoinLineworkTolerance).Enabled = chkJoinLinework.Checked;
    }

    /// <summary>
    /// Walks the control tree recursively and sets every CheckBox it finds, including ones inside
    /// group boxes, to unchecked. btnSelectAll_Click starts it from the form's own controls.
    /// </summary>
    private void setAllSelections(Control.ControlCollection controlCollection)
    {
      foreach (Control control in controlCollection)
      {
        if (control is CheckBox)
        {
          (control as CheckBox).Checked = false;
        }
        if (control.Controls.Count > 0)
        {
          setAllSelections(control.Controls);
        }
      }
    }

    private void btnSelectAll_Click(object sender, EventArgs e)
    {
      setAllSelections(Controls);
    }

    /// <summary>
    /// Restores the Default values, repeated as literals, including unused layers and dimension
    /// styles. It does not change the zero-length and join tolerances, the disconnect checkbox or
    /// chkUsePreserveArcs.
    /// </summary>
    private void btnReset_Click(object sender, EventArgs e)
    {
      chkUnusedLayers.Checked = true;
      chkUnusedBlocks.Checked = true;
      chkUnusedLineStyles.Checked = true;
      chkUnusedTextStyles.Checked = true;
      chkUnusedDimensionStyles.Checked = true;
      chkZeroLengthLines.Checked = true;
      chkDuplicateLines.Checked = true;
      chkOverlappingPolylines.Checked = false;
      chkJoinLinework.Checked = true;
      chkBlankTexts.Checked = true;
      chkHatchEntities.Checked = false;
      chkReduceTinPolylines.Checked = false;
      mkcPolylineReduceLocations.SetDistance(0.001, m_project);
      chkSetElevation.Checked = true;
      mecMinElevation.SetElevation(-1000.0, m_project);
      mecMaxElevation.SetElevation(20000.0, m_project);
      // Checking this radio unchecks the other one in the same group box and fires
      // rbGetAllObjects_CheckedChanged.
      rbGetAllObjects.Checked = true;
    }

    /// <summary>
    /// Joins linework per group using the join tolerance. numSegmentsJoined is summed from the
    /// return values, and numSegmentsDeleted is accumulated by ref across calls. Both go into the
    /// TXT_JOINLINEWORK template.
    /// </summary>
    private void stepSetJoinLinework(List<GroupedSelection<uint, TransientSelection>> groups)
    {
      if (chkJoinLinework.Checked)
      {
        if (!m_pProjectCleaner.Cancel)
        {
          // Unlike the other steps, the operation name here comes from a resource string rather
          // than the checkbox caption.
          m_pProjectCleaner.Name = AssemblyContext.GetResourceString("TXT_JOIN_LINEWORK", true);
          uint numSegmentsJoined = 0;
          uint numSegmentsDeleted = 0;
          foreach (GroupedSelection<uint, TransientSelection> pSelectionIterator in groups)
          {
            numSegmentsJoined += m_pProjectCleaner.JoinLinework(pSelectionIterator.Entities, mkcJoinLineworkTolerance.Distance, ref numSegmentsDeleted);
          }
          addStatusTextBold(chkJoinLinework.Text);
          string strStatus = string.Format(AssemblyContext.GetResourceString("TXT_JOINLINEWORK", true), numSegmentsJoined, numSegmentsDeleted);
          addStatusText(strStatus);
          addStatusText("");
          addStatusTextDone();

          // In selected-only mode the cleaner's JoinList serials are added to the working list, so
          // doit's finally block can reselect the joined results. Entries that no longer exist are
          // pruned there.
          if (rbCleanOnlySelectedObjects.Checked)
          {
            foreach (uint serialNumber in m_pProjectCleaner.JoinList)
            {
              m_rgSNJLstDisconnect.Add(serialNumber);
            }
          }
        }
      }
    }

    /// <summary>
    /// The count is whatever RemoveUnusedLayers returns, and it is reported through the same
    /// one-number template path as the other purges.
    /// </summary>
    private void stepRemoveUnusedLayers()
    {
      if (chkUnusedLayers.Checked)
      {
        if (!m_pProjectCleaner.Cancel)
        {
          m_pProjectCleaner.Name = chkUnusedLayers.Text;
          var nCount = m_pProjectCleaner.RemoveUnusedLayers();
          addCheckStatus(chkUnusedLayers, "TXT_LAYER_REMOVED", nCount);
        }
      }
    }

    /// <summary>
    /// Writes the done line only when the cleaner's Cancel flag is set. After a normal step,
    /// nothing is added.
    /// </summary>
    private void addStatusTextDone()
    {
      if (m_pProjectCleaner.Cancel)
      {
        addStatusText(AssemblyContext.GetResourceString("TXT_DONE", true));
        addStatusText("");
      }
    }

    /// <summary>
    /// Shared reporting for one-count steps: a bold caption, then the resource template formatted
    /// with the count as placeholder 0. For example, 4 removed blocks fill TXT_BLOCKS_REMOVED with
    /// 4.
    /// </summary>
    private void addCheckStatus(Control pCheckbox, string strTemplate, uint nCount)
    {
      addStatusTextBold(pCheckbox.Text);
      var strStatus = string.Format(AssemblyContext.GetResourceString(strTemplate, true), nCount);
      addStatusText(strStatus);
      addStatusText("");
      addStatusTextDone();
    }

    /// <summary>
    /// Disposes the designer component container, which owns edtStatus. The bold font created in
    /// the constructor is not disposed here.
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

    /// <summary>
    /// Designer-generated layout. It creates and places the controls, connects the distance and
    /// elevation inputs to edtStatus so their StatusMessage can be checked, and wires the
    /// CheckedChanged, Click, Load and FormClosing handlers. Cancel is wired as the form's
    /// CancelButton and has no click handler.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectCleanupDlg));
      this.btnOK = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.chkUnusedBlocks = new System.Windows.Forms.CheckBox();
      this.chkZeroLengthLines = new System.Windows.Forms.CheckBox();
      this.chkDuplicateLines = new System.Windows.Forms.CheckBox();
      this.chkOverlappingPolylines = new System.Windows.Forms.CheckBox();
      this.btnReset = new System.Windows.Forms.Button();
      this.btnSelectAll = new System.Windows.Forms.Button();
      this.chkUnusedLineStyles = new System.Windows.Forms.CheckBox();
      this.chkUnusedTextStyles = new System.Windows.Forms.CheckBox();
      this.chkJoinLinework = new System.Windows.Forms.CheckBox();
      this.chkHatchEntities = new System.Windows.Forms.CheckBox();
      this.chkBlankTexts = new System.Windows.Forms.CheckBox();
      this.chkReduceTinPolylines = new System.Windows.Forms.CheckBox();
      this.lblPolylineTolerance = new System.Windows.Forms.Label();
      this.mkcPolylineReduceLocations = new DistanceEdit();
      this.edtStatus = new StatusProvider(this.components);
      this.grpElevation = new System.Windows.Forms.GroupBox();
      this.chkSetElevation = new System.Windows.Forms.CheckBox();
      this.btnElevationExtents = new System.Windows.Forms.Button();
      this.mecMaxElevation = new ElevationEdit();
      this.lblMaxElevation = new System.Windows.Forms.Label();
      this.mecMinElevation = new ElevationEdit();
      this.lblMinElevation = new System.Windows.Forms.Label();
      this.grpOptionToApply = new System.Windows.Forms.GroupBox();
      this.MPC_CheckBoxDisconnect = new System.Windows.Forms.CheckBox();
      this.rbGetAllObjects = new System.Windows.Forms.RadioButton();
      this.rbCleanOnlySelectedObjects = new System.Windows.Forms.RadioButton();
      this.rtbStatus = new System.Windows.Forms.RichTextBox();
      this.mecReduceZeroLengthTolerance = new DistanceEdit();
      this.lblZeroLengthTolerance = new System.Windows.Forms.Label();
      this.lblStatus = new System.Windows.Forms.Label();
      this.chkUnusedLayers = new System.Windows.Forms.CheckBox();
      this.ihpIndependentZHelpProvider = new IndependentZHelpProvider();
      this.mkcJoinLineworkTolerance = new DistanceEdit();
      this.lblJoinLineworkTolerance = new System.Windows.Forms.Label();
      this.chkUsePreserveArcs = new System.Windows.Forms.CheckBox();
      this.lblInfo = new System.Windows.Forms.Label();
      this.chkUnusedDimensionStyles = new System.Windows.Forms.CheckBox();
      this.grpSeparator = new System.Windows.Forms.GroupBox();
      this.tlpButtons = new System.Windows.Forms.TableLayoutPanel();
      this.picIcon = new System.Windows.Forms.PictureBox();
      this.grpElevation.SuspendLayout();
      this.grpOptionToApply.SuspendLayout();
      this.tlpButtons.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
      this.SuspendLayout();
      // 
      // btnOK
      // 
      resources.ApplyResources(this.btnOK, "btnOK");
      this.btnOK.Name = "btnOK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // btnCancel
      // 
      resources.ApplyResources(this.btnCancel, "btnCancel");
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.UseVisualStyleBackColor = true;
      // 
      // chkUnusedBlocks
      // 
      resources.ApplyResources(this.chkUnusedBlocks, "chkUnusedBlocks");
      this.chkUnusedBlocks.Name = "chkUnusedBlocks";
      this.chkUnusedBlocks.UseVisualStyleBackColor = true;
      // 
      // chkZeroLengthLines
      // 
      resources.ApplyResources(this.chkZeroLengthLines, "chkZeroLengthLines");
      this.chkZeroLengthLines.Name = "chkZeroLengthLines";
      this.chkZeroLengthLines.UseVisualStyleBackColor = true;
      this.chkZeroLengthLines.CheckedChanged += new System.EventHandler(this.cbxReduceZeroLengthTolerance_CheckedChanged);
      // 
      // chkDuplicateLines
      // 
      resources.ApplyResources(this.chkDuplicateLines, "chkDuplicateLines");
      this.chkDuplicateLines.Name = "chkDuplicateLines";
      this.chkDuplicateLines.UseVisualStyleBackColor = true;
      // 
      // chkOverlappingPolylines
      // 
      resources.ApplyResources(this.chkOverlappingPolylines, "chkOverlappingPolylines");
      this.chkOverlappingPolylines.Name = "chkOverlappingPolylines";
      this.chkOverlappingPolylines.UseVisualStyleBackColor = true;
      // 
      // btnReset
      // 
      resources.ApplyResources(this.btnReset, "btnReset");
      this.btnReset.Name = "btnReset";
      this.btnReset.UseVisualStyleBackColor = true;
      this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
      // 
      // btnSelectAll
      // 
      resources.ApplyResources(this.btnSelectAll, "btnSelectAll");
      this.btnSelectAll.Name = "btnSelectAll";
      this.btnSelectAll.UseVisualStyleBackColor = true;
      this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
      // 
      // chkUnusedLineStyles
      // 
      resources.ApplyResources(this.chkUnusedLineStyles, "chkUnusedLineStyles");
      this.chkUnusedLineStyles.Name = "chkUnusedLineStyles";
      this.chkUnusedLineStyles.UseVisualStyleBackColor = true;
      // 
      // chkUnusedTextStyles
      // 
      resources.ApplyResources(this.chkUnusedTextStyles, "chkUnusedTextStyles");
      this.chkUnusedTextStyles.Name = "chkUnusedTextStyles";
      this.chkUnusedTextStyles.UseVisualStyleBackColor = true;
      // 
      // chkJoinLinework
      // 
      resources.ApplyResources(this.chkJoinLinework, "chkJoinLinework");
      this.chkJoinLinework.Name = "chkJoinLinework";
      this.chkJoinLinework.UseVisualStyleBackColor = true;
      this.chkJoinLinework.CheckedChanged += new System.EventHandler(this.chkJoinLinework_CheckedChanged);
      // 
      // chkHatchEntities
      // 
      resources.ApplyResources(this.chkHatchEntities, "chkHatchEntities");
      this.chkHatchEntities.Name = "chkHatchEntities";
      this.chkHatchEntities.UseVisualStyleBackColor = true;
      // 
      // chkBlankTexts
      // 
      resources.ApplyResources(this.chkBlankTexts, "chkBlankTexts");
      this.chkBlankTexts.Name = "chkBlankTexts";
      this.chkBlankTexts.UseVisualStyleBackColor = true;
      // 
      // chkReduceTinPolylines
      // 
      resources.ApplyResources(this.chkReduceTinPolylines, "chkReduceTinPolylines");
      this.chkReduceTinPolylines.Name = "chkReduceTinPolylines";
      this.chkReduceTinPolylines.UseVisualStyleBackColor = true;
      this.chkReduceTinPolylines.CheckedChanged += new System.EventHandler(this.chkReduceTinPolylines_CheckedChanged);
      // 
      // lblPolylineTolerance
      // 
      resources.ApplyResources(this.lblPolylineTolerance, "lblPolylineTolerance");
      this.lblPolylineTolerance.Name = "lblPolylineTolerance";
      // 
      // mkcPolylineReduceLocations
      // 
      ((System.Windows.Forms.Control)this.mkcPolylineReduceLocations).BackColor = System.Drawing.Color.Transparent;
      this.mkcPolylineReduceLocations.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Crosshair;
      resources.ApplyResources(this.mkcPolylineReduceLocations, "mkcPolylineReduceLocations");
      ((System.Windows.Forms.Control)this.mkcPolylineReduceLocations).Name = "mkcPolylineReduceLocations";
      this.mkcPolylineReduceLocations.ShowCircleCursor = false;
      ((ContainerControlDefault)this.mkcPolylineReduceLocations).StatusProvider = this.edtStatus;
      // 
      // grpElevation
      // 
      this.grpElevation.Controls.Add(this.chkSetElevation);
      this.grpElevation.Controls.Add(this.btnElevationExtents);
      this.grpElevation.Controls.Add(this.mecMaxElevation);
      this.grpElevation.Controls.Add(this.lblMaxElevation);
      this.grpElevation.Controls.Add(this.mecMinElevation);
      this.grpElevation.Controls.Add(this.lblMinElevation);
      resources.ApplyResources(this.grpElevation, "grpElevation");
      this.grpElevation.Name = "grpElevation";
      this.grpElevation.TabStop = false;
      // 
      // chkSetElevation
      // 
      resources.ApplyResources(this.chkSetElevation, "chkSetElevation");
      this.chkSetElevation.Name = "chkSetElevation";
      this.chkSetElevation.UseVisualStyleBackColor = true;
      this.chkSetElevation.CheckedChanged += new System.EventHandler(this.chkSetElevation_CheckedChanged);
      // 
      // btnElevationExtents
      // 
      resources.ApplyResources(this.btnElevationExtents, "btnElevationExtents");
      this.btnElevationExtents.Name = "btnElevationExtents";
      this.btnElevationExtents.UseVisualStyleBackColor = true;
      this.btnElevationExtents.Click += new System.EventHandler(this.btnElevationExtents_Click);
      // 
      // mecMaxElevation
      // 
      ((System.Windows.Forms.Control)this.mecMaxElevation).BackColor = System.Drawing.Color.Transparent;
      ((AnchoredMouseInputBase)this.mecMaxElevation).CursorStyle = Brimeto.Sdk.UI.CursorStyle.Crosshair;
      resources.ApplyResources(this.mecMaxElevation, "mecMaxElevation");
      ((AngularDesignerProperties)this.mecMaxElevation.FormatProperty).SingleRevolutionMode = 2;
      ((System.Windows.Forms.Control)this.mecMaxElevation).Name = "mecMaxElevation";
      ((MouseInputBase)this.mecMaxElevation).StatusProvider = this.edtStatus;
      // 
      // lblMaxElevation
      // 
      resources.ApplyResources(this.lblMaxElevation, "lblMaxElevation");
      this.lblMaxElevation.Name = "lblMaxElevation";
      // 
      // mecMinElevation
      // 
      ((System.Windows.Forms.Control)this.mecMinElevation).BackColor = System.Drawing.Color.Transparent;
      ((AnchoredMouseInputBase)this.mecMinElevation).CursorStyle = Brimeto.Sdk.UI.CursorStyle.Crosshair;
      resources.ApplyResources(this.mecMinElevation, "mecMinElevation");
      ((AngularDesignerProperties)this.mecMinElevation.FormatProperty).SingleRevolutionMode = 2;
      ((System.Windows.Forms.Control)this.mecMinElevation).Name = "mecMinElevation";
      ((MouseInputBase)this.mecMinElevation).StatusProvider = this.edtStatus;
      // 
      // lblMinElevation
      // 
      resources.ApplyResources(this.lblMinElevation, "lblMinElevation");
      this.lblMinElevation.Name = "lblMinElevation";
      // 
      // grpOptionToApply
      // 
      this.grpOptionToApply.Controls.Add(this.MPC_CheckBoxDisconnect);
      this.grpOptionToApply.Controls.Add(this.rbGetAllObjects);
      this.grpOptionToApply.Controls.Add(this.rbCleanOnlySelectedObjects);
      resources.ApplyResources(this.grpOptionToApply, "grpOptionToApply");
      this.grpOptionToApply.Name = "grpOptionToApply";
      this.grpOptionToApply.TabStop = false;
      // 
      // MPC_CheckBoxDisconnect
      // 
      resources.ApplyResources(this.MPC_CheckBoxDisconnect, "MPC_CheckBoxDisconnect");
      this.MPC_CheckBoxDisconnect.Name = "MPC_CheckBoxDisconnect";
      this.MPC_CheckBoxDisconnect.UseVisualStyleBackColor = true;
      // 
      // rbGetAllObjects
      // 
      resources.ApplyResources(this.rbGetAllObjects, "rbGetAllObjects");
      this.rbGetAllObjects.BackColor = System.Drawing.Color.Transparent;
      this.rbGetAllObjects.Checked = true;
      this.rbGetAllObjects.Name = "rbGetAllObjects";
      this.rbGetAllObjects.TabStop = true;
      this.rbGetAllObjects.UseVisualStyleBackColor = false;
      // 
      // rbCleanOnlySelectedObjects
      // 
      resources.ApplyResources(this.rbCleanOnlySelectedObjects, "rbCleanOnlySelectedObjects");
      this.rbCleanOnlySelectedObjects.BackColor = System.Drawing.Color.Transparent;
      this.rbCleanOnlySelectedObjects.Name = "rbCleanOnlySelectedObjects";
      this.rbCleanOnlySelectedObjects.TabStop = true;
      this.rbCleanOnlySelectedObjects.UseVisualStyleBackColor = false;
      // 
      // rtbStatus
      // 
      resources.ApplyResources(this.rtbStatus, "rtbStatus");
      this.rtbStatus.Name = "rtbStatus";
      this.rtbStatus.ReadOnly = true;
      this.ihpIndependentZHelpProvider.SetShowHelp(this.rtbStatus, ((bool)(resources.GetObject("rtbStatus.ShowHelp"))));
      this.rtbStatus.TabStop = false;
      // 
      // mecReduceZeroLengthTolerance
      // 
      ((System.Windows.Forms.Control)this.mecReduceZeroLengthTolerance).BackColor = System.Drawing.Color.Transparent;
      this.mecReduceZeroLengthTolerance.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Crosshair;
      resources.ApplyResources(this.mecReduceZeroLengthTolerance, "mecReduceZeroLengthTolerance");
      ((System.Windows.Forms.Control)this.mecReduceZeroLengthTolerance).Name = "mecReduceZeroLengthTolerance";
      this.mecReduceZeroLengthTolerance.ShowCircleCursor = false;
      ((ContainerControlDefault)this.mecReduceZeroLengthTolerance).StatusProvider = this.edtStatus;
      // 
      // lblZeroLengthTolerance
      // 
      resources.ApplyResources(this.lblZeroLengthTolerance, "lblZeroLengthTolerance");
      this.lblZeroLengthTolerance.Name = "lblZeroLengthTolerance";
      // 
      // lblStatus
      // 
      resources.ApplyResources(this.lblStatus, "lblStatus");
      this.lblStatus.Name = "lblStatus";
      // 
      // chkUnusedLayers
      // 
      resources.ApplyResources(this.chkUnusedLayers, "chkUnusedLayers");
      this.chkUnusedLayers.Name = "chkUnusedLayers";
      this.chkUnusedLayers.UseVisualStyleBackColor = true;
      // 
      // ihpIndependentZHelpProvider
      // 
      resources.ApplyResources(this.ihpIndependentZHelpProvider, "ihpIndependentZHelpProvider");
      this.ihpIndependentZHelpProvider.Tag = "";
      // 
      // mkcJoinLineworkTolerance
      // 
      ((System.Windows.Forms.Control)this.mkcJoinLineworkTolerance).BackColor = System.Drawing.Color.Transparent;
      this.mkcJoinLineworkTolerance.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Crosshair;
      resources.ApplyResources(this.mkcJoinLineworkTolerance, "mkcJoinLineworkTolerance");
      ((System.Windows.Forms.Control)this.mkcJoinLineworkTolerance).Name = "mkcJoinLineworkTolerance";
      this.mkcJoinLineworkTolerance.ShowCircleCursor = false;
      this.ihpIndependentZHelpProvider.SetShowHelp(this.mkcJoinLineworkTolerance, ((bool)(resources.GetObject("mkcJoinLineworkTolerance.ShowHelp"))));
      ((ContainerControlDefault)this.mkcJoinLineworkTolerance).StatusProvider = this.edtStatus;
      // 
      // lblJoinLineworkTolerance
      // 
      resources.ApplyResources(this.lblJoinLineworkTolerance, "lblJoinLineworkTolerance");
      this.lblJoinLineworkTolerance.Name = "lblJoinLineworkTolerance";
      this.ihpIndependentZHelpProvider.SetShowHelp(this.lblJoinLineworkTolerance, ((bool)(resources.GetObject("lblJoinLineworkTolerance.ShowHelp"))));
      // 
      // chkUsePreserveArcs
      // 
      resources.ApplyResources(this.chkUsePreserveArcs, "chkUsePreserveArcs");
      this.chkUsePreserveArcs.Name = "chkUsePreserveArcs";
      this.ihpIndependentZHelpProvider.SetShowHelp(this.chkUsePreserveArcs, ((bool)(resources.GetObject("chkUsePreserveArcs.ShowHelp"))));
      this.chkUsePreserveArcs.UseVisualStyleBackColor = true;
      // 
      // lblInfo
      // 
      resources.ApplyResources(this.lblInfo, "lblInfo");
      this.lblInfo.Name = "lblInfo";
      this.ihpIndependentZHelpProvider.SetShowHelp(this.lblInfo, ((bool)(resources.GetObject("lblInfo.ShowHelp"))));
      // 
      // chkUnusedDimensionStyles
      // 
      resources.ApplyResources(this.chkUnusedDimensionStyles, "chkUnusedDimensionStyles");
      this.chkUnusedDimensionStyles.Name = "chkUnusedDimensionStyles";
      this.ihpIndependentZHelpProvider.SetShowHelp(this.chkUnusedDimensionStyles, ((bool)(resources.GetObject("chkUnusedDimensionStyles.ShowHelp"))));
      this.chkUnusedDimensionStyles.UseVisualStyleBackColor = true;
      // 
      // grpSeparator
      // 
      resources.ApplyResources(this.grpSeparator, "grpSeparator");
      this.grpSeparator.Name = "grpSeparator";
      this.grpSeparator.TabStop = false;
      // 
      // tlpButtons
      // 
      resources.ApplyResources(this.tlpButtons, "tlpButtons");
      this.tlpButtons.Controls.Add(this.btnSelectAll, 0, 0);
      this.tlpButtons.Controls.Add(this.btnReset, 1, 0);
      this.tlpButtons.Controls.Add(this.btnOK, 2, 0);
      this.tlpButtons.Name = "tlpButtons";
      // 
      // picIcon
      // 
      resources.ApplyResources(this.picIcon, "picIcon");
      this.picIcon.Name = "picIcon";
      this.picIcon.TabStop = false;
      // 
      // ProjectCleanupDlg
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.Controls.Add(this.picIcon);
      this.Controls.Add(this.chkUnusedDimensionStyles);
      this.Controls.Add(this.lblInfo);
      this.Controls.Add(this.chkUsePreserveArcs);
      this.Controls.Add(this.grpOptionToApply);
      this.Controls.Add(this.chkUnusedBlocks);
      this.Controls.Add(this.chkUnusedLineStyles);
      this.Controls.Add(this.chkUnusedTextStyles);
      this.Controls.Add(this.chkZeroLengthLines);
      this.Controls.Add(this.lblZeroLengthTolerance);
      this.Controls.Add(this.mecReduceZeroLengthTolerance);
      this.Controls.Add(this.chkDuplicateLines);
      this.Controls.Add(this.chkOverlappingPolylines);
      this.Controls.Add(this.chkUnusedLayers);
      this.Controls.Add(this.chkJoinLinework);
      this.Controls.Add(this.lblJoinLineworkTolerance);
      this.Controls.Add(this.mkcJoinLineworkTolerance);
      this.Controls.Add(this.chkBlankTexts);
      this.Controls.Add(this.chkHatchEntities);
      this.Controls.Add(this.chkReduceTinPolylines);
      this.Controls.Add(this.lblPolylineTolerance);
      this.Controls.Add(this.mkcPolylineReduceLocations);
      this.Controls.Add(this.grpElevation);
      this.Controls.Add(this.tlpButtons);
      this.Controls.Add(this.grpSeparator);
      this.Controls.Add(this.lblStatus);
      this.Controls.Add(this.rtbStatus);
      this.Controls.Add(this.btnCancel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ProjectCleanupDlg";
      this.ihpIndependentZHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
      this.ShowInTaskbar = false;
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProjectCleanupDlg_FormClosing);
      this.Load += new System.EventHandler(this.ProjectCleanupDlg_Load);
      this.grpElevation.ResumeLayout(false);
      this.grpElevation.PerformLayout();
      this.grpOptionToApply.ResumeLayout(false);
      this.grpOptionToApply.PerformLayout();
      this.tlpButtons.ResumeLayout(false);
      this.tlpButtons.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    /// <summary>
    /// Owns components created with a container argument, here edtStatus, so Dispose can release
    /// them.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.CheckBox chkUnusedBlocks;
    private System.Windows.Forms.CheckBox chkZeroLengthLines;
    private System.Windows.Forms.CheckBox chkDuplicateLines;
    private System.Windows.Forms.CheckBox chkOverlappingPolylines;
    private System.Windows.Forms.Button btnReset;
    private System.Windows.Forms.Button btnSelectAll;
    private System.Windows.Forms.CheckBox chkUnusedLineStyles;
    private System.Windows.Forms.CheckBox chkUnusedTextStyles;
    private System.Windows.Forms.CheckBox chkJoinLinework;
    private System.Windows.Forms.CheckBox chkHatchEntities;
    private System.Windows.Forms.CheckBox chkBlankTexts;
    private System.Windows.Forms.CheckBox chkReduceTinPolylines;
    private System.Windows.Forms.Label lblPolylineTolerance;
    private DistanceEdit mkcPolylineReduceLocations;
    private System.Windows.Forms.GroupBox grpElevation;
    private ElevationEdit mecMaxElevation;
    private System.Windows.Forms.Label lblMaxElevation;
    private ElevationEdit mecMinElevation;
    private System.Windows.Forms.Label lblMinElevation;
    private System.Windows.Forms.Button btnElevationExtents;
    private System.Windows.Forms.GroupBox grpOptionToApply;
    private System.Windows.Forms.RadioButton rbGetAllObjects;
    private System.Windows.Forms.RadioButton rbCleanOnlySelectedObjects;
    private System.Windows.Forms.CheckBox chkSetElevation;
    /// <summary>
    /// Read-only status log written by addStatusText and addStatusTextBold. Its font at
    /// construction time becomes m_normalFont.
    /// </summary>
    private System.Windows.Forms.RichTextBox rtbStatus;
    /// <summary>
    /// Shared status provider for all distance and elevation inputs. validateDialogOptions clears
    /// it and reads the inputs' StatusMessage.
    /// </summary>
    private StatusProvider edtStatus;
    private DistanceEdit mecReduceZeroLengthTolerance;
    private System.Windows.Forms.Label lblZeroLengthTolerance;
    private System.Windows.Forms.Label lblStatus;
    private System.Windows.Forms.CheckBox chkUnusedLayers;
    private IndependentZHelpProvider ihpIndependentZHelpProvider;
    private System.Windows.Forms.GroupBox grpSeparator;
    private TableLayoutPanel tlpButtons;
    private DistanceEdit mkcJoinLineworkTolerance;
    private System.Windows.Forms.Label lblJoinLineworkTolerance;
    private System.Windows.Forms.CheckBox chkUsePreserveArcs;
    private System.Windows.Forms.Label lblInfo;
    /// <summary>
    /// Checkbox that, in all-objects mode, adds every leaf member from the plan set containers to
    /// the working list.
    /// </summary>
    private System.Windows.Forms.CheckBox MPC_CheckBoxDisconnect;
    private System.Windows.Forms.CheckBox chkUnusedDimensionStyles;
    private System.Windows.Forms.PictureBox picIcon;
  }
}
