/*
 * Lists the project's crack elements as read-only grid rows of display strings (name, layer,
 * image, segment count, widths, length, end points, creation method), held in a DataTable keyed by
 * serial number. OnLoad subscribes to model, selection, settings and data-processing events that
 * add, refresh or remove rows, and OnClosing removes those subscriptions. Row selection is pushed
 * to the global selection and fits every 2D plan view to the selected cracks, while outside
 * selection edits are mirrored back into the grid, with m_SelectionChanged stopping the echo.
 * Column visibility persists in project settings, and the grid layout round-trips through a view
 * state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Alignment.CrackModel;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Construction.Settings;
using Brimeto.Vce.Data.Results;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.Point;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.ConstructionCommands.LimitSliceWindow;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.Extensions;
using Brimeto.Vce.UI.Controls.PropertyGrid;
using DisposingUltraGrid = Brimeto.Vce.UI.Controls.PropertyGrid.DisposingUltraGrid;
using Brimeto.Vce.UI.Hoops;
using Brimeto.Vce.UI.HoopsControls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Units;
using GARTEBEX.UI.Commands;

namespace GARTEBEX.UI.CrackCommands.CracksViewWindow
{
    [ViewWindowAttribute(true), Guid("BC6727B2-FEF5-4E5C-8B0D-DC840FCF638E")]
    public partial class CracksViewWindow : ViewWindowBase, IComparer, ISelectAllView, IInvertSelectionView, ICustomizedShowHelp
    {
        /// <summary>
        /// Depth of nested data processing. BeforeDataProcessing raises it and a deferred call
        /// after AfterDataProcessing lowers it; while it is above zero the model-event handlers
        /// leave the table alone, and the table is rebuilt once it returns to zero.
        /// </summary>
        private int m_UpdateCounter;
        /// <summary>
        /// Columns of band 0, cached once the grid is bound to the table view in CreateIdColumns;
        /// every column lookup by key goes through this collection.
        /// </summary>
        private ColumnsCollection m_Columns;
        /// <summary>
        /// Backing table with Serial as its uint primary key and one string column for each
        /// remaining key in m_ShowHideInfo; rows are located by serial with Rows.Find.
        /// </summary>
        private DataTable m_Table;
        /// <summary>
        /// Kept so that OnClosing removes the same delegate instance from
        /// GlobalSelection.SelectionEdited that OnLoad added.
        /// </summary>
        private ProjectEventHandler m_SelectionEditedHandler;
        /// <summary>
        /// Stored delegates for the three model events, so that OnClosing unsubscribes exactly the
        /// instances OnLoad subscribed.
        /// </summary>
        private EventHandler<EntityEventArgs> m_SpecificEntityEditedHandler;
        private EventHandler<EntityEventArgs> m_SpecificEntityDeletingHandler;
        private EventHandler<EntityEventArgs> m_SpecificEntityAddedHandler;
        /// <summary>
        /// Set while this window writes the global selection, and during data processing, so that
        /// MultiFunctionControlSelectionEdited ignores the resulting echo instead of rebuilding the
        /// grid selection.
        /// </summary>
        private bool m_SelectionChanged;
        /// <summary>
        /// Set by the grid's CellDataError handler. OnClosing clears it, ends edit mode, and then
        /// reads it to learn whether the edited value was rejected.
        /// </summary>
        private bool m_Cancelling;
        /// <summary>
        /// Ordered column keys. Index 0 is always Serial, which stays hidden, so loops over
        /// user-visible columns start at 1 and the column dialog's arrays are one element shorter.
        /// </summary>
        private List<string> m_ShowHideInfo;
        /// <summary>
        /// lookup of infragestics column keys to their column names (for which they
        /// will be displayed in the grid)
        /// </summary>
        private Dictionary<string, string> m_ColumndIdNames;
        /// <summary>
        /// Core project captured at construction and used for unit formatting and settings
        /// persistence, while most serial lookups read the current project again each time.
        /// </summary>
        private Project m_Project;
        /// <summary>
        /// Per-project store for hidden-column flags and the total-length flag; it is fetched in
        /// OnLoad and stays null until then.
        /// </summary>
        private ConstructionCommandsSettings m_Settings;
        private VCEPDFHelp m_Help;
        /// <summary>
        /// Column keys shared by the table and the grid; the same strings also serve as setting
        /// names when column visibility is saved and loaded.
        /// </summary>
        private const string Serial = "CracksViewWindow_Serial";
        private const string Index = "CracksViewWindow_Index";
        private const string Layer = "CracksViewWindow_Layer";
        private const string Image = "CracksViewWindow_Image";
        private const string Segment = "CracksViewWindow_Segment";
        private const string Length = "CracksViewWindow_Length";
        private const string MinWidth = "CracksViewWindow_MinWidth";
        private const string MaxWidth = "CracksViewWindow_MaxWidth";
        private const string AverageWidth = "CracksViewWindow_AverageWidth";
        private const string Creation = "CracksViewWindow_Created";
        private const string StartPoint = "CracksViewWindow_StartPoint";
        private const string EndPoint = "CracksViewWindow_EndPoint";
        /// <summary>
        /// Used only as a setting name: no column has this key. It records whether the Sum summary
        /// over Length is shown.
        /// </summary>
        private const string TotalLength = "CracksViewWindow_TotalLength";
        private IContainer components;
        private DisposingUltraGrid m_Grid;
        private ContextMenu m_ContextMenu;
        private MenuItem m_MenuItemCopy;
        private MenuItem m_MenuItemSelectAll;
        private MenuItem m_MenuItemColumns;
        private MenuItem m_MenuItemProperties;
        /// <summary>
        /// Designer-time data set holding a Cracks table. CreateIdColumns replaces the grid's data
        /// source with a view over m_Table, so these objects only serve the initial designer
        /// layout.
        /// </summary>
        private DataSet m_DataSet;
        private DataTable m_DataTable;
        private DataColumn dataColumn7;
        private DataColumn dataColumn8;
        private DataColumn dataColumn9;
        private DataColumn dataColumn10;
        private DataColumn dataColumn11;
        private PrintDialog m_PrintDialog;
        private IndependentZHelpProvider m_HelpProvider;

        /// <summary>
        /// Returns the help object whose file path and named destination the constructor sets.
        /// </summary>
        public IShowHelp CustomHelpShower
        {
            get
            {
                return m_Help;
            }
        }

        public CracksViewWindow()
        {
            InitializeComponent();

            m_Project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            // The order matters: ColumnFilters fills the key list, CreateIdColumns needs that list
            // to build the table and grid columns, and only after that can rows be filled and the
            // global selection mirrored.
            ColumnFilters();
            CreateIdColumns();
            UpdateGridWithCrackElm();
            m_Help = new VCEPDFHelp();
            m_Help.FilePath = Path.GetDirectoryName(Application.ExecutablePath) + @"\Cracks.chm";
            m_Help.NamedDestination = "Cracks Statistics View Window";
            // After a grid row edit is committed, GridAfterRowUpdate rewrites that row from its
            // crack.
            m_Grid.AfterRowUpdate += new RowEventHandler(GridAfterRowUpdate);
            UpdateGridSelection();
        }

        /// <summary>
        /// Captures the window placement together with the serialized grid display layout.
        /// </summary>
        public override IViewState GetViewState()
        {
            return new CracksViewState(this);
        }

        public override void SetViewState(IViewState state)
        {
            // Foreign state types and missing or empty layouts are ignored, so the current layout
            // is left as it is.
            if (!(state is CracksViewState) ||
                ((CracksViewState)state).gridLayout == null ||
                ((CracksViewState)state).gridLayout.Length == 0)
                return;

            MemoryStream ms = new MemoryStream(((CracksViewState)state).gridLayout);

            m_Grid.DisplayLayout.Load(ms);
            // Reassigns this window as the sort comparer of the string columns after the saved
            // layout is applied.
            DirtyLayout();
        }

        /// <summary>
        /// Sort comparer for every column except Serial. Both arguments are grid cells whose values
        /// are cast to string and ordered by Helpers.CompareId. The casts hold only because
        /// DirtyLayout never gives this comparer to the uint Serial column.
        /// </summary>
        int IComparer.Compare(object a, object b)
        {
            string aValue = (string)((UltraGridCell)a).Value;
            string bValue = (string)((UltraGridCell)b).Value;

            return Helpers.CompareId(aValue, bValue);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Each subscription made here is mirrored by a removal in OnClosing; the model-event
            // delegates are kept in fields for that purpose.
            UIEvents.ProjectSettingsChanged += new UIEventHandler(ProjectSettingsChanged);
            UIEvents.BeforeDataProcessing += new UIEventHandler(BeforeDataProcessingHandler);
            UIEvents.AfterDataProcessing += new UIEventHandler(AfterDataProcessingHandler);
            m_SpecificEntityEditedHandler = new EventHandler<EntityEventArgs>(SpecificEntityEdited);
            m_SpecificEntityDeletingHandler = new EventHandler<EntityEventArgs>(SpecificEntityDeleting);
            m_SpecificEntityAddedHandler = new EventHandler<EntityEventArgs>(SpecificEntityAdded);
            ModelEvents.EntityEdited += m_SpecificEntityEditedHandler;
            ModelEvents.EntityDeleting += m_SpecificEntityDeletingHandler;
            ModelEvents.EntityAdded += m_SpecificEntityAddedHandler;
            m_SelectionEditedHandler = new ProjectEventHandler(MultiFunctionControlSelectionEdited);
            GlobalSelection.SelectionEdited += m_SelectionEditedHandler;
            // Before any command runs, ExitEditMode flushes pending grid edits so the command sees
            // committed values.
            BrimetoOffice.TheOffice.CommandProcessor.BeforeCommand += ExitEditMode;
            m_HelpProvider.HelpNamespace = BrimetoOffice.TheOffice.HelpFile;

            // When the table has rows, the first one starts as the active row.
            if (m_Grid.Rows.Count > 0)
            {
                m_Grid.ActiveRow = m_Grid.Rows[0];
            }

            // Settings must be fetched before LoadUserDefinedColumnLayout, which does nothing
            // while m_Settings is null.
            m_Settings = ConstructionCommandsSettings.ProvideObject(m_Project);
            LoadUserDefinedColumnLayout();

            for (int i = 0; i < m_ShowHideInfo.Count; i++)
                m_Columns[m_ShowHideInfo[i]].PerformAutoResize(PerformAutoSizeType.None);

            // The topic navigator and keyword are set only at run time, while the custom help
            // shower is attached in both cases.
            if (!DesignMode)
            {
                m_HelpProvider.HelpNamespace = BrimetoOffice.TheOffice.HelpFile;
                m_HelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
                m_HelpProvider.SetHelpKeyword(this, HelpTopic);
            }

            m_HelpProvider.SetCustomHelpShower(this, m_Help);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // If a cell is being edited when the window closes, the edit is ended first. When the
            // value fails validation, InvalidCellHandler sets m_Cancelling during ExitEditMode, a
            // message is shown, and the close is cancelled with every subscription still in place.
            if (BrimetoOffice.TheOffice.CurrentProject != null && (m_Grid.CurrentState & UltraGridState.InEdit) == UltraGridState.InEdit)
            {
                if (m_Grid.ActiveCell != null && m_Grid.ActiveCell.IsInEditMode)
                {
                    m_Cancelling = false;
                    m_Grid.PerformAction(UltraGridAction.ExitEditMode);
                    if (m_Cancelling)
                    {
                        VceMessageBox.ShowInformation(StrongTypedStringTable.CracksGrid_RowCannotBeUpdated);
                        e.Cancel = true;
                        return;
                    }
                    // The row is committed only after edit mode was left successfully; UpdateData
                    // then writes the grid's pending changes to the bound table.
                    m_Grid.PerformAction(UltraGridAction.CommitRow);
                }
                m_Grid.UpdateData();
            }

            base.OnClosing(e);

            GlobalSelection.SelectionEdited -= m_SelectionEditedHandler;
            ModelEvents.EntityEdited -= m_SpecificEntityEditedHandler;
            ModelEvents.EntityDeleting -= m_SpecificEntityDeletingHandler;
            ModelEvents.EntityAdded -= m_SpecificEntityAddedHandler;
            // Removing a newly created delegate works because delegate removal matches by target
            // and method, not by instance.
            UIEvents.ProjectSettingsChanged -= new UIEventHandler(ProjectSettingsChanged);
            UIEvents.BeforeDataProcessing -= new UIEventHandler(BeforeDataProcessingHandler);
            UIEvents.AfterDataProcessing -= new UIEventHandler(AfterDataProcessingHandler);
            BrimetoOffice.TheOffice.CommandProcessor.BeforeCommand -= ExitEditMode;
            m_Grid.Dispose();
        }

        /// <summary>
        /// Runs before every command. When this window has focus, it flushes grid edits to the data
        /// source so the command works on committed data.
        /// </summary>
        private void ExitEditMode(IUiCommand command)
        {
            if (this.ActiveControl != null && this.ContainsFocus)
                m_Grid.UpdateData();
        }

        private void GridAfterRowUpdate(object sender, RowEventArgs e)
        {
            // Only rows of the single band are handled. Their serial, read from the bound
            // DataRowView, is used both to look up the crack and to find the matching table row,
            // whose strings are then rewritten from the model.
            if (e.Row.Band == m_Grid.DisplayLayout.Bands[0])
            {
                uint id = (uint)((DataRowView)e.Row.ListObject).Row[Serial];
                CrackElm crack = (CrackElm)BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Concordance.Lookup(id);
                DataRow row = m_Table.Rows.Find(id);

                // When the lookup yields null, RenameTableRowWithCrack returns false and leaves
                // the row unchanged.
                RenameTableRowWithCrack(ref row, crack);
            }
        }

        /// <summary>
        /// Mirrors an external selection change into the grid, then scrolls so that a selected row
        /// is visible and active.
        /// </summary>
        private void MultiFunctionControlSelectionEdited(object sender, ProjectEventArgs e)
        {
            // Skipped while this window is setting the global selection itself, which would
            // otherwise rebuild the grid selection in the middle of that update.
            if (m_SelectionChanged)
                return;

            UpdateGridSelection();

            // Any exception thrown while locating or scrolling to the row is swallowed, so a
            // selection edit never fails because of scrolling.
            try
            {
                UltraGridRow lastSelectedRow = m_Grid.Selected.Rows[0];

                // Picks the first selected row that filtering has not hidden. The loop stops
                // before the last entry: with three selected rows only indices 0 and 1 are tested,
                // and if neither is visible the first selected row is kept.
                for (int i = 0; i < m_Grid.Selected.Rows.Count - 1; i++)
                    if (!m_Grid.Selected.Rows[i].HiddenResolved)
                    {
                        lastSelectedRow = m_Grid.Selected.Rows[i];
                        break;
                    }

                // Comparing the scroll position before and after ScrollRowIntoView shows whether
                // the grid had to scroll down to reach the row.
                int currentActiveRegionStartPos = m_Grid.ActiveRowScrollRegion.ScrollPosition;

                m_Grid.ActiveRowScrollRegion.ScrollRowIntoView(lastSelectedRow);
                m_Grid.ActiveRow = lastSelectedRow;

                int newActiveRegionStartPos = m_Grid.ActiveRowScrollRegion.ScrollPosition;
                // When it scrolled down, a page down follows. One line is then scrolled back up
                // unless the chosen row is the last visible row.
                if (currentActiveRegionStartPos < newActiveRegionStartPos)
                {
                    m_Grid.ActiveRowScrollRegion.Scroll(RowScrollAction.PageDown);

                    UltraGridRow lastRow = m_Grid.Rows[m_Grid.Rows.Count - 1];

                    // The search walks backwards over rows hidden by filtering. Row 0 is never
                    // tested, so the last row stays the fallback when nothing after row 0 is
                    // visible.
                    int lastVisibleRow = m_Grid.Rows.Count - 1;

                    // find last visible row
                    for (; lastVisibleRow > 0; lastVisibleRow--)
                        if (!m_Grid.Rows[lastVisibleRow].HiddenResolved)
                        {
                            lastRow = m_Grid.Rows[lastVisibleRow];
                            break;
                        }

                    if (lastSelectedRow != lastRow)
                        m_Grid.ActiveRowScrollRegion.Scroll(RowScrollAction.LineUp);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Pushes the grid's row selection into the global selection, then fits every open 2D plan
        /// view to the selected cracks.
        /// </summary>
        private void GridAfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            // Selection changes of cells or columns are ignored.
            if (e.Type != typeof(UltraGridRow))
                return;

            ISelectionSetAlgebra iGlobalSelection = GlobalSelection.Items(BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);

            // Keeps MultiFunctionControlSelectionEdited from reacting to the Set call below.
            m_SelectionChanged = true;
            // Without Ctrl or Shift the global selection is replaced, so it is cleared first; with
            // either key held, members selected elsewhere are kept. ModifierKeys must equal the
            // key exactly, so Ctrl+Shift also clears.
            if (Control.ModifierKeys != Keys.Control && Control.ModifierKeys != Keys.Shift)
                iGlobalSelection.Clear();

            // The list starts with the serials already selected globally; each grid row then adds
            // its serial when selected and removes it when not. Example: global {5, 9}, with row 9
            // deselected and row 12 selected, gives {5, 12}.
            ArrayList list = new ArrayList();
            foreach (ISnapIn snapIn in iGlobalSelection)
                list.Add(snapIn.SerialNumber);

            foreach (UltraGridRow gridRow in m_Grid.Rows)
            {
                uint serialNumber = GetSerialNumber(gridRow);
                if (m_Grid.Selected.Rows.Contains(gridRow))
                {
                    if (!list.Contains(serialNumber))
                        list.Add(serialNumber);
                }
                else
                {
                    if (list.Contains(serialNumber))
                        list.Remove(serialNumber);
                }
            }
            iGlobalSelection.Set(list, true);
            m_SelectionChanged = false;

            // Every open view that is a 2D view gets the same fit; its own current view state
            // supplies the projection type.
            IViewWindow[] views = BrimetoOffice.TheOffice.MainWindow.AppViewManager.Views;
            for (int i = 0; i < views.Length; i++)
            {
                Hoops2dView view2d = views[i] as Hoops2dView;
                if (view2d != null)
                {
                    HoopsPlanView planView = view2d.Viewing as HoopsPlanView;
                    IViewState viewState = view2d.GetViewState();
                    List<CrackElm> selectedCracks = GetCracksBySerialNumbers(list);
                    FitContentImage(planView, viewState, selectedCracks);
                }
            }
        }

        private void GridDoubleClickRow(object sender, EventArgs e)
        {
            // The Properties command runs only when something is globally selected and the
            // double-clicked active row is itself selected.
            if (GlobalSelection.SelectedMembers(BrimetoOffice.TheOffice.CurrentProject.VceCoreProject).Count > 0 &&
                m_Grid.ActiveRow != null && m_Grid.ActiveRow.Selected)
            {
                ((IExecuteCommandProcessor)BrimetoOffice.TheOffice.CommandProcessor).ExecuteCommand("Properties");
            }
        }

        private void GridBeforePrint(object sender, CancelablePrintEventArgs e)
        {
            // Lets the user pick a printer for the grid's print document; cancelling the dialog
            // cancels the print.
            m_PrintDialog.Document = e.PrintDocument;
            if (m_PrintDialog.ShowDialog(this) == DialogResult.Cancel)
                e.Cancel = true;
        }

        /// <summary>
        /// Adds a row that has only its serial set for a new crack; the other columns stay empty
        /// until an edit event or a rebuild fills them. Ignored during data processing, because the
        /// whole table is rebuilt afterwards.
        /// </summary>
        private void SpecificEntityAdded(object sender, EntityEventArgs e)
        {
            if (m_UpdateCounter > 0)
                return;

            ISnapIn snapIn = ((Project)e.Project).Concordance.Lookup(e.EntitySerialNumber);
            if (snapIn is CrackElm)
            {
                // Find on the primary key prevents a second row for a serial that is already
                // present.
                DataRow row = m_Table.Rows.Find(snapIn.SerialNumber);
                if (row == null)
                {
                    row = m_Table.NewRow();
                    row[Serial] = snapIn.SerialNumber;
                    m_Table.Rows.Add(row);
                }
            }
        }

        /// <summary>
        /// Refreshes the strings of an existing row from the edited crack; a crack that has no row
        /// is not added here.
        /// </summary>
        private void SpecificEntityEdited(object sender, EntityEventArgs e)
        {
            Project project = (Project)e.Project;
            if (m_UpdateCounter > 0)
                return;

            ISnapIn snapIn = project.Concordance.Lookup(e.EntitySerialNumber);
            if (snapIn is CrackElm)
            {
                DataRow row = m_Table.Rows.Find(snapIn.SerialNumber);
                if (row != null)
                    RenameTableRowWithCrack(ref row, (CrackElm)snapIn);
            }
        }

        /// <summary>
        /// Runs while the entity still exists, so the lookup can still resolve it as a crack before
        /// its row is removed by serial.
        /// </summary>
        private void SpecificEntityDeleting(object sender, EntityEventArgs e)
        {
            if (m_UpdateCounter > 0)
                return;

            ISnapIn snapIn = ((Project)e.Project).Concordance.Lookup(e.EntitySerialNumber);
            if (snapIn is CrackElm)
                m_Table.Rows.Remove(m_Table.Rows.Find(snapIn.SerialNumber));
        }

        /// <summary>
        /// Rebuilds the menu each time it opens: Copy and Select All come first, followed by the
        /// selection-dependent verbs for the selected cracks, with this window's own items inserted
        /// just before Delete.
        /// </summary>
        private void contextMenu_Popup(object sender, System.EventArgs e)
        {
            // Rows whose serial no longer resolves in the concordance are left out of the
            // selection passed to the verb provider.
            List<ISnapIn> itemList = new List<ISnapIn>();
            foreach (UltraGridRow row in m_Grid.Selected.Rows)
            {
                uint key = (uint)((DataRowView)row.ListObject).Row[Serial];
                ISnapIn iSnapIn = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Concordance.Lookup(key);
                if (iSnapIn != null)
                {
                    itemList.Add(iSnapIn);
                }
            }
            SelectionCollection items = new SelectionCollection(itemList);

            m_ContextMenu.MenuItems.Clear();
            m_ContextMenu.MenuItems.Add(m_MenuItemCopy);
            m_ContextMenu.MenuItems.Add(m_MenuItemSelectAll);
            IMenuItemController[] items2 = InputSettings.GetSelectionDependentContextVerbs(null, System.Drawing.Point.Empty, items);

            for (int i = 0; i < items2.Length; i++)
            {
                IMenuItemController container = items2[i];
                // Key comparisons are case-insensitive. Cut is dropped when no rows are selected,
                // AddRemove is always dropped, and the provider's separators are dropped because
                // the menu adds its own.
                if (m_Grid.Selected.Rows.Count == 0 &&
                    container is CommandMenuItem &&
                    ((CommandMenuItem)container).Key.ToLower() == "edit.cut")
                    continue;

                if (container is CommandMenuItem && ((CommandMenuItem)container).Key.ToLower() == "addremove")
                    continue;

                CommandMenuItem commandItem = container as CommandMenuItem;
                if (commandItem != null && commandItem.Text == "-")
                    continue;

                // Ahead of Delete come a separator, Columns, Properties and another separator,
                // then TableProperties for a window without an MDI parent or WindowClose for an
                // MDI child, and a final separator. Delete itself is disabled when no rows are
                // selected.
                if (container is CommandMenuItem && ((CommandMenuItem)container).Key.ToLower() == "delete")
                {
                    m_ContextMenu.MenuItems.Add(new MenuItem("-"));
                    m_ContextMenu.MenuItems.Add(m_MenuItemColumns);
                    m_ContextMenu.MenuItems.Add(m_MenuItemProperties);
                    m_ContextMenu.MenuItems.Add(new MenuItem("-"));

                    if (MdiParent is null)
                    {
                        m_ContextMenu.MenuItems.Add(CommandMenuItem.CreateItem("TableProperties").ToWinformMenuItem());
                    }
                    else
                    {
                        m_ContextMenu.MenuItems.Add(CommandMenuItem.CreateItem("WindowClose").ToWinformMenuItem());
                    }
                    m_ContextMenu.MenuItems.Add(new MenuItem("-"));

                    if (m_Grid.Selected.Rows.Count == 0)
                        container.Enabled = false;
                }

                m_ContextMenu.MenuItems.Add(container.ToWinformMenuItem());
            }
            // Copy is enabled when rows are selected or a cell is active, matching the two
            // branches of MenuItemCopyClick.
            if (m_Grid.Selected.Rows.Count == 0 && m_Grid.ActiveCell == null)
                m_MenuItemCopy.Enabled = false;
            else
                m_MenuItemCopy.Enabled = true;
        }

        private void MenuItemCopyClick(object sender, System.EventArgs e)
        {
            // Selected rows are copied through GridHelper; with none selected, the active cell's
            // text is copied; otherwise nothing happens.
            if (m_Grid.Selected.Rows.Count != 0)
                GridHelper.CopyRowsToClipBoard(m_Grid);
            else if (m_Grid.ActiveCell != null)
                Clipboard.SetDataObject(m_Grid.ActiveCell.Text);
        }

        /// <summary>
        /// Runs on BeforeEnterEditMode: the grid's context menu is detached for the duration of
        /// edit mode, and ContextMenuRestored puts it back on AfterExitEditMode.
        /// </summary>
        private void ContextMenu_Popup(object sender, CancelEventArgs e)
        {
            m_Grid.ContextMenu = null;
        }

        private void ContextMenuRestored(object sender, EventArgs e)
        {
            m_Grid.ContextMenu = m_ContextMenu;
        }

        /// <summary>
        /// Project settings affect unit and coordinate formatting, so every row's strings are
        /// rebuilt before the grid repaints.
        /// </summary>
        private void ProjectSettingsChanged(object sender, UIEventArgs e)
        {
            UpdateNamesForCurrentCracks();
            m_Grid.Refresh();
        }

        /// <summary>
        /// Records a rejected cell value so that OnClosing can cancel the close.
        /// </summary>
        private void InvalidCellHandler(object sender, CellDataErrorEventArgs e)
        {
            m_Cancelling = true;
        }

        /// <summary>
        /// The counter and the selection flag suppress model-event and selection handling until
        /// processing finishes.
        /// </summary>
        private void BeforeDataProcessingHandler(object source, UIEventArgs args)
        {
            ++m_UpdateCounter;
            m_SelectionChanged = true;
        }

        private void AfterDataProcessingHandler(object source, UIEventArgs args)
        {
            // The end of processing goes through BeginInvoke, so the decrement and the rebuild run
            // later on the UI thread, after the current event dispatch has returned.
            BeginInvoke(new DeferredRefreshHandler(FinishUpdateCounterImplementation));
        }

        private void GridAfterCellActivate(object sender, EventArgs e)
        {
            // Activating a cell clears the row selection, so a row selection and an active cell
            // are not kept at the same time.
            GridHelper.SetActiveCellForeColor(m_Grid);
            m_Grid.Selected.Rows.Clear();
        }

        private void MenuItemPropertiesClick(object sender, EventArgs e)
        {
            ((System.Windows.Input.ICommand)BrimetoOffice.TheOffice.CommandProcessor.CreateCommand("Print")).Execute(null);
        }

        private void MenuItemColumnsClick(object sender, EventArgs e)
        {
            ShowColumnSettings();
        }

        private void MenuItemSelectAllClick(object sender, EventArgs e)
        {
            // SelectAll clears the grid selection and returns the serials of unfiltered rows. When
            // there are any, the same rows are selected with grid events disabled, so
            // GridAfterSelectChange does not run, and the global selection is set directly.
            uint[] serialNumbers = SelectAll();
            if (serialNumbers.Length != 0)
            {
                ArrayList itemList = new ArrayList(serialNumbers);
                ArrayList forSelection = new ArrayList();
                m_SelectionChanged = true;
                m_Grid.EventManager.AllEventsEnabled = false;

                foreach (UltraGridRow row in m_Grid.Rows)
                    if (!row.IsFilteredOut)
                        forSelection.Add(row);

                m_Grid.Selected.Rows.AddRange((UltraGridRow[])forSelection.ToArray(typeof(UltraGridRow)));
                GlobalSelection.Items(BrimetoOffice.TheOffice.CurrentProject.VceCoreProject).Set(itemList, true);
                m_SelectionChanged = false;
                m_Grid.EventManager.AllEventsEnabled = true;
            }
        }

        private void GridAfterCellUpdate(object sender, CellEventArgs e)
        {
            // Leaves without a transaction when the cell reports its original value as its current
            // one.
            if (e.Cell.OriginalValue == e.Cell.Value)
                return;

            // A changed cell marks the project's results as needing recompute, inside a single
            // command mark captioned with the grid's name.
            BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.TransactionManager.AddBeginMark(Brimeto.Vce.Core.CommandGranularity.Command, StrongTypedStringTable.CracksGrid_Caption);
            ResultContainer.ProvideResultContainer(BrimetoOffice.TheOffice.CurrentProject.VceCoreProject).ProjectNeedsRecompute = true;
            BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.TransactionManager.AddEndMark(Brimeto.Vce.Core.CommandGranularity.Command);
        }

        private void GridInitializeRow(object sender, InitializeRowEventArgs e)
        {
            UltraGridRow row = e.Row;
            if (row == null)
                return;
            // Rows that are not backed by a DataRowView are left unformatted.
            if (e.Row.ListObject as DataRowView == null)
                return;

            FormatRow(row);
        }

        /// <summary>
        /// Selects every unfiltered row that was not selected and deselects the rest; filtered-out
        /// rows never end up selected. Example: unfiltered rows 1 to 4 with row 2 selected become
        /// rows 1, 3 and 4. Grid events stay off throughout, so the global selection is set here
        /// instead of in GridAfterSelectChange.
        /// </summary>
        public void InvertSelection()
        {
            m_Grid.EventManager.AllEventsEnabled = false;
            ArrayList rows = new ArrayList();
            ArrayList itemList = new ArrayList();
            ArrayList forSelection = new ArrayList();
            m_SelectionChanged = true;

            foreach (UltraGridRow row in m_Grid.Selected.Rows)
                if (!row.IsFilteredOut)
                    rows.Add(GetSerialNumber(row));

            m_Grid.Selected.Rows.Clear();

            foreach (UltraGridRow row in m_Grid.Rows)
                if (!row.IsFilteredOut && !rows.Contains(GetSerialNumber(row)))
                {
                    itemList.Add(GetSerialNumber(row));
                    forSelection.Add(row);
                }

            if (forSelection.Count > 0)
                m_Grid.Selected.Rows.AddRange((UltraGridRow[])forSelection.ToArray(typeof(UltraGridRow)));
            GlobalSelection.Items(BrimetoOffice.TheOffice.CurrentProject.VceCoreProject).Set(itemList, true);

            m_SelectionChanged = false;
            m_Grid.EventManager.AllEventsEnabled = true;
        }

        /// <summary>
        /// Ends any cell edit and undoes uncommitted row changes, then clears the grid selection
        /// and returns the serials of unfiltered rows without selecting them; callers do the
        /// selecting.
        /// </summary>
        public uint[] SelectAll()
        {
            List<uint> selectionSerialNumbers = new List<uint>();

            if (m_Grid.ActiveCell != null && m_Grid.ActiveCell.IsInEditMode)
                m_Grid.PerformAction(UltraGridAction.ExitEditMode);

            if ((m_Grid.CurrentState & UltraGridState.InEdit) == UltraGridState.InEdit)
                m_Grid.PerformAction(UltraGridAction.UndoRow);

            m_Grid.Selected.Rows.Clear();

            foreach (UltraGridRow row in m_Grid.Rows)
                if (!row.IsFilteredOut)
                    selectionSerialNumbers.Add(GetSerialNumber(row));

            return selectionSerialNumbers.ToArray();
        }

        /// <summary>
        /// Defines column order and captions. The order of the Add calls becomes both the on-screen
        /// column order and the checkbox order of the column dialog, and Serial must stay first.
        /// </summary>
        private void ColumnFilters()
        {
            m_ShowHideInfo = new List<string>();
            m_ColumndIdNames = new Dictionary<string, string>();

            m_ShowHideInfo.Add(Serial);
            m_ColumndIdNames.Add(Serial, StrongTypedStringTable.CracksGrid_Serial_Caption);

            m_ShowHideInfo.Add(Index);
            m_ColumndIdNames.Add(Index, StrongTypedStringTable.CracksGrid_Index_Caption);

            m_ShowHideInfo.Add(Layer);
            m_ColumndIdNames.Add(Layer, StrongTypedStringTable.CracksGrid_Layer_Caption);

            m_ShowHideInfo.Add(Image);
            m_ColumndIdNames.Add(Image, StrongTypedStringTable.CracksGrid_Image_Caption);

            m_ShowHideInfo.Add(Segment);
            m_ColumndIdNames.Add(Segment, StrongTypedStringTable.CracksGrid_SegmentCount_Caption);

            m_ShowHideInfo.Add(Length);
            m_ColumndIdNames.Add(Length, StrongTypedStringTable.CracksGrid_Length_Caption);

            m_ShowHideInfo.Add(MinWidth);
            m_ColumndIdNames.Add(MinWidth, StrongTypedStringTable.CracksGrid_MinWidth_Caption);

            m_ShowHideInfo.Add(MaxWidth);
            m_ColumndIdNames.Add(MaxWidth, StrongTypedStringTable.CracksGrid_MaxWidth_Caption);

            m_ShowHideInfo.Add(AverageWidth);
            m_ColumndIdNames.Add(AverageWidth, StrongTypedStringTable.CracksGrid_AverageWidth_Caption);

            m_ShowHideInfo.Add(StartPoint);
            m_ColumndIdNames.Add(StartPoint, StrongTypedStringTable.CracksGrid_StartPoint_Caption);

            m_ShowHideInfo.Add(EndPoint);
            m_ColumndIdNames.Add(EndPoint, StrongTypedStringTable.CracksGrid_EndPoint_Caption);

            m_ShowHideInfo.Add(Creation);
            m_ColumndIdNames.Add(Creation, StrongTypedStringTable.CracksGrid_Created_Caption);
        }

        /// <summary>
        /// Create data table columns.
        /// </summary>
        private void CreateIdColumns()
        {
            // Serial is the only typed column and the primary key that every Rows.Find relies on.
            DataColumn dataColumn1 = new DataColumn(Serial, typeof(UInt32));

            m_Table = new System.Data.DataTable();

            m_Table.Columns.Add(dataColumn1);

            m_Table.PrimaryKey = new DataColumn[1] { dataColumn1 };

            // Starts at 1 because Serial is already added; every other column holds preformatted
            // strings.
            for (int i = 1; i < m_ShowHideInfo.Count; i++)
                m_Table.Columns.Add(new DataColumn(m_ShowHideInfo[i], typeof(string)));

            // Binding through a DataView sorted by Serial gives rows in serial order; DataMember
            // is cleared because the view is a single list, not a multi-table source.
            DataView tableView = new DataView(m_Table);
            tableView.Sort = Serial;
            m_Grid.DataMember = null;

            m_Grid.DataSource = tableView;

            // Band columns exist only after binding, so the column collection is read here.
            m_Columns = m_Grid.DisplayLayout.Bands[0].Columns;
            DirtyLayout();

            GridHelper.SetDefaults(m_Grid);

            // Serial stays in the layout for row lookups but is never shown.
            m_Columns[Serial].Hidden = true;
            m_Columns[Serial].Header.VisiblePosition = 0;

            // Serial, start point and end point are left-aligned and the other columns
            // right-aligned. Every column is Disabled, which makes the grid read-only.
            // VisiblePosition i + 1 keeps the key-list order on screen.
            for (int i = 0; i < m_ShowHideInfo.Count; i++)
            {
                m_Columns[m_ShowHideInfo[i]].SortIndicator = SortIndicator.Ascending;
                m_Columns[m_ShowHideInfo[i]].MinWidth = 100;
                m_Columns[m_ShowHideInfo[i]].Header.Caption = m_ColumndIdNames[m_ShowHideInfo[i]];
                if (string.Compare(m_ShowHideInfo[i], Serial) == 0 ||
                    string.Compare(m_ShowHideInfo[i], StartPoint) == 0 ||
                    string.Compare(m_ShowHideInfo[i], EndPoint) == 0)
                    m_Columns[m_ShowHideInfo[i]].CellAppearance.TextHAlign = HAlign.Left;
                else
                    m_Columns[m_ShowHideInfo[i]].CellAppearance.TextHAlign = HAlign.Right;

                m_Columns[m_ShowHideInfo[i]].Header.Appearance.TextHAlign = HAlign.Center;
                m_Columns[m_ShowHideInfo[i]].CellActivation = Activation.Disabled;
                m_Columns[m_ShowHideInfo[i]].AllowRowSummaries = AllowRowSummaries.True;
                m_Columns[m_ShowHideInfo[i]].Header.VisiblePosition = i + 1;
            }
        }

        /// <summary>
        /// Sets this window as sort comparer for the string columns; index 0 is skipped because
        /// Compare casts cell values to string and Serial holds uint.
        /// </summary>
        private void DirtyLayout()
        {
            for (int i = 1; i < m_ShowHideInfo.Count; i++)
                m_Columns[m_ShowHideInfo[i]].SortComparer = this;
        }

        /// <summary>
        /// Method update grid with Crack data.
        /// </summary>
        private void UpdateGridWithCrackElm()
        {
            // Full rebuild: the table is emptied and refilled from the project's crack container.
            m_Table.Rows.Clear();

            IEnumerator tableEnumerator = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.GetMemberContainer(MandatoryContainers.CrackElm).GetEnumerator();
            try
            {
                while (tableEnumerator.MoveNext())
                {
                    ISnapIn snapIn = (ISnapIn)tableEnumerator.Current;
                    if (snapIn is CrackElm)
                    {
                        CrackElm crack = (CrackElm)snapIn;

                        // The Find keeps a serial that the container yields more than once from
                        // getting a second row.
                        DataRow row = m_Table.Rows.Find(crack.SerialNumber);

                        if (row == null)
                        {
                            DataRow newRow = m_Table.NewRow();
                            // RenameTableRowWithCrack fills every column, and the row is added
                            // only when it returns true.
                            if (RenameTableRowWithCrack(ref newRow, crack))
                                m_Table.Rows.Add(newRow);
                        }
                    }
                }
            }
            finally
            {
                // Does what foreach would do: disposes the enumerator when it implements
                // IDisposable, even if filling throws.
                IDisposable disposable = tableEnumerator as IDisposable;
                if (!(disposable is null))
                {
                    disposable.Dispose();
                }
            }
        }

        /// <summary>
        /// Resolves serials to cracks, skipping any that no longer exist or are not cracks.
        /// </summary>
        private List<CrackElm> GetCracksBySerialNumbers(ArrayList selectedSerialNumbers)
        {
            List<CrackElm> selectedCracks = new List<CrackElm>();

            Project project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            foreach (uint selectedSerial in selectedSerialNumbers)
            {
                CrackElm crack = project.Concordance.Lookup(selectedSerial) as CrackElm;
                if (crack != null)
                    selectedCracks.Add(crack);
            }

            return selectedCracks;
        }

        /// <summary>
        /// Points the plan view's camera at the centre of all points of the selected cracks, sized
        /// to their extent along the view's UCS x and y axes.
        /// </summary>
        private void FitContentImage(HoopsPlanView planView, IViewState orignalViewState, List<CrackElm> selectedCracks)
        {
            // Nothing happens for a view in error state or for an empty crack list.
            if (planView.IsHoopsError ||
                selectedCracks == null || selectedCracks.Count == 0)
                return;

            // ZOOM_MARGIN widens the fitted area to 120% of the points' extent; CAMERA_DISTANCE is
            // how far along the UCS z axis the camera sits from the target.
            const double ZOOM_MARGIN = 1.2;
            const double CAMERA_DISTANCE = 100.0;

            Vector3D xAxis;
            Vector3D yAxis;
            Vector3D zAxis;
            // The UCS axes are the first three rows of UCSToWorld; without a UCS the world axes
            // are used.
            if (planView.UCSToWorld != null)
            {
                xAxis = planView.UCSToWorld.Row(0);
                yAxis = planView.UCSToWorld.Row(1);
                zAxis = planView.UCSToWorld.Row(2);
            }
            else
            {
                xAxis = new Vector3D(1, 0, 0);
                yAxis = new Vector3D(0, 1, 0);
                zAxis = new Vector3D(0, 0, 1);
            }

            // The extents start inverted, so the first point sets both the minimum and the
            // maximum.
            double minX = Double.MaxValue;
            double minY = Double.MaxValue;
            double maxX = Double.MinValue;
            double maxY = Double.MinValue;
            double testValue;
            double testValueY;
            foreach (CrackElm crack in selectedCracks)
            {
                for (int i = 0; i < crack.CrackPoints.Count; i++)
                {
                    Point3D thisPoint = crack.CrackPoints[i].Point;
                    // Points without a Z value count as lying at Z = 0, so the subtraction below
                    // stays finite.
                    if (Double.IsNaN(thisPoint.Z))
                        thisPoint.Z = 0;
                    // We use the vector from the actual position of the camera to the point to make
                    // the dot product with the x and y axis of the ucs.
                    Vector3D crackToCamera = thisPoint - planView.ViewCache.Transform.Translate.ToPoint3D();

                    testValue = Vector3D.DotProduct(ref xAxis, ref crackToCamera);
                    minX = Math.Min(minX, testValue);
                    maxX = Math.Max(maxX, testValue);

                    testValueY = Vector3D.DotProduct(ref yAxis, ref crackToCamera);
                    minY = Math.Min(minY, testValueY);
                    maxY = Math.Max(maxY, testValueY);
                }
            }

            // Example: points projecting to x in [2, 10] and y in [4, 6] give centre (6, 5), width
            // 1.2 * 8 = 9.6 and height 1.2 * 2 = 2.4, provided the zoom limit is smaller.
            double centreX = (maxX + minX) / 2;
            double centreY = (maxY + minY) / 2;

            // GetZoomLimit bounds both sizes from below, so a single point, or a crack lying along
            // one axis, still gives a non-zero window.
            double width = Math.Max(ZOOM_MARGIN * (maxX - minX), planView.ViewCache.HoopsPanel.GetZoomLimit());
            double height = Math.Max(ZOOM_MARGIN * (maxY - minY), planView.ViewCache.HoopsPanel.GetZoomLimit());

            // The target is the centre expressed along the UCS x and y axes; the camera sits
            // CAMERA_DISTANCE along z from it, with the UCS y axis as its up direction.
            Vector3D sceneCenter = centreX * xAxis + centreY * yAxis;
            Point3D targetPosition = sceneCenter.ToPoint3D();
            Point3D cameraPosition = targetPosition + CAMERA_DISTANCE * zAxis;
            Point3D upVector = yAxis.ToPoint3D();

            // The projection type is taken from the view's current state; a view whose state is
            // neither of the two types is left unchanged.
            string projectionType = string.Empty;
            LimitSliceViewState limitSliceViewState = orignalViewState as LimitSliceViewState;
            if (limitSliceViewState != null)
                projectionType = limitSliceViewState.cameraProjection;
            else
            {
                Hoops2dView.Hoops2dViewState hoops2dViewState = orignalViewState as Hoops2dView.Hoops2dViewState;
                if (hoops2dViewState != null)
                    projectionType = hoops2dViewState.cameraProjection;
                else
                    return;
            }

            planView.SetCamera(cameraPosition, targetPosition, upVector, width, height, projectionType);

            planView.UpdateDisplay();
        }

        /// <summary>
        /// Reads the first item of the bound row, which is Serial because that column is added
        /// first; a row without a DataRowView yields uint.MaxValue as a marker value.
        /// </summary>
        private uint GetSerialNumber(UltraGridRow row)
        {
            DataRowView dataRowView = row.ListObject as DataRowView;

            if (dataRowView != null)
                return (uint)dataRowView.Row.ItemArray[0];

            return uint.MaxValue;
        }

        /// <summary>
        /// Rewrites every bound row's strings from its crack; rows whose crack no longer resolves
        /// keep their old text.
        /// </summary>
        private void UpdateNamesForCurrentCracks()
        {
            foreach (UltraGridRow row in m_Grid.Rows)
            {
                DataRow dataRow = ((DataRowView)row.ListObject).Row;

                uint serialNumber = (uint)dataRow[Serial];
                CrackElm crack = (CrackElm)BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Concordance.Lookup(serialNumber);

                if (crack != null)
                    RenameTableRowWithCrack(ref dataRow, crack);
            }
        }

        /// <summary>
        /// Deferred end of data processing. Only the call that brings the counter to zero rebuilds
        /// the table and mirrors the global selection again: two Before events give 2, the first
        /// finish leaves 1, and only the second rebuilds. The selection flag is cleared on every
        /// call.
        /// </summary>
        private void FinishUpdateCounterImplementation()
        {
            --m_UpdateCounter;
            m_SelectionChanged = false;
            if (m_UpdateCounter == 0)
            {
                UpdateGridWithCrackElm();
                UpdateGridSelection();
            }
        }

        private void ShowColumnSettings()
        {
            // The dialog's arrays are offset by one from m_ShowHideInfo because Serial has no
            // checkbox, so ShowOrHide[0] belongs to Index.
            ColumnVisibilityDialog dialog = new ColumnVisibilityDialog(this);
            dialog.ShowDialog(this);

            // If the dialog closes without OK, ShowOrHide and ShowTotalLength still hold the
            // values captured at construction, so the columns and summary stay as they were.
            for (int i = 0; i < m_ShowHideInfo.Count - 1; i++)
                m_Columns[m_ShowHideInfo[i + 1]].Hidden = !dialog.ShowOrHide[i];

            CreateSummaryCalcs(dialog.ShowTotalLength);
            // Settings are saved on every close of the dialog, whether or not anything changed.
            SaveUserDefinedColumnLayout();
            dialog.Dispose();
        }

        /// <summary>
        /// Replaces the grid's row selection with the rows whose serials are in the global
        /// selection; grid events are off meanwhile, so GridAfterSelectChange does not write the
        /// selection back.
        /// </summary>
        private void UpdateGridSelection()
        {
            ICollectionOfEntities selectionCollection = GlobalSelection.SelectedMembers(BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
            // The collection is disposed after use when it implements IDisposable; a using block
            // on a null reference is allowed and does nothing.
            using (selectionCollection as IDisposable)
            {
                ArrayList arSelectedRows = new ArrayList();

                // With an empty global selection no rows are collected, so the grid selection
                // simply ends up cleared.
                if (selectionCollection.Count != 0)
                {
                    foreach (UltraGridRow gridRow in m_Grid.Rows)
                    {
                        if (selectionCollection.Contains(GetSerialNumber(gridRow)))
                            arSelectedRows.Add(gridRow);
                    }
                }

                m_Grid.EventManager.AllEventsEnabled = false;

                m_Grid.Selected.Rows.Clear();
                m_Grid.Selected.Rows.AddRange((UltraGridRow[])arSelectedRows.ToArray(typeof(UltraGridRow)));

                m_Grid.EventManager.AllEventsEnabled = true;
            }
        }

        /// <summary>
        /// Grid events are switched off while the row's inactive cell colour is applied, and back
        /// on before the tab stops are set.
        /// </summary>
        private void FormatRow(UltraGridRow row)
        {
            if (row != null)
            {
                m_Grid.EventManager.SetEnabled(EventGroups.AllEvents, false);
                m_Grid.SuspendLayout();
                GridHelper.SetNonActiveCellForeColor(row);
                m_Grid.ResumeLayout();
                m_Grid.EventManager.SetEnabled(EventGroups.AllEvents, true);
                SetCellsTabStop(row);
            }
        }

        /// <summary>
        /// Only cells whose activation is not Disabled become tab stops.
        /// </summary>
        private void SetCellsTabStop(UltraGridRow row)
        {
            foreach (UltraGridCell cell in row.Cells)
            {
                if (cell.Activation != Activation.Disabled)
                    cell.TabStop = DefaultableBoolean.True;
                else
                    cell.TabStop = DefaultableBoolean.False;
            }
        }

        /// <summary>
        /// Writes every column from the crack as display strings; returns false, changing nothing,
        /// for a null crack. Widths use fixed three-decimal formatting, while length and end points
        /// use the project's linear units. Segment count is points minus one, floored at 0: 5
        /// points give "4" and 0 points give "0".
        /// </summary>
        private bool RenameTableRowWithCrack(ref DataRow row, CrackElm crack)
        {
            if (crack is null)
            {
                return false;
            }

            row[Serial] = crack.SerialNumber;

            row[Index] = crack.CrackName;
            row[Layer] = GetLayerName(crack);
            row[Image] = GetOrthoImageName(crack.ImageSerialNumber);
            row[Segment] = Math.Max(crack.CrackPoints.Count - 1, 0).ToString();
            row[MinWidth] = GetDistanceString(crack.MinimumWidth);
            row[MaxWidth] = GetDistanceString(crack.MaximumWidth);
            row[AverageWidth] = GetDistanceString(crack.AverageWidth);
            row[Creation] = GetCreationMethodString(crack);
            if (m_Project != null)
            {
                // AddSuffix is turned off so that length and point cells show numbers without a
                // unit suffix.
                LinearFormatProperties formatProperties = ((LinearFormatProperties)m_Project.Units.Linear.Properties).Copy();
                formatProperties.AddSuffix = false;
                row[Length] = GetDistanceString(crack.Length, formatProperties);
                // A crack without points gets empty start and end point cells, since there is no
                // first or last point to show.
                if (crack.CrackPoints.Count > 0)
                {
                    row[StartPoint] = GetPoint3DString(crack.CrackPoints[0].Point, formatProperties);
                    row[EndPoint] = GetPoint3DString(crack.CrackPoints[crack.CrackPoints.Count - 1].Point, formatProperties);
                }
                else
                {
                    row[StartPoint] = string.Empty;
                    row[EndPoint] = string.Empty;
                }
            }
            else
            {
                row[Length] = string.Empty;
                row[StartPoint] = string.Empty;
                row[EndPoint] = string.Empty;
            }

            return true;
        }

        /// <summary>
        /// Stores each column's hidden flag and whether the Length sum is shown, inside one command
        /// mark and a method-call transaction that is committed only when settings exist.
        /// </summary>
        private void SaveUserDefinedColumnLayout()
        {
            if (m_Project != null)
            {
                ITransactionControl transactionManager = m_Project.TransactionManager;
                transactionManager.AddBeginMark(Brimeto.Vce.Core.CommandGranularity.Command, "CrackStatistics.Stuff");

                using (TransactMethodCall transaction = new TransactMethodCall((ITransactionCollector)m_Project.TransactionManager))
                    if (m_Settings != null)
                    {
                        m_Settings.SetBoolean(Index, m_Columns[Index].Hidden);
                        m_Settings.SetBoolean(Layer, m_Columns[Layer].Hidden);
                        m_Settings.SetBoolean(Image, m_Columns[Image].Hidden);
                        m_Settings.SetBoolean(Segment, m_Columns[Segment].Hidden);
                        m_Settings.SetBoolean(Length, m_Columns[Length].Hidden);
                        m_Settings.SetBoolean(MinWidth, m_Columns[MinWidth].Hidden);
                        m_Settings.SetBoolean(MaxWidth, m_Columns[MaxWidth].Hidden);
                        m_Settings.SetBoolean(AverageWidth, m_Columns[AverageWidth].Hidden);
                        m_Settings.SetBoolean(StartPoint, m_Columns[StartPoint].Hidden);
                        m_Settings.SetBoolean(EndPoint, m_Columns[EndPoint].Hidden);
                        m_Settings.SetBoolean(Creation, m_Columns[Creation].Hidden);
                        m_Settings.SetBoolean(TotalLength, HasLengthSummary());
                        transaction.Commit();
                    }
                transactionManager.AddEndMark(Brimeto.Vce.Core.CommandGranularity.Command);
            }
        }

        /// <summary>
        /// Applies the stored hidden flags, defaulting to visible, and the total-length summary,
        /// defaulting to shown; with no settings the designer layout stays.
        /// </summary>
        private void LoadUserDefinedColumnLayout()
        {
            if (m_Settings != null)
            {
                m_Columns[Index].Hidden = m_Settings.GetBoolean(Index, false);
                m_Columns[Layer].Hidden = m_Settings.GetBoolean(Layer, false);
                m_Columns[Image].Hidden = m_Settings.GetBoolean(Image, false);
                m_Columns[Segment].Hidden = m_Settings.GetBoolean(Segment, false);
                m_Columns[Length].Hidden = m_Settings.GetBoolean(Length, false);
                m_Columns[MinWidth].Hidden = m_Settings.GetBoolean(MinWidth, false);
                m_Columns[MaxWidth].Hidden = m_Settings.GetBoolean(MaxWidth, false);
                m_Columns[AverageWidth].Hidden = m_Settings.GetBoolean(AverageWidth, false);
                m_Columns[StartPoint].Hidden = m_Settings.GetBoolean(StartPoint, false);
                m_Columns[EndPoint].Hidden = m_Settings.GetBoolean(EndPoint, false);
                m_Columns[Creation].Hidden = m_Settings.GetBoolean(Creation, false);
                CreateSummaryCalcs(m_Settings.GetBoolean(TotalLength, true));
            }
        }

        /// <summary>
        /// Clears every band summary, then adds a single Sum over Length when requested.
        /// </summary>
        private void CreateSummaryCalcs(bool showLengthSum)
        {
            m_Grid.DisplayLayout.Bands[0].Summaries.Clear();
            if (showLengthSum)
                m_Grid.DisplayLayout.Bands[0].Summaries.Add(SummaryType.Sum, m_Columns[Length]);
        }

        /// <summary>
        /// True if any band summary is a Sum whose source column key is Length; iterates the
        /// summary collection by hand and disposes the enumerator when it implements IDisposable.
        /// </summary>
        private bool HasLengthSummary()
        {
            IEnumerator enumerator = m_Grid.DisplayLayout.Bands[0].Summaries.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    SummarySettings summarySettings = (SummarySettings)enumerator.Current;
                    if (string.Compare(summarySettings.SourceColumn.Key, Length) == 0 &&
                        summarySettings.SummaryType == SummaryType.Sum)
                        return true;
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (!(disposable is null))
                {
                    disposable.Dispose();
                }
            }
            return false;
        }

        #region Utilities

        /// <summary>
        /// Name of the referenced ortho image, or an empty string when the serial does not resolve
        /// to an image of that type.
        /// </summary>
        private string GetOrthoImageName(uint imageId)
        {
            Project project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            OrthoReferencedImage image = project.Concordance.Lookup(imageId) as OrthoReferencedImage;
            if (image != null)
                return image.Name;

            return string.Empty;
        }

        /// <summary>
        /// A single user-created point makes the whole crack count as created by the user.
        /// </summary>
        private string GetCreationMethodString(CrackElm crack)
        {
            if (crack.ContainsCrackPointCreatedByUser())
                return StrongTypedStringTable.CracksGrid_ByUser_Name;
            else
                return StrongTypedStringTable.CracksGrid_ByMeasure_Name;
        }

        /// <summary>
        /// NaN gives an empty cell; other values use the N3 format in the current culture, so
        /// 1234.5 becomes 1,234.500 where the comma is the group separator.
        /// </summary>
        private string GetDistanceString(double value)
        {
            if (double.IsNaN(value))
                return string.Empty;

            string retVal = value.ToString("N3");
            if (retVal == null)
                retVal = "";
            return retVal;
        }

        /// <summary>
        /// NaN gives an empty cell; other values are formatted by the project's linear units, which
        /// needs m_Project to be non-null, as the caller checks.
        /// </summary>
        private string GetDistanceString(double value, IFormatProperties properties)
        {
            if (double.IsNaN(value))
                return string.Empty;
            return m_Project.Units.Linear.Format(value, properties);
        }

        /// <summary>
        /// Follows the project's coordinate order: the Northeast orders print Y before X, the
        /// Eastnorth orders X before Y, and the NU and EU variants leave out Z. Example: X = 1, Y =
        /// 2, Z = 3 in a Northeast order prints the formatted 2, 1, 3 in brackets. Any other order,
        /// or no project, gives an empty string.
        /// </summary>
        private string GetPoint3DString(Point3D point, IFormatProperties properties)
        {
            if (m_Project != null)
            {
                CoordinateOrder coordOrder = m_Project.Units.Coordinate.CoordinateOrder;
                switch (coordOrder)
                {
                    case CoordinateOrder.NortheastU:
                    case CoordinateOrder.NortheastD:
                        return "[" + m_Project.Units.Linear.Format(point.Y, properties) + ", " + m_Project.Units.Linear.Format(point.X, properties) + ", " + m_Project.Units.Linear.Format(point.Z, properties) + "]";
                    case CoordinateOrder.EastnorthU:
                    case CoordinateOrder.EastnorthD:
                        return "[" + m_Project.Units.Linear.Format(point.X, properties) + ", " + m_Project.Units.Linear.Format(point.Y, properties) + ", " + m_Project.Units.Linear.Format(point.Z, properties) + "]";
                    case CoordinateOrder.NortheastNU:
                    case CoordinateOrder.NortheastEU:
                        return "[" + m_Project.Units.Linear.Format(point.Y, properties) + ", " + m_Project.Units.Linear.Format(point.X, properties) + "]";
                    case CoordinateOrder.EastnortNU:
                    case CoordinateOrder.EastnortEU:
                        return "[" + m_Project.Units.Linear.Format(point.X, properties) + ", " + m_Project.Units.Linear.Format(point.Y, properties) + "]";
                }
            }
            return String.Empty;
        }
        #endregion

        /// <summary>
        /// Disposes the designer components; the grid itself is disposed in OnClosing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: builds the grid's initial band, columns and appearances, the context
        /// menu and its click handlers, a placeholder data set, the print dialog and the help
        /// provider, and connects every grid event handler. CreateIdColumns later replaces the data
        /// source set here.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            UltraGridBand ultraGridBand1 = new UltraGridBand("Cracks", -1);
            UltraGridColumn ultraGridColumn1 = new UltraGridColumn("Serial", -1, null, 0, SortIndicator.Ascending, false);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            UltraGridColumn ultraGridColumn2 = new UltraGridColumn("Length");
            UltraGridColumn ultraGridColumn3 = new UltraGridColumn("Index");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            UltraGridColumn ultraGridColumn4 = new UltraGridColumn("Layer");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            UltraGridColumn ultraGridColumn5 = new UltraGridColumn("Image");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CracksViewWindow));
            m_Grid = new DisposingUltraGrid();
            m_ContextMenu = new ContextMenu();
            m_MenuItemCopy = new MenuItem();
            m_MenuItemSelectAll = new MenuItem();
            m_MenuItemColumns = new MenuItem();
            m_MenuItemProperties = new MenuItem();
            m_DataSet = new DataSet();
            m_DataTable = new DataTable();
            dataColumn7 = new DataColumn();
            dataColumn8 = new DataColumn();
            dataColumn9 = new DataColumn();
            dataColumn10 = new DataColumn();
            dataColumn11 = new DataColumn();
            m_PrintDialog = new PrintDialog();
            m_HelpProvider = new IndependentZHelpProvider();
            ((ISupportInitialize)m_Grid).BeginInit();
            ((ISupportInitialize)m_DataSet).BeginInit();
            ((ISupportInitialize)m_DataTable).BeginInit();
            SuspendLayout();
            // 
            // m_Grid
            // 
            m_Grid.ContextMenu = m_ContextMenu;
            m_Grid.DataMember = "Cracks";
            m_Grid.DataSource = m_DataSet;
            m_Grid.DisplayLayout.AddNewBox.BorderStyle = UIElementBorderStyle.Dotted;
            m_Grid.DisplayLayout.AddNewBox.Prompt = resources.GetString("m_Grid.DisplayLayout.AddNewBox.Prompt");
            m_Grid.DisplayLayout.AddNewBox.Style = AddNewBoxStyle.Compact;
            appearance1.BackColor = Color.Ivory;
            m_Grid.DisplayLayout.Appearance = appearance1;
            m_Grid.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            resources.ApplyResources(appearance2, "appearance2");
            ultraGridColumn1.CellAppearance = appearance2;
            resources.ApplyResources(appearance3, "appearance3");
            ultraGridColumn1.Header.Appearance = appearance3;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.MinWidth = 80;
            ultraGridColumn1.Width = 100;
            resources.ApplyResources(ultraGridColumn2, "ultraGridColumn2");
            ultraGridColumn2.Header.VisiblePosition = 4;
            ultraGridColumn2.MinWidth = 80;
            ultraGridColumn2.Width = 120;
            ultraGridColumn2.ForceApplyResources = "";
            resources.ApplyResources(appearance4, "appearance4");
            ultraGridColumn3.CellAppearance = appearance4;
            ultraGridColumn3.Header.VisiblePosition = 1;
            ultraGridColumn3.MinWidth = 40;
            ultraGridColumn3.Width = 110;
            resources.ApplyResources(appearance5, "appearance5");
            ultraGridColumn4.CellAppearance = appearance5;
            resources.ApplyResources(appearance6, "appearance6");
            ultraGridColumn4.CellButtonAppearance = appearance6;
            ultraGridColumn4.Header.VisiblePosition = 2;
            ultraGridColumn4.MinWidth = 40;
            ultraGridColumn4.Width = 88;
            resources.ApplyResources(appearance7, "appearance7");
            ultraGridColumn5.CellAppearance = appearance7;
            ultraGridColumn5.Header.VisiblePosition = 3;
            ultraGridColumn5.MinWidth = 40;
            ultraGridColumn5.Width = 130;
            ultraGridBand1.Columns.AddRange(new object[] {
                ultraGridColumn1,
                ultraGridColumn2,
                ultraGridColumn3,
                ultraGridColumn4,
                ultraGridColumn5});
            ultraGridBand1.Override.AllowDelete = DefaultableBoolean.False;
            resources.ApplyResources(ultraGridBand1, "ultraGridBand1");
            m_Grid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            m_Grid.DisplayLayout.BorderStyleCaption = UIElementBorderStyle.None;
            appearance8.BackColor = Color.LightSteelBlue;
            m_Grid.DisplayLayout.CaptionAppearance = appearance8;
            m_Grid.DisplayLayout.GroupByBox.Hidden = true;
            m_Grid.DisplayLayout.GroupByBox.Prompt = resources.GetString("m_Grid.DisplayLayout.GroupByBox.Prompt");
            m_Grid.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.True;
            m_Grid.DisplayLayout.Override.AllowRowSummaries = AllowRowSummaries.False;
            m_Grid.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.None;
            m_Grid.DisplayLayout.Override.BorderStyleHeader = UIElementBorderStyle.InsetSoft;
            m_Grid.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.None;
            m_Grid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            appearance9.BackColor = Color.GhostWhite;
            m_Grid.DisplayLayout.Override.RowAlternateAppearance = appearance9;
            appearance10.ForeColor = Color.Blue;
            appearance10.ForegroundAlpha = Alpha.Opaque;
            m_Grid.DisplayLayout.Override.RowAppearance = appearance10;
            m_Grid.DisplayLayout.Override.RowSelectorWidth = 15;
            m_Grid.DisplayLayout.Override.SelectTypeCell = SelectType.None;
            m_Grid.DisplayLayout.ViewStyle = ViewStyle.SingleBand;
            resources.ApplyResources(m_Grid, "m_Grid");
            m_Grid.Name = "m_Grid";
            m_HelpProvider.SetShowHelp(m_Grid, (bool)resources.GetObject("m_Grid.ShowHelp"));
            m_Grid.UseOsThemes = DefaultableBoolean.False;
            m_Grid.AfterCellActivate += new EventHandler(GridAfterCellActivate);
            m_Grid.AfterCellUpdate += new CellEventHandler(GridAfterCellUpdate);
            m_Grid.InitializeRow += new InitializeRowEventHandler(GridInitializeRow);
            m_Grid.AfterExitEditMode += new EventHandler(ContextMenuRestored);
            m_Grid.AfterSelectChange += new AfterSelectChangeEventHandler(GridAfterSelectChange);
            m_Grid.BeforeEnterEditMode += new CancelEventHandler(ContextMenu_Popup);
            m_Grid.CellDataError += new CellDataErrorEventHandler(InvalidCellHandler);
            m_Grid.BeforePrint += new BeforePrintEventHandler(GridBeforePrint);
            m_Grid.DoubleClickRow += new DoubleClickRowEventHandler(GridDoubleClickRow);
            // 
            // m_ContextMenu
            // 
            m_ContextMenu.MenuItems.AddRange(new MenuItem[] {
                m_MenuItemCopy,
                m_MenuItemSelectAll,
                m_MenuItemColumns,
                m_MenuItemProperties});
            m_ContextMenu.Popup += new EventHandler(contextMenu_Popup);
            // 
            // m_MenuItemCopy
            // 
            m_MenuItemCopy.Index = 0;
            resources.ApplyResources(m_MenuItemCopy, "m_MenuItemCopy");
            m_MenuItemCopy.Click += new EventHandler(MenuItemCopyClick);
            // 
            // m_MenuItemSelectAll
            // 
            m_MenuItemSelectAll.Index = 1;
            resources.ApplyResources(m_MenuItemSelectAll, "m_MenuItemSelectAll");
            m_MenuItemSelectAll.Click += new EventHandler(MenuItemSelectAllClick);
            // 
            // m_MenuItemColumns
            // 
            m_MenuItemColumns.Index = 2;
            resources.ApplyResources(m_MenuItemColumns, "m_MenuItemColumns");
            m_MenuItemColumns.Click += new EventHandler(MenuItemColumnsClick);
            // 
            // m_MenuItemProperties
            // 
            m_MenuItemProperties.Index = 3;
            resources.ApplyResources(m_MenuItemProperties, "m_MenuItemProperties");
            m_MenuItemProperties.Click += new EventHandler(MenuItemPropertiesClick);
            // 
            // m_DataSet
            // 
            m_DataSet.DataSetName = "NewDataSet";
            m_DataSet.Locale = new System.Globalization.CultureInfo("en-US");
            m_DataSet.Tables.AddRange(new DataTable[] {
                m_DataTable});
            // 
            // m_DataTable
            // 
            m_DataTable.Columns.AddRange(new DataColumn[] {
                dataColumn7,
                dataColumn8,
                dataColumn9,
                dataColumn10,
                dataColumn11});
            m_DataTable.TableName = "Cracks";
            // 
            // dataColumn7
            // 
            dataColumn7.ColumnName = "Serial";
            // 
            // dataColumn8
            // 
            dataColumn8.ColumnName = "Length";
            // 
            // dataColumn9
            // 
            dataColumn9.ColumnName = "Index";
            // 
            // dataColumn10
            // 
            dataColumn10.ColumnName = "Layer";
            // 
            // dataColumn11
            // 
            dataColumn11.ColumnName = "Image";
            // 
            // CracksViewWindow
            // 
            resources.ApplyResources(this, "$this");
            Controls.Add(m_Grid);
            Cursor = Cursors.Default;
            m_HelpProvider.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            m_HelpProvider.SetHelpNavigator(this, (HelpNavigator)resources.GetObject("$this.HelpNavigator"));
            Name = "CracksViewWindow";
            m_HelpProvider.SetShowHelp(this, (bool)resources.GetObject("$this.ShowHelp"));
            ((ISupportInitialize)m_Grid).EndInit();
            ((ISupportInitialize)m_DataSet).EndInit();
            ((ISupportInitialize)m_DataTable).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Serializable record of a view's type GUID and window placement, filled from the view
        /// when it is a Form.
        /// </summary>
        [Serializable]
        public class ViewState : IViewState
        {
            private Guid m_ViewType;
            private Guid m_UniqueId;
            private Rectangle m_DesktopBounds;
            private bool m_TopLevel;
            private FormWindowState m_WindowState;

            public ViewState()
            {
            }

            public ViewState(IViewWindow view)
            {
                // Type.GUID returns the value of the Guid attribute on the concrete class, so each
                // view class has its own ViewType.
                ViewType = view.GetType().GUID;
                Form form = view as Form;
                if (form != null)
                {
                    DesktopBounds = form.DesktopBounds;
                    // TopLevel records whether the form floats on its own rather than living
                    // inside an MDI parent.
                    TopLevel = form.MdiParent == null;
                    WindowState = form.WindowState;
                }
            }

            public Guid ViewType
            {
                get { return m_ViewType; }
                set { m_ViewType = value; }
            }

            public Guid UniqueId
            {
                get { return m_UniqueId; }
                set { m_UniqueId = value; }
            }

            public Rectangle DesktopBounds
            {
                get { return m_DesktopBounds; }
                set { m_DesktopBounds = value; }
            }

            public bool TopLevel
            {
                get { return m_TopLevel; }
                set { m_TopLevel = value; }
            }

            public FormWindowState WindowState
            {
                get { return m_WindowState; }
                set { m_WindowState = value; }
            }
        }

        /// <summary>
        /// Adds the grid display layout as bytes, which SetViewState loads back into the grid.
        /// </summary>
        [Serializable]
        private class CracksViewState : ViewState
        {
            public byte[] gridLayout;

            public CracksViewState(CracksViewWindow view) : base(view)
            {
                MemoryStream ms = new MemoryStream();
                view.m_Grid.DisplayLayout.Save(ms);
                gridLayout = ms.GetBuffer();
            }
        }

        /// <summary>
        /// Modal form with a checkbox for each user-visible column, a total-length checkbox and an
        /// OK button; the caller reads the results from its public fields after ShowDialog.
        /// </summary>
        private class ColumnVisibilityDialog : Form
        {
            private const int EdgeMargin = 5;
            private const int FormWidth = 200;
            private const int CheckBoxWidth = 195;
            private const int CheckBoxHeight = 22;
            private const int Spacing = 5;
            private const int RowHeight = 27;
            private const int ButtonWidth = 60;
            private const int ButtonHeight = 30;
            private const int ButtonLeft = 135;
            private CheckBox[] m_CheckBoxes;
            private CheckBox m_TotalLengthCheckBox;
            private Button m_OkButton;
            public bool[] ShowOrHide;
            public bool ShowTotalLength;

            public ColumnVisibilityDialog(CracksViewWindow view)
            {
                // One row for each key, covering the column checkboxes plus the total-length row,
                // then the button. With 12 keys: 12 * 27 + 5 + 30 + 5 = 364 pixels.
                int height = view.m_ShowHideInfo.Count * RowHeight + EdgeMargin + ButtonHeight + Spacing;

                Text = StrongTypedStringTable.CracksGrid_Settings_Title;
                ClientSize = new Size(FormWidth, height);
                ShowIcon = false;
                MaximizeBox = false;
                MinimizeBox = false;
                FormBorderStyle = FormBorderStyle.FixedSingle;
                // The arrays skip Serial at key index 0, so element i belongs to key i + 1.
                m_CheckBoxes = new CheckBox[view.m_ShowHideInfo.Count - 1];
                ShowOrHide = new bool[view.m_ShowHideInfo.Count - 1];

                for (int i = 0; i < view.m_ShowHideInfo.Count - 1; i++)
                {
                    string columnKey = view.m_ShowHideInfo[i + 1];
                    m_CheckBoxes[i] = new CheckBox()
                    {
                        AutoSize = true,
                        Text = view.m_ColumndIdNames[columnKey],
                        Location = new System.Drawing.Point(EdgeMargin, i * RowHeight + EdgeMargin),
                        Size = new Size(CheckBoxWidth, CheckBoxHeight),
                        Margin = new System.Windows.Forms.Padding(EdgeMargin, EdgeMargin, EdgeMargin, EdgeMargin),
                        Checked = !view.m_Columns[columnKey].Hidden
                    };
                    // ShowOrHide starts as the current visibility, so closing the dialog without
                    // OK reports no change.
                    ShowOrHide[i] = !view.m_Columns[columnKey].Hidden;
                    Controls.Add(m_CheckBoxes[i]);
                }

                // Placed in the row after the last column checkbox, at 11 * 27 + 5 = 302 with 12
                // keys; the OK button follows one row lower at 329.
                m_TotalLengthCheckBox = new CheckBox()
                {
                    Text = StrongTypedStringTable.CracksGrid_TotalLength_Caption,
                    Location = new System.Drawing.Point(EdgeMargin, (view.m_ShowHideInfo.Count - 1) * RowHeight + EdgeMargin),
                    Size = new Size(CheckBoxWidth, CheckBoxHeight),
                    Checked = view.HasLengthSummary()
                };
                ShowTotalLength = view.HasLengthSummary();
                Controls.Add(m_TotalLengthCheckBox);

                m_OkButton = new Button()
                {
                    Text = StrongTypedStringTable.CracksGrid_Settings_OK_Title,
                    Location = new System.Drawing.Point(ButtonLeft, view.m_ShowHideInfo.Count * RowHeight + EdgeMargin),
                    Size = new Size(ButtonWidth, ButtonHeight)
                };
                m_OkButton.Click += new EventHandler(OkButtonClick);
                Controls.Add(m_OkButton);
                StartPosition = FormStartPosition.CenterScreen;
            }

            /// <summary>
            /// Refuses to close while every column checkbox is cleared, since the grid would then
            /// show no column; the total-length box does not count. Otherwise copies the checkbox
            /// states into the public fields and closes.
            /// </summary>
            private void OkButtonClick(object sender, EventArgs e)
            {
                bool allHidden = true;
                for (int i = 0; i < ShowOrHide.Length; i++)
                    allHidden &= !m_CheckBoxes[i].Checked;

                if (allHidden)
                {
                    VceMessageBox.Show(StrongTypedStringTable.CracksGrid_Settings_AllColumnHidden_Warning);
                    return;
                }

                for (int i = 0; i < ShowOrHide.Length; i++)
                {
                    ShowOrHide[i] = m_CheckBoxes[i].Checked;
                    ShowTotalLength = m_TotalLengthCheckBox.Checked;
                }
                Close();
            }
        }

        /// <summary>
        /// Signature for the BeginInvoke call that defers FinishUpdateCounterImplementation to the
        /// UI thread.
        /// </summary>
        private delegate void DeferredRefreshHandler();
    }
}
