/*
 * Runs a two-tab dialog for bringing files into the project and exporting entities from it. On the
 * import tab, files come from a typed path, a standard open-file dialog, or the BrateVikCallApi
 * picker when it is available. Each distinct importer's settings are shown, and all files are
 * imported inside one transaction. On the export tab, the user picks an ExportDorsatraSetting and
 * a scope (all, not yet exported, or selected). The matching entities are highlighted through
 * GlobalSelection and passed to ExportDorsatraCmd.DoExport, after profile views are checked and
 * surface items are added. Radio choices, the setting name and exported serial numbers persist in
 * ConstructionCommandsSettings, and the updating flag mutes handlers while the code changes
 * controls itself.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Brimeto.DiskIO;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Corridor;
using Brimeto.Vce.Data.Construction.Settings;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.EditLocking;
using Brimeto.Vce.Gem;
using Brimeto.Vce.GraphicsEngine.Extensions;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.EditLocking;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.BaseCommands.Import;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Utils;
using GARTEBEX.Data.Converter.Dorsatra;
using BrateVikCall = GARTEBEX.Data.Converter.Dorsatra.BrateVikCallLib;

namespace GARTEBEX.UI.Commands.Dorsatra
{
    /// <summary>
    /// Modal form that reports its outcome through DialogResult. It is OK after an import or a
    /// successful export, and Cancel when the user cancels or declines the profile-view warning.
    /// </summary>
    public class ExportDorsatraDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Supplies the caption, small icon and help shower, and is passed on to the export and
        /// settings dialogs.
        /// </summary>
        CommandBaseJapan command;
        Project project;
        readonly IImportService importService;
        readonly IMessageBoxService messageBoxService;
        private static readonly string EditSettingsItem = StrongTypedStringTable.ExportDORSATRA_Edit;
        /// <summary>
        /// Name of the ExportDorsatraSetting last picked in the combo box; it is null when the
        /// selected item is not a setting. It is handed to the settings editor so it opens on that
        /// setting.
        /// </summary>
        string selectedSettingName = string.Empty;
        /// <summary>
        /// Snapshot of the ISnapIn members selected when the dialog loaded. It backs the "selected"
        /// scope and is restored to the global selection on Dispose.
        /// </summary>
        List<ISnapIn> selectedEntities;
        /// <summary>
        /// Serial numbers already exported. They decide the "unexported" scope and are stored as
        /// one string joined with SerialSeparator.
        /// </summary>
        List<uint> exportedSerialNumbers;
        /// <summary>
        /// Design-time text of entityCountLabel; UpdateSelection appends the entity count to it.
        /// </summary>
        readonly string countLabelPrefix = string.Empty;
        /// <summary>
        /// While true, the combo box and radio handlers return at once, so changes made by code do
        /// not trigger selection updates or open the settings editor.
        /// </summary>
        bool updating;
        private const char SerialSeparator = '|';
        /// <summary>
        /// True when the last browse chose binder documents; FileTextBox_Leave then keeps documents
        /// instead of rebuilding it from the text.
        /// </summary>
        bool isBinder;
        /// <summary>
        /// Files queued for import; null or empty means nothing to import.
        /// </summary>
        private BrateVikCall.DocumentInfo[] documents;
        const string ImportInitialDialogKey = "ExportDorsatraDialog_ImportInitialDialog";
        const string ExportAllCheckedKey = "ExportDorsatraDialog_ExportAllChecked";
        const string ExportUnexportedCheckedKey = "ExportDorsatraDialog_ExportUnexportedChecked";
        const string ExportSelectedCheckedKey = "ExportDorsatraDialog_ExportSelectedChecked";
        const string DefaultSettingKey = "ExportDorsatraDialog_DefaultdefaultSetting";
        const string ExportedEntitySerialKey = "ExportDorsatraDialog_DefaultExportedEntitySerial";

        private System.ComponentModel.IContainer components;
        private ComboBox settingComboBox;
        private Button exportButton;
        private Button exportCancelButton;
        private Label settingLabel;
        private RadioButton exportAllRadioButton;
        private RadioButton exportUnexportedRadioButton;
        private Button manageFilesButton;
        private RadioButton exportSelectedRadioButton;
        private Label exportLabel1;
        private Label exportLabel2;
        private Label exportLabel3;
        private Label exportLabel4;
        private Label entityCountLabel;
        private IndependentZHelpProvider helpProvider;
        private TabControl tabControl;
        private TabPage importTabPage;
        private Button browseButton;
        private TextBox fileTextBox;
        private Label fileLabel;
        private TabPage exportTabPage;
        private Button importButton;
        private Button importCancelButton;
        private Label importLabel;
        private Brimeto.Vce.UI.Controls.PropertyGridOrig.PropertyGrid settingsPropertyGrid;
        private Label importerLabel;
        private ComboBox importerComboBox;

        public ExportDorsatraDialog(CommandBaseJapan command, Project project, IImportService importService, IMessageBoxService messageBoxService)
        {
            // Must run first, because the following lines read entityCountLabel.Text and hook
            // settingsPropertyGrid.
            InitializeComponent();

            this.command = command ?? throw new ArgumentNullException(d.daw("", 63362));
            this.project = project ?? throw new ArgumentNullException(d.daw("", 57567));
            this.importService = importService ?? throw new ArgumentNullException(d.daw("", 57700));
            this.messageBoxService = messageBoxService ?? throw new ArgumentNullException(d.daw("", 61475));

            // Captured before any UpdateSelection call overwrites the label with prefix plus
            // count.
            countLabelPrefix = entityCountLabel.Text;
            settingsPropertyGrid.PropertyValueChanged += SettingsPropertyGrid_PropertyValueChanged;

            // Chooses property grid colors from the current theme. The default theme and the two
            // Office themes get caption colors; any other theme gets default color settings.
            var theme = InputSettings.CyrarexTheme;
            if (theme == Brimeto.Vce.UI.Client.CyrarexTheme.Default)
            {
                settingsPropertyGrid.Colors = new Brimeto.Vce.UI.Controls.PropertyGridOrig.PropertyGridColorSettings()
                {
                    TopCategoryBackColor = ThemeManager.GetThemeColor(ThemeManager.ThemeColors.CaptionBackgroundTop),
                    TopCategoryForeColor = ThemeManager.GetThemeColor(ThemeManager.ThemeColors.CaptionForegroundTop),
                    SubCategoryBackColor = ThemeManager.GetThemeColor(ThemeManager.ThemeColors.CaptionBackgroundTop),
                    SubCategoryForeColor = ThemeManager.GetThemeColor(ThemeManager.ThemeColors.CaptionForegroundTop),
                    TopCategoryBackGradientStyle = Infragistics.Win.GradientStyle.None,
                    SubCategoryBackGradientStyle = Infragistics.Win.GradientStyle.None,
                    ActiveCellForeColor = System.Drawing.Color.Black,
                    ActiveCellBackColor = System.Drawing.Color.White
                };
            }
            else if (theme == Brimeto.Vce.UI.Client.CyrarexTheme.Office || theme == Brimeto.Vce.UI.Client.CyrarexTheme.GrayOffice)
            {
                settingsPropertyGrid.Colors = new Brimeto.Vce.UI.Controls.PropertyGridOrig.PropertyGridColorSettings()
                {
                    TopCategoryBackColor = ThemeManager.GetThemeColor(ThemeManager.ThemeColors.OfficePropertyGridTopCategoryBackgroundColor),
                    TopCategoryForeColor = ThemeManager.GetThemeColor(ThemeManager.ThemeColors.CaptionForegroundTop),
                    SubCategoryBackColor = ThemeManager.GetThemeColor(ThemeManager.ThemeColors.OfficePropertyGridSubCategoryBackgroundColor),
                    SubCategoryForeColor = ThemeManager.GetThemeColor(ThemeManager.ThemeColors.CaptionForegroundTop),
                    TopCategoryBackGradientStyle = Infragistics.Win.GradientStyle.None,
                    SubCategoryBackGradientStyle = Infragistics.Win.GradientStyle.None,
                    ActiveCellForeColor = System.Drawing.Color.Black,
                    ActiveCellBackColor = System.Drawing.Color.White
                };
            }
            else
            {
                settingsPropertyGrid.Colors = new Brimeto.Vce.UI.Controls.PropertyGridOrig.PropertyGridColorSettings();
            }
        }

        /// <summary>
        /// Puts back the selection the user had when the dialog opened, because UpdateSelection
        /// replaced it with the export candidates. With no saved selection, the global selection is
        /// just cleared.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            WorldView worldView = project?.GetMemberContainer(MandatoryContainers.WorldView) as WorldView;

            if (worldView != null && selectedEntities.Count > 0)
            {
                GlobalSelection.Clear();
                // The graphics cache is paused around the bulk Set, the same way UpdateSelection
                // brackets its own Set.
                worldView.PauseGraphicsCache(true);
                GlobalSelection.Items(project).Set(selectedEntities.Select(x => x.SerialNumber).ToList(), true);
                worldView.PauseGraphicsCache(false);
            }
            else
            {
                GlobalSelection.Clear();
            }

            // Managed parts are released only on the disposing path; the selection restore above
            // runs on both paths.
            if (disposing)
            {
                settingsPropertyGrid.PropertyValueChanged -= SettingsPropertyGrid_PropertyValueChanged;

                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Nothing is loaded in the designer or without a project, so the fields set below stay
            // unset.
            if (DesignMode || project == null)
                return;

            // Set before LoadSettings, whose radio and combo assignments would otherwise each fire
            // UpdateSelection or SettingComboBox_SelectedIndexChanged. One UpdateSelection runs
            // near the end instead.
            updating = true;
            // Created before LoadSettings so the list exists when the selection is read further
            // down.
            selectedEntities = new List<ISnapIn>();

            LoadSettings();

            var image = command.ImageSmall;
            if (image != null)
            {
                Icon = System.Drawing.Icon.FromHandle(image.ToBitmap(false).GetHicon());
                ShowIcon = true;
            }

            // Keeps only members that are ISnapIn; other selected objects are ignored.
            foreach (object member in GlobalSelection.SelectedMembers(project))
            {
                ISnapIn entity = member as ISnapIn;
                if (entity != null)
                    selectedEntities.Add(entity);
            }

            // With nothing selected, the "selected" scope cannot apply. A restored "selected"
            // choice falls back to "all", and that option is disabled.
            if (selectedEntities.Count == 0)
            {
                if (exportSelectedRadioButton.Checked)
                    exportAllRadioButton.Checked = true;

                exportSelectedRadioButton.Checked = false;
                exportSelectedRadioButton.Enabled = false;
            }

            // Single refresh of the count label and highlight, done after every control holds its
            // final state.
            UpdateSelection();
            if (!DesignMode)
            {
                helpProvider.SetShowHelp(this, true);
                helpProvider.SetCustomHelpShower(this, command.CustomHelpShower);
            }

            updating = false;
        }

        /// <summary>
        /// Restores the saved radio choices, exported serials and export setting. Setting a radio
        /// button to true clears its siblings on the same tab page, so if several stored flags are
        /// true the last assignment wins. A false value leaves the others as they are.
        /// </summary>
        void LoadSettings()
        {
            if (project == null)
                return;

            ConstructionCommandsSettings settings = ConstructionCommandsSettings.ProvideObject(project);
            if (settings == null)
                return;

            exportAllRadioButton.Checked = settings.GetBoolean("Dorsatra_ExportAllChecked", true);
            exportedSerialNumbers = new List<uint>();
            exportSelectedRadioButton.Checked = settings.GetBoolean("Dorsatra_ExportUnexportedChecked", false);
            exportUnexportedRadioButton.Checked = settings.GetBoolean("Dorsatra_ExportSelectChecked", false);
            // Example: "12|40|" splits into "12", "40" and "". The empty trailing part and any
            // non-numeric part fail TryParse and are skipped.
            string serials = settings.GetString("Dorsatra_ExportSelectedSerialNumber", string.Empty);
            if (!string.IsNullOrEmpty(serials))
            {
                string[] parts = serials.Split(SerialSeparator);

                for (int i = 0; i < parts.Length; ++i)
                {
                    if (uint.TryParse(parts[i], out uint serial))
                        exportedSerialNumbers.Add(serial);
                }
            }

            // Fills the setting combo box and selects the stored name, or the first entry when
            // that name is not found.
            LoadExportSettings(settings.GetString("Dorsatra_TargetSettingName", string.Empty));
        }

        /// <summary>
        /// Writes the radio states first. The setting name and serial list are written only when a
        /// real ExportDorsatraSetting is selected.
        /// </summary>
        void SaveSettings()
        {
            if (project == null)
                return;

            ConstructionCommandsSettings settings = ConstructionCommandsSettings.ProvideObject(project);
            if (settings == null)
                return;

            settings.SetBoolean("Dorsatra_ExportAllChecked", exportAllRadioButton.Checked);
            settings.SetBoolean("Dorsatra_ExportUnexportedChecked", exportSelectedRadioButton.Checked);
            settings.SetBoolean("Dorsatra_ExportSelectChecked", exportUnexportedRadioButton.Checked);
            ExportDorsatraSetting setting = settingComboBox.SelectedItem as ExportDorsatraSetting;
            if (setting == null)
                return;

            settings.SetString("Dorsatra_TargetSettingName", setting.Name);
            string serials = string.Empty;

            // Each serial is followed by the separator. For example, 12 and 40 give "12|40|",
            // which LoadSettings parses back to the same two values.
            foreach (uint serial in exportedSerialNumbers)
                serials += serial.ToString() + "|";

            settings.SetString("Dorsatra_ExportSelectedSerialNumber", serials);
        }

        /// <summary>
        /// Rebuilds documents from a typed path when the user leaves the box. This is skipped when
        /// the box is read-only or holds binder documents, because its text then is not a usable
        /// path.
        /// </summary>
        void FileTextBox_Leave(object sender, EventArgs e)
        {
            if (fileTextBox.ReadOnly || isBinder)
                return;

            // Cleared first, so a path that does not exist leaves nothing to import and empties
            // the importer list.
            documents = null;

            string path = fileTextBox.Text.Trim();
            if (File.Exists(path))
            {
                // The DocumentInfo starts from its default value, and Initialize runs before the
                // path, name and extension are filled in.
                BrateVikCall.DocumentInfo document = default;

                document.Initialize();
                document.FilePath = path;
                document.FileName = Path.GetFileName(path);
                document.FileType = Path.GetExtension(path);

                documents = new[] { document };
            }

            UpdateImporters();
        }

        /// <summary>
        /// Lets the user pick import files. If BrateVikCallApi is not available, a standard
        /// OpenFileDialog is used. Otherwise the API's own picker is used, and it can also return
        /// binder documents. On cancel, the current documents and text stay unchanged.
        /// </summary>
        void BrowseButton_Click(object sender, EventArgs e)
        {
            var api = new BrateVikCallApi();

            var windowHandle = Process.GetCurrentProcess().MainWindowHandle;

            bool isBinderSelection = false;
            BrateVikCall.BinderInfo binder = default;
            BrateVikCall.DocumentInfo[] selected = null;

            if (!api.IsAvailable)
            {
                // Uses the remembered folder only if it still exists; otherwise the dialog opens
                // with no initial folder.
                var initialDirectory = OptionsManager.GetString("Dorsatra_ImportInitialDialog", string.Empty);
                if (!string.IsNullOrEmpty(initialDirectory) && !Directory.Exists(initialDirectory))
                    initialDirectory = string.Empty;

                var openFileDlg = new OpenFileDialog();
                openFileDlg.Title = command.CleanCaption();
                openFileDlg.InitialDirectory = initialDirectory;
                openFileDlg.AddExtension = false;
                // Default filter from the string table. ApplyFilters below replaces it if the API
                // delivers filters.
                openFileDlg.Filter = string.Format(StrongTypedStringTable.ExportDorsatraSettingsDialog_DorsatraSettingFilter, d.daw("", 61955));

                // Builds one filter string from the API's FilterInfo entries. Each entry is
                // formatted from its text and mask, with a separator placed between entries but
                // not before the first.
                void ApplyFilters(BrateVikCall.FilterInfo[] filters)
                {
                    string filter = string.Empty;

                    for (int i = 0; i < filters.Length; i++)
                    {
                        BrateVikCall.FilterInfo info = filters[i];

                        if (!string.IsNullOrEmpty(filter))
                            filter += d.daw("", 60479);

                        filter += string.Format(d.daw("", 62213), info.FilterText, info.FilterMask);
                    }

                    openFileDlg.Filter = filter;
                }

                api.SetupImportFileFilters(windowHandle, ApplyFilters);

                if (openFileDlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return;

                // Remembers the folder of the chosen file for the next browse.
                OptionsManager.SetValue("Dorsatra_ImportInitialDialog", Path.GetDirectoryName(openFileDlg.FileName));

                // Multiselect is not set, so FileNames holds the one chosen file, wrapped as a
                // DocumentInfo without a title.
                selected = openFileDlg.FileNames.Select(x =>
                {
                    BrateVikCall.DocumentInfo document = default;

                    document.Initialize();
                    document.FilePath = x;
                    document.FileType = Path.GetExtension(x);
                    document.FileName = Path.GetFileName(x);
                    return document;
                }).ToArray();
            }
            else if (!api.SelectImportFiles(windowHandle, out isBinderSelection, out binder, out selected))
                return;

            // Updated only after a successful pick, so a cancelled browse keeps the earlier mode.
            isBinder = isBinderSelection;

            documents = selected;
            UpdateImporters();

            // A single plain file shows its full path and stays editable, so FileTextBox_Leave can
            // re-read a changed path. A single binder document shows its title and name and is
            // read-only.
            if (selected.Length == 1)
            {
                fileTextBox.Text = isBinderSelection ? FormatDocument(selected[0]) : selected[0].FilePath;
                fileTextBox.ReadOnly = isBinderSelection;
                return;
            }

            // Several documents are listed joined in one string. Such text cannot be parsed back,
            // so the box becomes read-only.
            if (isBinderSelection)
                fileTextBox.Text = string.Join(d.daw("", 59446), selected.Select(x => FormatDocument(x)));
            else
                fileTextBox.Text = string.Join(d.daw("", 59446), selected.Select(x => Path.GetFileName(x.FilePath)));

            fileTextBox.ReadOnly = true;
        }

        /// <summary>
        /// Shows the chosen importer's settings in the grid. With no item, the grid receives an
        /// array holding a single null.
        /// </summary>
        void ImporterComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var item = importerComboBox.SelectedItem as ImporterItem;
            object settings = item?.Importer.Settings;

            settingsPropertyGrid.SelectedObjects = new[] { settings };
        }

        void SettingsPropertyGrid_PropertyValueChanged(object sender, Brimeto.Vce.UI.Controls.PropertyGridOrig.PropertyValueChangedEventArgs e)
        {
            settingsPropertyGrid.RefreshData();
        }

        /// <summary>
        /// Both buttons are disabled first to block a second click. They are re-enabled only when
        /// there is nothing to import, because every other path closes the dialog.
        /// </summary>
        void ImportButton_Click(object sender, EventArgs e)
        {
            importButton.Enabled = false;
            exportButton.Enabled = false;

            if (documents == null || documents.Length == 0)
            {
                VceMessageBox.ShowWarning(null, StrongTypedStringTable.ExportDorsatra_SpecifyImportFiles, command.CleanCaption());
                importButton.Enabled = true;
                exportButton.Enabled = true;
                return;
            }

            ITransactionControl transactions = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.TransactionManager;
            // The begin and end marks bracket every file's import as one full command named after
            // the command caption.
            transactions.AddBeginMark(CommandGranularity.FullCommand, command.Caption);

            using (var waitCursor = new PostWaitCursor())
            using (var transaction = new TransactMethodCall((ITransactionCollector)transactions))
            {
                for (int i = 0; i < documents.Length; i++)
                {
                    BrateVikCall.DocumentInfo document = documents[i];
                    // A document with a title has its file renamed on disk to that title before
                    // import. If renaming fails, the original path is imported.
                    if (!string.IsNullOrEmpty(document.FileTitle))
                    {
                        if (TryRenameToTitle(document.FilePath, document.FileTitle, Path.GetExtension(document.FilePath), out string renamedPath))
                        {
                            document.FilePath = renamedPath;
                            document.FileTitle = string.Empty;
                        }
                    }

                    string filePath = document.FilePath;
                    // A failed file shows an error and the loop goes on with the next one; the
                    // transaction is still committed afterwards.
                    if (!importService.ImportFiles(filePath, false, false, false))
                    {
                        string message = string.Format(StrongTypedStringTable.ExportDORSATRA_FailedToImport, Path.GetFileName(filePath));
                        VceMessageBox.ShowError(null, message, command.CleanCaption());
                    }
                }
                transaction.Commit();
            }
            transactions.AddEndMark(CommandGranularity.FullCommand);

            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Builds the export set for the chosen scope and confirms any profile-view problems. It
        /// then adds missing surface items and exports, all inside one transaction, and records the
        /// newly exported serials.
        /// </summary>
        void ExportButton_Click(object sender, EventArgs e)
        {
            importButton.Enabled = false;
            exportButton.Enabled = false;

            ExportDorsatraSetting setting = settingComboBox.SelectedItem as ExportDorsatraSetting;
            EntitiesToExport entities = GetEntitiesToExport();

            // Also covers a missing setting, because GetEntitiesToExport returns null then.
            if (entities == null || entities.Count == 0)
            {
                VceMessageBox.ShowWarning(null, StrongTypedStringTable.ExportDORSATRA_NoExportObject, command.CleanCaption());
                importButton.Enabled = true;
                exportButton.Enabled = true;
                return;
            }

            // True means the user declined the warning, so the dialog closes as Cancel without
            // exporting.
            if (CheckProfileViews(entities, out IReadOnlyCollection<ProfileViewItem> profileViewItems))
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
                return;
            }

            // Removes the preview highlight before the export runs.
            GlobalSelection.Clear();

            ITransactionControl transactions = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.TransactionManager;
            transactions.AddBeginMark(CommandGranularity.FullCommand, command.Caption);

            using (var waitCursor = new PostWaitCursor())
            using (var transaction = new TransactMethodCall((ITransactionCollector)transactions))
            {
                // Surface profiles and cross sections are added inside the same transaction as the
                // export.
                if (profileViewItems != null && profileViewItems.Any(o => o.NeedProcess))
                {
                    AddSurfaceProfiles(profileViewItems);
                }

                // On failure, the preview highlight comes back, both buttons are re-enabled and
                // the dialog stays open.
                if (!ExportDorsatraCmd.DoExport(command, setting, entities, messageBoxService))
                {
                    UpdateSelection();
                    importButton.Enabled = true;
                    exportButton.Enabled = true;
                    return;
                }

                // Only serials not yet recorded are added, so repeated exports never duplicate
                // entries. SaveSettings then persists the list together with the current choices.
                updating = true;
                foreach (ISnapIn entity in entities.Where(x => IsExported(x) == false))
                {
                    exportedSerialNumbers.Add(entity.SerialNumber);
                }
                SaveSettings();
                updating = false;
                transaction.Commit();
            }

            transactions.AddEndMark(CommandGranularity.FullCommand);

            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        void CancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        void ManageFilesButton_Click(object sender, EventArgs e)
        {
            ShowManageFilesDialog();
        }

        /// <summary>
        /// The last combo item is the edit entry rather than a setting. Choosing it opens the
        /// settings editor and then reloads the list, selecting the setting the editor ended on.
        /// The updating flag stops the reload's SelectedIndex change from re-entering this handler.
        /// </summary>
        void SettingComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (updating)
                return;
            updating = true;

            string item = settingComboBox.SelectedItem as string;
            if (item != null && string.Equals(item, EditSettingsItem))
            {
                using (ExportDorsatraSettingsDialog dialog = new ExportDorsatraSettingsDialog(command))
                {
                    dialog.SelectedSettingName = selectedSettingName;
                    dialog.ShowDialog();
                    LoadExportSettings(dialog.SelectedSettingName);
                }
            }
            else
            {
                selectedSettingName = (settingComboBox.SelectedItem as ExportDorsatraSetting)?.Name;
            }

            UpdateSelection();
            updating = false;
        }

        /// <summary>
        /// CheckedChanged fires for the button being cleared and for the one being checked. Only
        /// the checked one refreshes, so each switch updates once.
        /// </summary>
        void ExportAllRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (updating)
                return;
            if (exportAllRadioButton.Checked)
                UpdateSelection();
        }

        void ExportUnexportedRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (updating)
                return;
            if (exportUnexportedRadioButton.Checked)
                UpdateSelection();
        }

        void ExportSelectedRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (updating)
                return;
            if (exportSelectedRadioButton.Checked)
                UpdateSelection();
        }

        /// <summary>
        /// Lists one entry per distinct importer found for the queued files, and files with no
        /// importer add nothing. For example, three files handled by the same importer give one
        /// entry.
        /// </summary>
        void UpdateImporters()
        {
            importerComboBox.Items.Clear();

            if (documents != null)
            {
                foreach (var document in documents)
                {
                    IImporter importer = ((IImporterHost)importService).FindImporter(document.FilePath);

                    if (importer != null && !importerComboBox.Items.Cast<ImporterItem>().Any(x => x.Importer == importer))
                        importerComboBox.Items.Add(new ImporterItem(importer));
                }
            }

            // With no entries the SelectedIndexChanged event cannot fire, so the handler is called
            // directly to clear the property grid.
            if (importerComboBox.Items.Count > 0)
                importerComboBox.SelectedIndex = 0;
            else
                ImporterComboBox_SelectedIndexChanged(null, null);
        }

        string FormatDocument(BrateVikCall.DocumentInfo document)
        {
            return string.Format(d.daw("", 59113), document.FileTitle, Path.GetFileName(document.FilePath));
        }

        /// <summary>
        /// Renames the file to its title with invalid file-name characters replaced. When the move
        /// throws IOException, it retries with a name built from the title, the failed attempt
        /// number and the extension, up to a fixed bound. It returns false when every attempt
        /// fails, and other exceptions propagate.
        /// </summary>
        bool TryRenameToTitle(string filePath, string title, string extension, out string newPath)
        {
            char[] invalidChars = Path.GetInvalidFileNameChars();

            title = string.Concat(title.Select(ch => invalidChars.Contains(ch) ? (char)a.daw(87) : ch));

            string fileName = title + extension;
            newPath = string.Empty;

            for (int attempt = 1; attempt < a.daw(86); attempt++)
            {
                try
                {
                    newPath = Path.Combine(Path.GetDirectoryName(filePath), fileName);
                    File.Move(filePath, newPath);
                    return true;
                }
                catch (IOException)
                {
                    // The number used is the attempt that just failed, so the first retry name
                    // carries 1.
                    fileName = string.Format(d.daw("", 57602), title, attempt, extension);
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the entities for the checked scope, with precedence selected, then unexported,
        /// then all. It returns null when no setting is selected or no radio button is checked.
        /// </summary>
        EntitiesToExport GetEntitiesToExport()
        {
            ExportDorsatraSetting setting = settingComboBox.SelectedItem as ExportDorsatraSetting;
            if (setting == null)
                return null;

            if (exportSelectedRadioButton.Checked)
                return new EntitiesToExport(project, selectedEntities, setting);

            if (exportUnexportedRadioButton.Checked)
            {
                List<ISnapIn> entities = new List<ISnapIn>();

                foreach (ISnapIn entity in (WorldView)project.GetMemberContainer(MandatoryContainers.WorldView))
                {
                    // A contour group is never exported itself; each of its contours is checked
                    // and added on its own.
                    if (entity is Model3DContours contours)
                    {
                        foreach (ISnapIn contour in contours)
                            if (!IsExported(contour))
                                entities.Add(contour);
                        continue;
                    }

                    if (!IsExported(entity))
                        entities.Add(entity);
                }

                // Points and point cloud regions are added only when the setting's output types
                // ask for them.
                if (setting.OutputObjectTypes.Contains(OutputObjectType.PointsOfInterest))
                    foreach (Point point in PointCollection.ProvidePointCollection(project))
                        if (!IsExported(point))
                            entities.Add(point);

                if (setting.OutputObjectTypes.Contains(OutputObjectType.ReferenceLidar) || setting.OutputObjectTypes.Contains(OutputObjectType.ControlLidar))
                    foreach (var region in GetPointCloudRegions().Where(x => !IsExported(x)))
                        entities.Add(region);

                return new EntitiesToExport(project, entities, setting);
            }

            if (exportAllRadioButton.Checked)
            {
                List<ISnapIn> entities = new List<ISnapIn>();
                // For "all", the whole world view container is passed in. Points and point cloud
                // regions go through SetEntities instead of the constructor.
                EntitiesToExport entitiesToExport = new EntitiesToExport(project, (ICollectionOfEntities)project.GetMemberContainer(MandatoryContainers.WorldView), setting);

                if (setting.OutputObjectTypes.Contains(OutputObjectType.PointsOfInterest))
                    foreach (Point point in PointCollection.ProvidePointCollection(project))
                        entities.Add(point);

                if (setting.OutputObjectTypes.Contains(OutputObjectType.ReferenceLidar) || setting.OutputObjectTypes.Contains(OutputObjectType.ControlLidar))
                    foreach (var region in GetPointCloudRegions())
                        entities.Add(region);

                entitiesToExport.SetEntities(entities);

                return entitiesToExport;
            }

            return null;
        }

        /// <summary>
        /// Returns only regions that have at least one integrated point, and an empty list when the
        /// project has no region container service.
        /// </summary>
        IReadOnlyList<IPointCloudRegion> GetPointCloudRegions()
        {
            if (!project.TryResolveService(out IExposedPointCloudRegionContainer container))
                return new List<IPointCloudRegion>();

            return (from pcr in container.OfType<IPointCloudRegion>() where pcr.Integration.PointCount > 0 select pcr).ToList();
        }

        bool IsExported(ISnapIn entity) => exportedSerialNumbers.Contains(entity.SerialNumber);

        void ShowManageFilesDialog()
        {
            var dialog = new ManageDorsatraFileDialog(command);
            dialog.ShowDialog(BrimetoOffice.TheOffice.MainWindow);
        }

        /// <summary>
        /// Fills the combo box with the stored settings, appends the edit entry last, and selects
        /// the setting whose name matches. For example, settings A and B with name "B" give items
        /// A, B, edit, with index 1 selected; an unknown name selects index 0. With no settings,
        /// index 0 is the edit entry, so selectedSettingName becomes null.
        /// </summary>
        void LoadExportSettings(string settingName)
        {
            settingComboBox.Items.Clear();

            var settings = ExportDorsatraSetting.DeserializeSettings();
            int selectedIndex = 0;
            foreach (var setting in settings)
            {
                var index = settingComboBox.Items.Add(setting);
                if (string.Equals(setting.Name, settingName))
                    selectedIndex = index;
            }

            settingComboBox.Items.Add(EditSettingsItem);
            settingComboBox.SelectedIndex = selectedIndex;

            selectedSettingName = (settingComboBox.SelectedItem as ExportDorsatraSetting)?.Name;
        }

        /// <summary>
        /// Shows the export candidates by replacing the global selection with them and writing
        /// their count into the label. When there is no candidate set, the label and the current
        /// selection stay as they are.
        /// </summary>
        void UpdateSelection()
        {
            var worldView = (WorldView)project.GetMemberContainer(MandatoryContainers.WorldView);
            EntitiesToExport entities = GetEntitiesToExport();

            if (entities == null)
            {
                worldView.PauseGraphicsCache(false);
                return;
            }

            GlobalSelection.Clear();
            worldView.PauseGraphicsCache(true);

            entityCountLabel.Text = countLabelPrefix + entities.Count;

            var serialNumbers = new List<uint>();
            foreach (ISnapIn entity in entities)
            {
                serialNumbers.Add(entity.SerialNumber);
            }
            GlobalSelection.Items(project).Set(serialNumbers, true);

            worldView.PauseGraphicsCache(false);
        }

        /// <summary>
        /// Returns true when the export must stop: either no setting is selected or the user
        /// declined the warning. Checks run only when the setting outputs Bins and the entities
        /// include profile views. Each profile view is matched to the first corridor whose
        /// horizontal alignment serial equals the view's serial. It then falls into one of three
        /// groups: no corridor, no original ground, or a usable ProfileViewItem. The first two
        /// groups are named in one OK/Cancel warning.
        /// </summary>
        bool CheckProfileViews(EntitiesToExport entities, out IReadOnlyCollection<ProfileViewItem> items)
        {
            items = null;

            ExportDorsatraSetting setting = settingComboBox.SelectedItem as ExportDorsatraSetting;
            if (setting == null)
                return true;

            // Returning here leaves items null, which ExportButton_Click checks before adding
            // surfaces.
            if (!setting.OutputObjectTypes.Any(x => x == OutputObjectType.Bins))
                return false;

            var profileViews = entities.Where(x => x is ProfileView);
            if (!profileViews.Any())
                return false;

            var worldView = (WorldView)project.GetMemberContainer(MandatoryContainers.WorldView);

            List<Corridor> corridors = new List<Corridor>();
            foreach (ISnapIn entity in worldView)
                if (entity is Corridor corridor)
                    corridors.Add(corridor);

            List<ProfileView> withoutCorridor = new List<ProfileView>();
            List<Corridor> withoutOriginalGround = new List<Corridor>();
            List<ProfileViewItem> profileViewItems = new List<ProfileViewItem>();

            foreach (var entity in profileViews)
            {
                ProfileView profileView = (ProfileView)entity;
                Corridor corridor = corridors.FirstOrDefault(c => c.HorizontalAlignmentSerialNumber == profileView.SerialNumber);

                if (corridor == null)
                    withoutCorridor.Add(profileView);
                else if (corridor.ExistingGroundSerialNumber == 0)
                    withoutOriginalGround.Add(corridor);
                else
                {
                    // A nonzero ground serial that no longer resolves to an IModel3D counts as
                    // missing ground.
                    IModel3D originalGround = worldView.Lookup(corridor.ExistingGroundSerialNumber) as IModel3D;
                    if (originalGround == null)
                        withoutOriginalGround.Add(corridor);
                    else
                        profileViewItems.Add(new ProfileViewItem(project, profileView, originalGround));
                }
            }

            string text = string.Empty;

            if (withoutCorridor.Any())
            {
                string names = string.Empty;
                // Names are joined with a separator placed before every name but the first.
                foreach (var profileView in withoutCorridor)
                    names += (string.IsNullOrEmpty(names) ? profileView.Name : d.daw("", 63515) + profileView.Name);

                if (!string.IsNullOrEmpty(names))
                    text += string.Format(StrongTypedStringTable.ExportDorsatra_NoCorridor, names) + Environment.NewLine;
            }

            if (withoutOriginalGround.Any())
            {
                string names = string.Empty;
                foreach (var corridor in withoutOriginalGround)
                    names += (string.IsNullOrEmpty(names) ? corridor.Name : d.daw("", 63515) + corridor.Name);

                if (!string.IsNullOrEmpty(names))
                    text += string.Format(StrongTypedStringTable.ExportDorsatra_NoOriginalGround, names) + Environment.NewLine;
            }

            if (!string.IsNullOrEmpty(text))
            {
                text += StrongTypedStringTable.ExportDorsatra_ConfirmToContinueExportProcess;
                if (VceMessageBox.ShowWarningOKCancel(this, text) != System.Windows.Forms.DialogResult.OK)
                    return true;
            }

            // Holds only profile views whose corridor ground was found; those in the warning get
            // no surface items.
            items = profileViewItems;
            return false;
        }

        /// <summary>
        /// For each unlocked item missing a surface item, adds a SurfaceProfile to the profile view
        /// and/or a SurfaceCrossSection to the view from Create_XS_View. Each new item is pointed
        /// at the corridor's ground serial.
        /// </summary>
        void AddSurfaceProfiles(IReadOnlyCollection<ProfileViewItem> items)
        {
            foreach (var item in items.Where(x => x.NeedProcess))
            {
                if (item.NeedSurfaceProfile)
                    (item.ProfileView.Add(typeof(SurfaceProfile)) as SurfaceProfile).SurfaceSerialNumber = item.OriginalGroundSerial;

                if (item.NeedSurfaceCrossSection)
                    (item.ProfileView.Create_XS_View().Add(typeof(SurfaceCrossSection)) as SurfaceCrossSection).SurfaceSerialNumber = item.OriginalGroundSerial;
            }
        }

        /// <summary>
        /// Creates the controls, applies their resources by control name and wires every event
        /// handler used above. Both cancel buttons share CancelButton_Click, the form's
        /// CancelButton is the export tab's cancel button, and the import tab opens first.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportDorsatraDialog));
            settingComboBox = new ComboBox();
            exportButton = new Button();
            exportCancelButton = new Button();
            settingLabel = new Label();
            exportAllRadioButton = new RadioButton();
            exportUnexportedRadioButton = new RadioButton();
            manageFilesButton = new Button();
            exportSelectedRadioButton = new RadioButton();
            exportLabel1 = new Label();
            exportLabel2 = new Label();
            exportLabel3 = new Label();
            exportLabel4 = new Label();
            entityCountLabel = new Label();
            helpProvider = new IndependentZHelpProvider();
            importButton = new Button();
            importCancelButton = new Button();
            importLabel = new Label();
            importerComboBox = new ComboBox();
            importerLabel = new Label();
            tabControl = new TabControl();
            importTabPage = new TabPage();
            settingsPropertyGrid = new Brimeto.Vce.UI.Controls.PropertyGridOrig.PropertyGrid();
            browseButton = new Button();
            fileTextBox = new TextBox();
            fileLabel = new Label();
            exportTabPage = new TabPage();
            tabControl.SuspendLayout();
            importTabPage.SuspendLayout();
            exportTabPage.SuspendLayout();
            SuspendLayout();

            resources.ApplyResources(settingComboBox, d.daw("", 59625));
            settingComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            settingComboBox.FormattingEnabled = true;
            settingComboBox.Name = d.daw("", 59625);
            settingComboBox.SelectedIndexChanged += new EventHandler(SettingComboBox_SelectedIndexChanged);

            resources.ApplyResources(exportButton, d.daw("", 57916));
            exportButton.Name = d.daw("", 57916);
            exportButton.UseVisualStyleBackColor = true;
            exportButton.Click += new EventHandler(ExportButton_Click);

            resources.ApplyResources(exportCancelButton, d.daw("", 62741));
            exportCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            exportCancelButton.Name = d.daw("", 62741);
            exportCancelButton.UseVisualStyleBackColor = true;
            exportCancelButton.Click += new EventHandler(CancelButton_Click);

            resources.ApplyResources(settingLabel, d.daw("", 61563));
            settingLabel.BackColor = System.Drawing.Color.Transparent;
            settingLabel.Name = d.daw("", 61563);

            resources.ApplyResources(exportAllRadioButton, d.daw("", 62695));
            exportAllRadioButton.BackColor = System.Drawing.Color.Transparent;
            exportAllRadioButton.Name = d.daw("", 62695);
            exportAllRadioButton.TabStop = true;
            exportAllRadioButton.UseVisualStyleBackColor = false;
            exportAllRadioButton.CheckedChanged += new EventHandler(ExportAllRadioButton_CheckedChanged);

            resources.ApplyResources(exportUnexportedRadioButton, d.daw("", 57657));
            exportUnexportedRadioButton.BackColor = System.Drawing.Color.Transparent;
            exportUnexportedRadioButton.Name = d.daw("", 57657);
            exportUnexportedRadioButton.TabStop = true;
            exportUnexportedRadioButton.UseVisualStyleBackColor = false;
            exportUnexportedRadioButton.CheckedChanged += new EventHandler(ExportUnexportedRadioButton_CheckedChanged);

            resources.ApplyResources(manageFilesButton, d.daw("", 62776));
            manageFilesButton.Name = d.daw("", 62776);
            manageFilesButton.UseVisualStyleBackColor = true;
            manageFilesButton.Click += new EventHandler(ManageFilesButton_Click);

            resources.ApplyResources(exportSelectedRadioButton, d.daw("", 60932));
            exportSelectedRadioButton.BackColor = System.Drawing.Color.Transparent;
            exportSelectedRadioButton.Name = d.daw("", 60932);
            exportSelectedRadioButton.TabStop = true;
            exportSelectedRadioButton.UseVisualStyleBackColor = false;
            exportSelectedRadioButton.CheckedChanged += new EventHandler(ExportSelectedRadioButton_CheckedChanged);

            resources.ApplyResources(exportLabel1, d.daw("", 61335));
            exportLabel1.BackColor = System.Drawing.Color.Transparent;
            exportLabel1.Name = d.daw("", 61335);

            resources.ApplyResources(exportLabel2, d.daw("", 63137));
            exportLabel2.BackColor = System.Drawing.Color.Transparent;
            exportLabel2.Name = d.daw("", 63137);

            resources.ApplyResources(exportLabel3, d.daw("", 59739));
            exportLabel3.BackColor = System.Drawing.Color.Transparent;
            exportLabel3.Name = d.daw("", 59739);

            resources.ApplyResources(exportLabel4, d.daw("", 63673));
            exportLabel4.BackColor = System.Drawing.Color.Transparent;
            exportLabel4.Name = d.daw("", 63673);

            resources.ApplyResources(entityCountLabel, d.daw("", 57917));
            entityCountLabel.BackColor = System.Drawing.Color.Transparent;
            entityCountLabel.Name = d.daw("", 57917);

            resources.ApplyResources(importButton, d.daw("", 63299));
            importButton.Name = d.daw("", 63299);
            helpProvider.SetShowHelp(importButton, (bool)resources.GetObject(d.daw("", 58789)));
            importButton.UseVisualStyleBackColor = true;
            importButton.Click += new EventHandler(ImportButton_Click);

            resources.ApplyResources(importCancelButton, d.daw("", 59984));
            importCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            importCancelButton.Name = d.daw("", 59984);
            helpProvider.SetShowHelp(importCancelButton, (bool)resources.GetObject(d.daw("", 57793)));
            importCancelButton.UseVisualStyleBackColor = true;
            importCancelButton.Click += new EventHandler(CancelButton_Click);

            resources.ApplyResources(importLabel, d.daw("", 61354));
            importLabel.Name = d.daw("", 61354);
            helpProvider.SetShowHelp(importLabel, (bool)resources.GetObject(d.daw("", 59159)));

            resources.ApplyResources(importerComboBox, d.daw("", 60211));
            importerComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            importerComboBox.FormattingEnabled = true;
            importerComboBox.Name = d.daw("", 60211);
            helpProvider.SetShowHelp(importerComboBox, (bool)resources.GetObject(d.daw("", 58639)));
            importerComboBox.SelectedIndexChanged += new EventHandler(ImporterComboBox_SelectedIndexChanged);

            resources.ApplyResources(importerLabel, d.daw("", 58311));
            importerLabel.Name = d.daw("", 58311);
            helpProvider.SetShowHelp(importerLabel, (bool)resources.GetObject(d.daw("", 63603)));

            resources.ApplyResources(tabControl, d.daw("", 59156));
            tabControl.Controls.Add(importTabPage);
            tabControl.Controls.Add(exportTabPage);
            tabControl.Name = d.daw("", 59156);
            tabControl.SelectedIndex = 0;

            importTabPage.Controls.Add(importerLabel);
            importTabPage.Controls.Add(importerComboBox);
            importTabPage.Controls.Add(settingsPropertyGrid);
            importTabPage.Controls.Add(importLabel);
            importTabPage.Controls.Add(importCancelButton);
            importTabPage.Controls.Add(importButton);
            importTabPage.Controls.Add(browseButton);
            importTabPage.Controls.Add(fileTextBox);
            importTabPage.Controls.Add(fileLabel);
            resources.ApplyResources(importTabPage, d.daw("", 58352));
            importTabPage.Name = d.daw("", 58352);
            importTabPage.UseVisualStyleBackColor = true;

            resources.ApplyResources(settingsPropertyGrid, d.daw("", 61978));
            settingsPropertyGrid.Colors = null;
            settingsPropertyGrid.DescriptionVisible = false;
            ((Control)settingsPropertyGrid).Name = d.daw("", 61978);
            settingsPropertyGrid.ReactivateLastActiveCell = false;
            settingsPropertyGrid.SelectionFilterVisible = false;

            resources.ApplyResources(browseButton, d.daw("", 60552));
            browseButton.Name = d.daw("", 60552);
            browseButton.UseVisualStyleBackColor = true;
            browseButton.Click += new EventHandler(BrowseButton_Click);

            resources.ApplyResources(fileTextBox, d.daw("", 58980));
            fileTextBox.Name = d.daw("", 58980);
            fileTextBox.Leave += new EventHandler(FileTextBox_Leave);

            resources.ApplyResources(fileLabel, d.daw("", 60865));
            fileLabel.Name = d.daw("", 60865);

            exportTabPage.Controls.Add(settingLabel);
            exportTabPage.Controls.Add(exportButton);
            exportTabPage.Controls.Add(exportCancelButton);
            exportTabPage.Controls.Add(manageFilesButton);
            exportTabPage.Controls.Add(entityCountLabel);
            exportTabPage.Controls.Add(settingComboBox);
            exportTabPage.Controls.Add(exportLabel4);
            exportTabPage.Controls.Add(exportAllRadioButton);
            exportTabPage.Controls.Add(exportLabel3);
            exportTabPage.Controls.Add(exportUnexportedRadioButton);
            exportTabPage.Controls.Add(exportLabel2);
            exportTabPage.Controls.Add(exportSelectedRadioButton);
            exportTabPage.Controls.Add(exportLabel1);
            resources.ApplyResources(exportTabPage, d.daw("", 63426));
            exportTabPage.Name = d.daw("", 63426);
            exportTabPage.UseVisualStyleBackColor = true;

            resources.ApplyResources(this, d.daw("", 61794));
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = exportCancelButton;
            Controls.Add(tabControl);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = d.daw("", 57677);
            ShowIcon = false;
            ShowInTaskbar = false;
            tabControl.ResumeLayout(false);
            importTabPage.ResumeLayout(false);
            importTabPage.PerformLayout();
            exportTabPage.ResumeLayout(false);
            exportTabPage.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Combo box entry that shows the importer's description. UpdateImporters compares entries
        /// by the Importer reference to skip duplicates.
        /// </summary>
        class ImporterItem
        {
            IImporter importer;

            public ImporterItem(IImporter importer) { this.importer = importer; }

            public IImporter Importer => importer;

            public override string ToString() { return importer.ImportTypeDescriptionFoundDuringCanImport; }
        }

        /// <summary>
        /// Snapshot taken at construction of whether a profile view is edit-locked and whether it
        /// lacks a surface profile or cross section for the given ground; nothing is recomputed
        /// later.
        /// </summary>
        class ProfileViewItem
        {
            private readonly ProfileView profileView;
            private readonly IModel3D originalGround;
            private readonly uint originalGroundSerial;
            private readonly bool isLocked;
            private readonly string lockReasons;
            private readonly bool needSurfaceProfile;
            private readonly bool needSurfaceCrossSection;

            public ProfileView ProfileView => profileView;

            public IModel3D OriginalGround => originalGround;

            public uint OriginalGroundSerial => originalGroundSerial;

            private bool IsLocked => isLocked;

            private string LockReasons => lockReasons;

            public bool NeedSurfaceProfile => needSurfaceProfile;

            public bool NeedSurfaceCrossSection => needSurfaceCrossSection;

            /// <summary>
            /// A locked view never needs processing. For example, an unlocked view that has a
            /// surface profile but no matching cross section gives true.
            /// </summary>
            public bool NeedProcess => !IsLocked ? (NeedSurfaceCrossSection || NeedSurfaceProfile) : false;

            public ProfileViewItem(Project project, ProfileView profileView, IModel3D originalGround)
            {
                this.profileView = profileView;
                this.originalGround = originalGround;
                // A null ground becomes serial 0, although CheckProfileViews only passes resolved
                // grounds.
                originalGroundSerial = (uint)(originalGround?.SerialNumber ?? 0);

                IEditLockReasonCollection locks = EditLockingManager.GetAllLocks(project, profileView);
                isLocked = !locks.IsEmpty;

                lockReasons = IsLocked ? string.Join(Environment.NewLine, locks.GetReasons().ToArrayCast<string>()) : string.Empty;

                // Must follow the serial assignment above, because HasSurfaceCrossSection compares
                // against OriginalGroundSerial.
                needSurfaceCrossSection = HasSurfaceCrossSection() == false;
                needSurfaceProfile = profileView.GetSurfaceProfile(originalGround) == null;
            }

            /// <summary>
            /// True only when the cross-section view exists and holds a SurfaceCrossSection whose
            /// surface has the ground's serial. A missing view gives false, and AddSurfaceProfiles
            /// then creates one through Create_XS_View.
            /// </summary>
            bool HasSurfaceCrossSection()
            {
                CrossSectionView crossSectionView = ProfileView.GetXS_View();
                if (crossSectionView == null)
                    return false;

                foreach (ISnapIn entity in crossSectionView)
                {
                    if (entity is SurfaceCrossSection crossSection)
                    {
                        var surface = crossSection.Surface();
                        if (surface != null && surface.SerialNumber == OriginalGroundSerial)
                            return true;
                    }
                }

                return false;
            }
        }
    }
}
