/*
 * Edits the project's crack display settings: which crack width is shown, whether crack and damage
 * names appear, and import or export of the legend data as .dat files. Entering the form installs
 * a mouse-selection controller in the gesture dispatcher, fills the controls from the settings
 * collection and then hooks their change handlers, and leaving it removes the handlers and
 * disposes the controller. Each write is framed by transaction begin and end marks, and crack and
 * damage graphics are then marked dirty with the world view cache paused, so they are rebuilt.
 * While it writes, the form stops listening to the model's EntityEdited event; edits to the
 * settings made elsewhere refresh both legend grids and the graphics.
 */
using System;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Microsoft.WindowsAPICodePack.Dialogs;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Alignment.CrackModel;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using GARTEBEX.UI.Commands;

namespace GARTEBEX.UI.CrackCommands.MeasureCracks
{
    /// <summary>
    /// Editor UI for the project default crack display settings.
    /// </summary>
    public partial class CracksDisplaySettingsUI : CommandUI // WinForms designer version
    {
        private const string _EditExtension = ".dat";
        private const string _DefaultFileName = "WidthColor.dat";
        private const string _FileTypeDescription = "DAT FILE";

        /// <summary>
        /// Created in OnEnter and disposed and set to null in OnLeave, so it only exists while the
        /// form is entered.
        /// </summary>
        private SelectWithMousePolicy m_TheController;
        /// <summary>
        /// Assigned by the Load handler; the settings collection and the world view are both
        /// reached through this project.
        /// </summary>
        private Brimeto.Vce.Core.Components.Project m_TheProject;

        /// <summary>
        /// Constructs the UI for the default crack display settings.
        /// </summary>
        /// <param name="command">Parent command.</param>
        public CracksDisplaySettingsUI(ICommand command) : base(command)
        {
            // Must run first, since it creates the combo box and legend controls used below.
            InitializeComponent();

            // The order of these four items matches indices 0 to 3, which OnEnter and
            // ProcessCrackWidthSettingChange map to Minimum, Maximum, Average and Measured;
            // reordering here means changing both switches too.
            m_WidthStyleCombobox.Items.Add(StrongTypedStringTable.CracksDisplaySettings_MiniumWidth);
            m_WidthStyleCombobox.Items.Add(StrongTypedStringTable.CracksDisplaySettings_MaximumWidth);
            m_WidthStyleCombobox.Items.Add(StrongTypedStringTable.CracksDisplaySettings_AverageWidth);
            m_WidthStyleCombobox.Items.Add(StrongTypedStringTable.CracksDisplaySettings_MeasuredWidth);

            // Subscribes at construction; Dispose undoes it, and the flag keeps it to one
            // subscription.
            RegisterEntityEditedEventMethod();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Help file and topic are only set at run time, not in the designer.
            if (!DesignMode)
            {
                m_HelpProvider.HelpNamespace = BrimetoOffice.TheOffice.HelpFile;
                m_HelpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
                m_HelpProvider.SetHelpKeyword(this, Command.HelpTopic);
            }
            // The custom help shower is applied whenever the command is a CommandBaseJapan,
            // whether or not in design mode.
            if (Command is CommandBaseJapan pCommand)
            {
                m_HelpProvider.SetCustomHelpShower(this, pCommand.CustomHelpShower);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The event is static, so it holds this form until unsubscribed; this happens only on
            // an explicit Dispose.
            if (disposing)
                UnregisterEntityEditedEvent();

            base.Dispose(disposing);
        }

        private void OnEntityEdited(object sender, EntityEventArgs e)
        {
            // Only edits to the current settings entity matter; edits to any other entity are
            // ignored.
            if ((e).EntitySerialNumber == CracksDisplaySettings.CurrentSerialNumber)
            {
                // Stops listening while the grids and graphics are refreshed, then listens again,
                // so edits made during the refresh do not re-enter this handler.
                UnregisterEntityEditedEvent();
                m_WidthColorLegendUIContainerCtrl?.RefreshGrid();
                m_DamageTypeColorLegendUIContainerControl?.RefreshGrid();
                UpdateCrackVisibility();
                RegisterEntityEditedEventMethod();
            }
        }

        /// <summary>
        /// Guards both directions, because adding the same handler twice would make it run twice
        /// per event.
        /// </summary>
        private bool m_IsEntityEditedEventRegistered = false;

        private void RegisterEntityEditedEventMethod()
        {
            if (!m_IsEntityEditedEventRegistered)
            {
                Brimeto.Vce.Core.ModelEvents.EntityEdited += OnEntityEdited;
                m_IsEntityEditedEventRegistered = true;
            }
        }

        private void UnregisterEntityEditedEvent()
        {
            if (m_IsEntityEditedEventRegistered)
            {
                Brimeto.Vce.Core.ModelEvents.EntityEdited -= OnEntityEdited;
                m_IsEntityEditedEventRegistered = false;
            }
        }

        private void OnEditCracksDisplaySettingsDefaultUILoad(object sender, EventArgs e)
        {
            // Stays null when there is no current project.
            m_TheProject = BrimetoOffice.TheOffice.CurrentProject?.VceCoreProject;
        }

        private void OnCancelClicked(object sender, EventArgs e)
        {
            CloseCommand();
        }

        private void OnImportDataClicked(object sender, EventArgs e)
        {
            string expectedFileName;

            // A cancelled dialog ends the import without changes.
            if (!GetImportInfoFromUser(out expectedFileName))
                return;

            // The extension test ignores case: "legend.DAT" passes, while "legend.txt" shows the
            // error and loads nothing.
            if (!IsLoadedDataAppropriateFileExtension(expectedFileName))
            {
                VceMessageBox.ShowError(StrongTypedStringTable.CracksDisplaySettings_ExtensionError);
                return;
            }

            // Without a WorldView container nothing is loaded at all, not even the settings.
            if (!(m_TheProject.GetMemberContainer(MandatoryContainers.WorldView) is WorldView worldView))
                return;

            using (PostWaitCursor waitCursor = new PostWaitCursor())
            {
                // Stop listening for model operations while the settings are loaded
                UnregisterEntityEditedEvent();

                // Commit runs only when LoadFromFile returns true; the end mark is added on both
                // paths, so the begin mark is always closed.
                ITransactionControl transMgr = m_TheProject.TransactionManager;
                transMgr.AddBeginMark(Brimeto.Vce.Core.CommandGranularity.CommandFrame, Command.Caption);
                using (TransactMethodCall trans = new TransactMethodCall((ITransactionCollector)transMgr))
                {
                    if (!CracksDisplaySettings.ProvideCollection(m_TheProject).LoadFromFile(expectedFileName))
                        VceMessageBox.ShowError(StrongTypedStringTable.CracksDisplaySettings_ExtensionError);
                    else
                        trans.Commit();
                }
                transMgr.AddEndMark(Brimeto.Vce.Core.CommandGranularity.CommandFrame);

                // Force Crack and Damage rebuild by toggling Graphics Caching.
                worldView.PauseGraphicsCache(true);
                // Every crack and damage area is marked dirty while the cache is paused; other
                // snap-ins are skipped.
                foreach (ISnapIn snapIn in worldView)
                {
                    CrackElm crack = snapIn as CrackElm;
                    if (null != crack)
                    {
                        crack.MarkGraphicsDirty();
                    }
                    else
                    {
                        DamageArea damageArea = snapIn as DamageArea;
                        if (null != damageArea)
                            damageArea.MarkGraphicsDirty();
                    }
                }
                worldView.PauseGraphicsCache(false);

                // The grids are refreshed here because the EntityEdited handler, which would
                // otherwise do it, is unregistered during the load.
                m_WidthColorLegendUIContainerCtrl.RefreshGrid();
                m_DamageTypeColorLegendUIContainerControl.RefreshGrid();

                RegisterEntityEditedEventMethod();
            }
        }

        private void OnExportDataClicked(object sender, EventArgs e)
        {
            string filename;
            if (!GetExportInfoFromUser(out filename))
                return;

            // For example "legend" becomes "legend.dat", while "legend.DAT" is kept as is.
            AppendEditExtensionIfNecessary(ref filename);

            // A failed save shows the same error message as a failed import.
            if (!CracksDisplaySettings.ProvideCollection(m_TheProject).SaveToFile(filename))
                VceMessageBox.ShowError(StrongTypedStringTable.CracksDisplaySettings_ExtensionError);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);

            // The controller comes from the server's service provider; its cursor, mouse-down and
            // mouse-up handlers are pushed here and removed in reverse order in OnLeave.
            m_TheController = new SelectWithMousePolicy(((IManageLifetimeScope)Server.TheServer).ServiceProvider.GetService(typeof(IClientSupport)) as IClientSupport);
            GestureDispatcher.PushActiveShowCursorHandler(new ShowCursorHandler(m_TheController.ShowCursorHandler));
            GestureDispatcher.PushActiveMouseDownHandler(new ViewMouseEventHandler(m_TheController.MouseDownInView));
            GestureDispatcher.PushActiveMouseUpHandler(new ViewMouseEventHandler(m_TheController.MouseUpInView));
            GestureDispatcher.RedisplayCursor();

            var displaySettings = CracksDisplaySettings.ProvideCollection(m_TheProject);

            // A width mode outside these four cases leaves the combo box selection unchanged.
            switch (displaySettings.WidthMode)
            {
                case CrackWidthMode.Minimum: m_WidthStyleCombobox.SelectedIndex = 0; break;
                case CrackWidthMode.Maximum: m_WidthStyleCombobox.SelectedIndex = 1; break;
                case CrackWidthMode.Average: m_WidthStyleCombobox.SelectedIndex = 2; break;
                case CrackWidthMode.Measured: m_WidthStyleCombobox.SelectedIndex = 3; break;
            }

            m_ShowCrackNamesCheckbox.Checked = displaySettings.ShowCracksName;
            m_ShowDamageNamesCheckbox.Checked = displaySettings.ShowDamagesName;

            // Handlers are attached only after the initial values are set, so filling the controls
            // does not write the settings back.
            m_WidthStyleCombobox.SelectedValueChanged += OnCrackWidthSettingChanged;
            m_ShowCrackNamesCheckbox.CheckedChanged += OnShowCracksDisplayOptionsChanged;
            m_ShowDamageNamesCheckbox.CheckedChanged += OnShowDamageDisplayOptionsChanged;
        }

        protected override void OnLeave(EventArgs e)
        {
            try
            {
                base.OnLeave(e);
                // Removal runs in reverse order of the pushes made in OnEnter.
                GestureDispatcher.RemoveActiveMouseUpHandler(new ViewMouseEventHandler(m_TheController.MouseUpInView));
                GestureDispatcher.RemoveActiveMouseDownHandler(new ViewMouseEventHandler(m_TheController.MouseDownInView));
                GestureDispatcher.RemoveActiveShowCursorHandler(new ShowCursorHandler(m_TheController.ShowCursorHandler));
                GestureDispatcher.RedisplayCursor();
            }
            finally
            {
                // Runs even if removing a handler throws, so the controller is always disposed and
                // cleared.
                m_TheController.Dispose();
                m_TheController = null;
            }
        }

        private void ExplorerBar_Main_OnGroupCollapsing(object sender, CancelableGroupEventArgs e)
        {
            // All three groups are set up in the designer without an expansion indicator, so every
            // collapse attempt is cancelled and the groups stay open.
            if (!e.Group.SettingsResolved.ShowExpansionIndicator)
                e.Cancel = true;
        }

        /// <summary>
        /// All three change handlers call the same method, which writes the width mode and both
        /// name flags together.
        /// </summary>
        private void OnCrackWidthSettingChanged(object sender, EventArgs e)
        {
            ProcessCrackWidthSettingChange();
        }

        private void OnShowCracksDisplayOptionsChanged(object sender, EventArgs e)
        {
            ProcessCrackWidthSettingChange();
        }

        private void OnShowDamageDisplayOptionsChanged(object sender, EventArgs e)
        {
            ProcessCrackWidthSettingChange();
        }

        private void ProcessCrackWidthSettingChange()
        {
            CrackWidthMode widthMode;

            // With no selection (index -1) nothing is written, so toggling a name checkbox has no
            // effect until a width mode is chosen.
            switch (m_WidthStyleCombobox.SelectedIndex)
            {
                default:
                    return;
                case 0:
                    widthMode = CrackWidthMode.Minimum;
                    break;
                case 1:
                    widthMode = CrackWidthMode.Maximum;
                    break;
                case 2:
                    widthMode = CrackWidthMode.Average;
                    break;
                case 3:
                    widthMode = CrackWidthMode.Measured;
                    break;
            }

            using PostWaitCursor waitCursor = new PostWaitCursor();
            // Unsubscribes so that its own commit below does not trigger OnEntityEdited; it
            // subscribes again at the end.
            UnregisterEntityEditedEvent();
            ITransactionControl transMgr = m_TheProject.TransactionManager;
            transMgr.AddBeginMark(Brimeto.Vce.Core.CommandGranularity.CommandFrame, Command.Caption);
            using (TransactMethodCall trans = new TransactMethodCall((ITransactionCollector)transMgr))
            {
                var crackDisplayChanges = CracksDisplaySettings.ProvideCollection(m_TheProject);

                crackDisplayChanges.WidthMode = widthMode;
                crackDisplayChanges.ShowCracksName = m_ShowCrackNamesCheckbox.Checked;
                crackDisplayChanges.ShowDamagesName = m_ShowDamageNamesCheckbox.Checked;
                trans.Commit();
            }
            transMgr.AddEndMark(Brimeto.Vce.Core.CommandGranularity.CommandFrame);

            // The settings are committed before this call, so the redraw uses the new values.
            UpdateCrackVisibility();

            RegisterEntityEditedEventMethod();
        }

        private void UpdateCrackVisibility()
        {
            // With no WorldView container the settings stay changed but nothing is redrawn.
            if (!(m_TheProject.GetMemberContainer(MandatoryContainers.WorldView) is WorldView worldView))
                return;

            // Dirty marks are set while the graphics cache is paused; resuming it afterwards has
            // the marked cracks and damage areas rebuilt.
            worldView.PauseGraphicsCache(true);
            foreach (ISnapIn snapIn in worldView)
            {
                CrackElm crack = snapIn as CrackElm;
                if (null != crack)
                {
                    crack.MarkGraphicsDirty();
                }
                else
                {
                    DamageArea damageArea = snapIn as DamageArea;
                    damageArea?.MarkGraphicsDirty();
                }
            }
            worldView.PauseGraphicsCache(false);
        }

        /// <returns>false if the user cancelled the operation.</returns>
        private bool GetImportInfoFromUser(out string filename)
        {
            using CommonOpenFileDialog openDataFile = new CommonOpenFileDialog();
            // Allows one existing file through a .dat filter; if the dialog is cancelled, filename
            // is empty and the result is false.
            openDataFile.Title = StrongTypedStringTable.CracksDisplaySettings_ImportFileDialogTitle;
            openDataFile.IsFolderPicker = false;

            openDataFile.AddToMostRecentlyUsedList = false;
            openDataFile.AllowNonFileSystemItems = false;
            openDataFile.EnsureFileExists = true;
            openDataFile.EnsurePathExists = true;
            openDataFile.EnsureReadOnly = false;
            openDataFile.EnsureValidNames = true;
            openDataFile.Multiselect = false;
            openDataFile.ShowPlacesList = true;
            openDataFile.Filters.Add(new CommonFileDialogFilter(StrongTypedStringTable.CracksDisplaySettings_ImportFileDescription, "*.dat"));

            if (openDataFile.ShowDialog() != CommonFileDialogResult.Ok)
            {
                filename = string.Empty;
                return false;
            }

            filename = openDataFile.FileName;

            return true;
        }

        private bool GetExportInfoFromUser(out string filename)
        {
            using CommonSaveFileDialog openDataFile = new CommonSaveFileDialog();
            // Returns the name as typed, so the caller appends .dat when that extension is
            // missing.
            openDataFile.Title = StrongTypedStringTable.CracksDisplaySettings_ExportFileDialogTitle;

            openDataFile.AddToMostRecentlyUsedList = false;
            openDataFile.EnsureFileExists = true;
            openDataFile.EnsurePathExists = true;
            openDataFile.EnsureReadOnly = false;
            openDataFile.EnsureValidNames = true;
            openDataFile.ShowPlacesList = true;
            openDataFile.Filters.Add(new CommonFileDialogFilter(StrongTypedStringTable.CracksDisplaySettings_ExportFileDescription, "*.dat"));

            if (openDataFile.ShowDialog() != CommonFileDialogResult.Ok)
            {
                filename = string.Empty;
                return false;
            }

            filename = openDataFile.FileName;

            return true;
        }

        private bool IsLoadedDataAppropriateFileExtension(string filename)
        {
            // Path.GetExtension includes the dot and returns an empty string for a name with no
            // extension, so such a name gives false.
            if (0 != string.Compare(System.IO.Path.GetExtension(filename), ".dat", true))
                return false;

            return true;
        }

        private void AppendEditExtensionIfNecessary(ref string filename)
        {
            // Only a missing or different extension adds ".dat"; "a.txt" becomes "a.txt.dat".
            if (!IsLoadedDataAppropriateFileExtension(filename))
                filename += ".dat";
        }
    }
}
