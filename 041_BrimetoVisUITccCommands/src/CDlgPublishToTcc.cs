/*
 * A modal form that collects the settings for publishing the current project to a Connect
 * filespace, then runs the publish. OnLoad restores the stored publish settings, signs in if
 * needed, fills the filespace list and builds one upload collection per file category. _OnButtonOK
 * checks the input, writes the choices back into the same settings object, saves the project when
 * asked, and runs CTccPublishUtils.Publish inside a progress dialog. The category handlers index
 * m_aoUploads, m_abAllPhotos and the parallel labels, checkBoxes and buttons arrays, so OnLoad
 * must fill all of these before those handlers run.
 */
namespace Brimeto.Vis.UI.TccCommands;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Extensions.Logging;
using Brimeto.Vce.Core;
using Brimeto.Vce.Services.Tcc;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Services;
using Brimeto.Vis.Model;
using Brimeto.Vis.UI.Core;
using static Brimeto.Vce.UI.UIManager.BrimetoOffice;
using DialogResult = System.Windows.Forms.DialogResult;

/** \if Dox_Internal */
/// <summary>
/// This command pops up a dialog box that processes the user's request to publish a project's
/// data files to a Connect file space.
/// </summary>
public partial class CDlgPublishToTcc : Form
{
    /// <summary>
    /// Category indices into every per-category array; kUploadFileCategories is the number of
    /// categories and the length of those arrays.
    /// </summary>
    private const int kUploadSnapshots = 0;
    private const int kUploadSnapshots3D = 1;
    private const int kUploadGePanoramas = 2;
    private const int kUploadFileCategories = 3;

    private ILoggerFactory loggerFactory;

    /// <summary>
    /// Profile used for sign-in and shown in the caption; UpdateCaption replaces it whenever a
    /// login or the folder dialog returns a profile.
    /// </summary>
    private Guid m_oSignedIn = Guid.Empty;
    private string m_sCaption = string.Empty;
    private bool m_bPublishAllLayers;
    /// <summary>
    /// Serial numbers of the explicitly chosen layers; the count and the saved list ignore it while
    /// m_bPublishAllLayers is true.
    /// </summary>
    private List <uint> m_ulLayersToPublish = new List<uint>();
    /// <summary>
    /// One upload collection per category, created by CTccPublishUtils.Initialize in OnLoad; each
    /// file's m_bUpload flag records whether it will be sent.
    /// </summary>
    private CFileUploadCollection[] m_aoUploads;
    /// <summary>
    /// Per category, true while the stored settings select every file, so the label shows the full
    /// count; cleared once the user picks files by hand.
    /// </summary>
    private bool[] m_abAllPhotos = new bool[kUploadFileCategories];
    /// <summary>
    /// Label, check box and select button of each category, indexed by the category constants and
    /// filled in OnLoad.
    /// </summary>
    private Label[] labels;
    private CheckBox[] checkBoxes;
    private Button[] buttons;

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="loggerFactory">logger factory used while publishing</param>
    /// <param name="signedIn">  signed-in user profile</param>
    /// <param name="caption">dialog caption</param>
    public CDlgPublishToTcc(ILoggerFactory loggerFactory, Guid signedIn, string caption)
    {
        // The base caption is stored before UpdateCaption runs because that method appends the
        // profile name to it.
        m_sCaption = caption;
        _InitializeComponent();

        m_oSignedIn = signedIn;
        UpdateCaption(m_oSignedIn);

        this.loggerFactory = loggerFactory;

        if (!DesignMode)
        {
            // Office services are only read at run time, not while the form is open in the
            // designer.
            m_oHelpProvider.HelpNamespace = TheOffice.HelpFile;
        }
    }

    /// <summary>
    /// Remember the signed-in profile and show its name in the caption.
    /// </summary>
    /// <param name="profileGuid">signed-in user profile</param>
    private void UpdateCaption(Guid profileGuid)
    {
        m_oSignedIn = profileGuid;
        var sProfileName = ExternalServiceProfileManager.GetProfile(profileGuid).Name;
        Text = m_sCaption + " (" + sProfileName + ")";
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);

        // The using declaration restores the cursor whenever OnLoad returns, including on the
        // early returns.
        using var cursor = new CWaitCursor();

        var vceProject = TheOffice.CurrentProject;
        if (vceProject == null)
        {
            // There is no project open.
            return;
        }

        // Array order must match the category constants: Begin is snapshots, Middle is 3D
        // snapshots and End is panoramas, as the Click handlers wired in _InitializeComponent
        // assume.
        labels = [m_oFileUploadTypeLabelsBegin, m_oFileUploadTypeLabelsMiddle, m_oFileUploadTypeLabelsEnd];

        buttons =
        [
            m_oFileUploadTypeButtonBegin,
            m_oFileUploadTypeButtonMiddle,
            m_oFileUploadTypeButtonEnd
        ];

        checkBoxes =
        [
            m_oPublishSnapshotsFolder, m_oPublishSnapshots3DFolder, m_oPublishGeoPanoramaFolder
        ];

        var oPublishSettings = CPublishSettings.Get(vceProject.VceCoreProject);
        m_oProjectFolder.Text = oPublishSettings.DestinationFolder;

        m_oPublishProjectFile.Checked = oPublishSettings.PublishProjectFile;
        m_oPublishCurrentSelection.Checked = oPublishSettings.PublishGeoreferencedImages;

        // Setting Checked can raise CheckedChanged before the layer list and the all-layers flag
        // are restored, so the layer label is refreshed again further down.
        m_oPublishLayers.Checked = oPublishSettings.PublishLayers;
        _SelectLayers(oPublishSettings.LayersToPublish);
        m_oLabelPoints.Checked = oPublishSettings.LabelPoints;

        // The stored list equal to the ALL_LAYERS marker means every layer, and the same test is
        // used for each file category.
        m_bPublishAllLayers = (oPublishSettings.LayersToPublish == CPublishSettings.ALL_LAYERS);
        m_abAllPhotos[kUploadSnapshots] = (oPublishSettings.SnapshotFilesToPublish == CPublishSettings.ALL_LAYERS);
        m_abAllPhotos[kUploadSnapshots3D] = (oPublishSettings.Snapshot3DFilesToPublish == CPublishSettings.ALL_LAYERS);
        m_abAllPhotos[kUploadGePanoramas] = (oPublishSettings.PanoramaFilesToPublish == CPublishSettings.ALL_LAYERS);
        // Runs only after m_bPublishAllLayers is set, because the displayed count depends on it.
        _UpdatePublishLayers(oPublishSettings.PublishLayers);

        m_oEasting.Text = oPublishSettings.EastingOffset.ToString("F3");
        m_oNorthing.Text = oPublishSettings.NorthingOffset.ToString("F3");

        var selectedProjectMembers        = GlobalSelection.SelectedMembers(vceProject.VceCoreProject);
        var anyGlobalSelectedProjectMembers = selectedProjectMembers.Count > 0;

        //Read Profile
        var profileGuid = CTccConnection.Get().LoginIfNecessary(this, m_oSignedIn);
        if (profileGuid == Guid.Empty)
        {
            DialogResult = DialogResult.Cancel;//Login Canceled
            return;
        }

        // The login may return a profile other than the one passed in, so the caption and
        // m_oSignedIn follow it.
        UpdateCaption(profileGuid);

        cursor.SetCursor(Cursors.WaitCursor);
        // Filespaces are fetched only after sign-in, and the stored filespace ID preselects an
        // entry.
        CResult result = _LoadFilespaceCombo(oPublishSettings.FilespaceID);

        if (result.Failed())
        {
            // The wait cursor is cleared before the error box so the user sees a normal pointer.
            cursor.Clear();
            VceMessageBox.ShowError(result.m_sError);
            DialogResult = DialogResult.Cancel;
            return;
        }

        // Creates m_aoUploads; every later category call indexes it, so it must succeed before
        // those calls.
        result = CTccPublishUtils.Initialize(oPublishSettings, out m_aoUploads);
        if (result.Failed())
        {
            cursor.Clear();
            VceMessageBox.ShowError(result.m_sError);
            DialogResult = DialogResult.Cancel;
            return;
        }

        // The check boxes are set before _UpdateDisplay because it reads
        // checkBoxes[category].Checked to enable the controls and compute the count.
        m_oPublishSnapshotsFolder.Checked  = oPublishSettings.PublishSnapshotsFolder;
        m_oPublishSnapshots3DFolder.Checked = oPublishSettings.PublishSnapshots3dFolder;
        m_oPublishGeoPanoramaFolder.Checked = oPublishSettings.PublishGePanoramaFolder;
        _UpdateDisplay(kUploadSnapshots, oPublishSettings.SnapshotFilesToPublish);
        _UpdateDisplay(kUploadSnapshots3D , oPublishSettings.Snapshot3DFilesToPublish);
        _UpdateDisplay(kUploadGePanoramas, oPublishSettings.PanoramaFilesToPublish);

        // Refreshes the enabled state and file count of every category from the final check box
        // states.
        for (var i = 0; i < kUploadFileCategories; ++i)
        {
            _PublishCurrentSelectionChanged(checkBoxes[i].Checked, i);
        }
    }

    /// <summary>
    /// Using the given GUID URI, load the combo with filespaces to upload to from Connect, and
    /// select the one with a matching GUID, if any.
    /// </summary>
    /// <param name="sSelectedFilespaceID">   
    /// Filespace GUID to initially select, if any
    /// </param>
    /// <returns> TRUE=Success, FALSE=Failure</returns>
    protected virtual CResult _LoadFilespaceCombo(string sSelectedFilespaceID)
    {
        try
        {
            List<FileSpace> oFilespaces = null;
            var oResult = CTccConnection.Get().GetFilespaces(out oFilespaces);
            if (oResult.Failed())
            {
                return oResult;
            }

            filespaceCombo.Items.Clear();
            // The combo shows each FileSpace by its FileName property.
            filespaceCombo.DisplayMember = "FileName";

            foreach (var oFileSpace in oFilespaces)
            {
                filespaceCombo.Items.Add(oFileSpace);
                // IDs are compared ignoring case; with several matches the last one stays
                // selected, and with none nothing is selected, so OK then asks for a filespace.
                if (0 == string.Compare(oFileSpace.fileSpaceId, sSelectedFilespaceID, true))
                {
                    filespaceCombo.SelectedItem = oFileSpace;
                }
            }

            return CResult.Success;
        }
        catch (Exception other)
        {
            // Exceptions from the connection become a failed CResult, so OnLoad handles them like
            // any other failure.
            return CResult.FromException(other);
        }
    }

    /// <summary>
    /// OK button clicked.  Attempt to publish.
    /// </summary>
    /// <param name="sender"> </param>
    /// <param name="e">      ignored </param>
    protected virtual void _OnButtonOK(object sender, EventArgs e)
    {
        // m_oOK carries DialogResult.OK, so each rejection below sets DialogResult to None to keep
        // the dialog open.
        var oFileSpace = filespaceCombo.SelectedItem as FileSpace;
        if (oFileSpace == null)
        {
            filespaceCombo.Focus();
            VceMessageBox.ShowWarning(AssemblyContext.GetResourceString("TTK_TccPublish_SelectFilespace", true));
            DialogResult = DialogResult.None;
            return;
        }

        var sDestinationFolder = m_oProjectFolder.Text;
        if (String.IsNullOrEmpty(sDestinationFolder))
        {
            VceMessageBox.ShowWarning(AssemblyContext.GetResourceString("TTK_TccPublish_SpecifyDestinationFolder", true));
            m_oProjectFolder.Focus();
            DialogResult = DialogResult.None;
            return;
        }

        CResult oResult;

        // Rejects characters that Path.GetInvalidPathChars reports, and shows which characters are
        // not allowed.
        if (sDestinationFolder.IndexOfAny(Path.GetInvalidPathChars()) != -1)
        {
            VceMessageBox.ShowWarning(String.Format(AssemblyContext.GetResourceString("TTK_TccPublish_InvalidPath", true), CPath.GetInvalidCharactersDisplayText()));
            m_oProjectFolder.Focus();
            DialogResult = DialogResult.None;
            return;
        }

        var vceProject = TheOffice.CurrentProject;
        if (vceProject == null)
        {
            return;
        }

        // The stored settings object is changed in place, so fields assigned before a failed
        // offset check keep their new values.
        var oPublishSettings = CPublishSettings.Get(vceProject.VceCoreProject);
        oPublishSettings.DestinationFolder = sDestinationFolder;
        oPublishSettings.PublishProjectFile = m_oPublishProjectFile.Checked;
        oPublishSettings.FilespaceID = oFileSpace.fileSpaceId;

        oPublishSettings.PublishLayers = m_oPublishLayers.Checked;
        oPublishSettings.PublishGeoreferencedImages = m_oPublishCurrentSelection.Checked;
        oPublishSettings.LayersToPublish = (m_bPublishAllLayers ? CPublishSettings.ALL_LAYERS : String.Join(
                                                CPublishSettings.ALL_LAYERS,
                                                m_ulLayersToPublish));
        oPublishSettings.LabelPoints = m_oLabelPoints.Checked;

        oPublishSettings.PublishSnapshotsFolder = m_oPublishSnapshotsFolder.Checked;
        oPublishSettings.PublishSnapshots3dFolder = m_oPublishSnapshots3DFolder.Checked;
        oPublishSettings.PublishGePanoramaFolder = m_oPublishGeoPanoramaFolder.Checked;
        // Each category's m_bUpload flags become a "|"-separated list of relative paths, the same
        // form that _UpdateDisplay reads on the next load.
        oPublishSettings.SnapshotFilesToPublish = _AddFilesToUpload(kUploadSnapshots);
        oPublishSettings.Snapshot3DFilesToPublish = _AddFilesToUpload(kUploadSnapshots3D);
        oPublishSettings.PanoramaFilesToPublish = _AddFilesToUpload(kUploadGePanoramas);

        double dbMetricOffset;

        // Offsets were shown with three decimals on load and are parsed back here; the first
        // invalid box gets focus and its text selected.
        oResult = _GetOffsetValue(m_oEasting, out dbMetricOffset);
        if (oResult.Failed())
        {
            m_oEasting.Focus();
            m_oEasting.SelectAll();
            VceMessageBox.ShowError(this, oResult.m_sError);
            DialogResult = DialogResult.None;
            return;
        }

        oPublishSettings.EastingOffset = dbMetricOffset;

        oResult = _GetOffsetValue(m_oNorthing, out dbMetricOffset);
        if (oResult.Failed())
        {
            m_oNorthing.Focus();
            m_oNorthing.SelectAll();
            VceMessageBox.ShowError(this, oResult.m_sError);
            DialogResult = DialogResult.None;
            return;
        }
        oPublishSettings.NorthingOffset = dbMetricOffset;

        // The project is saved only when its file is published; publishing stops if the save does
        // not leave it clean.
        if (oPublishSettings.PublishProjectFile && !_SaveCurrentCyrarexProjectToDisk())
        {
            return;
        }

        for (var i = 0; i < kUploadFileCategories; ++i)
        {
            // Each upload collection gets the destination folder placed in front of its target
            // paths before the publish starts.
            m_aoUploads[i].PrependTccDestinationFolder(oPublishSettings.DestinationFolder);
        }

        // The progress dialog runs Publish with its progress callback on an MTA apartment, owned
        // by the main window.
        var oProgress = new CDlgProgressWf(progress => CTccPublishUtils.Publish(loggerFactory, progress, oPublishSettings, m_aoUploads));
        oProgress.m_nComApartmentState = ApartmentState.MTA;
        oProgress.Text = AssemblyContext.GetResourceString("TTK_TccPublish_Caption", true);

        oResult = oProgress.Run(TheOffice.MainWindow.Form);

        // On success the dialog closes with OK.
        if (!oResult.Failed())
        {
            DialogResult = DialogResult.OK;
            return;
        }

        // A user cancel shows no error; either way DialogResult None keeps this dialog open so the
        // user can try again.
        if (oResult.m_nError != CProgress.kCancelledError)
        {
            VceMessageBox.ShowError(this, oResult.m_sError);
        }

        DialogResult = DialogResult.None;
    }

    /// <summary>
    /// Parses the text of the given control into a metric offset value.
    /// Check the returned result to see if it succeeded.
    /// </summary>
    /// <param name="oTextBox">control holding the offset text</param>
    /// <param name="dbMetricOffset">parsed offset value</param>
    /// <returns></returns>
    private CResult _GetOffsetValue(Control oTextBox, out double dbMetricOffset)
    {
        // NaN is what the caller gets on any failure.
        dbMetricOffset = double.NaN;

        string sErr;
        try
        {
            // Parsing uses the current culture; text such as "abc" throws FormatException, and a
            // value outside the double range is rejected either as an overflow or as infinity by
            // the check below.
            dbMetricOffset = double.Parse(oTextBox.Text);
            if (!double.IsNaN(dbMetricOffset) && !double.IsInfinity(dbMetricOffset))
            {
                return CResult.Success;
            }

            sErr = AssemblyContext.GetResourceString("TTK_TccPublish_InvalidOffset", true);
        }
        catch (OverflowException)
        {
            sErr = AssemblyContext.GetResourceString("TTK_TccPublish_InvalidOffset", true);
        }
        catch (FormatException)
        {
            sErr = AssemblyContext.GetResourceString("TTK_TccPublish_InvalidOffset", true);
        }

        return new CResult(sErr);
    }

    /// <summary>
    /// Save the currently active project to disk if it has been modified or it is new.
    /// </summary>
    /// <returns>
    /// bool--TRUE=Success, FALSE=Failure
    /// </returns>
    protected virtual bool _SaveCurrentCyrarexProjectToDisk()
    {
        try
        {
            // Saves only a project that is modified or has never been saved.
            if (TheOffice.CurrentProject.VceCoreProject.Dirty || TheOffice.CurrentProject.IsNew)
            {
                if (TheOffice.CurrentProject.Save())
                {
                    // A successful save restarts the save-reminder timer.
                    ProjectSaveReminderScheduler.Instance.RestartTimer();
                }
            }

            // Success is judged by the project's state after the attempt, so a project that needed
            // no save returns true. Any exception returns false.
            return !(TheOffice.CurrentProject.VceCoreProject.Dirty || TheOffice.CurrentProject.IsNew);
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Browse to Connect job site.
    /// </summary>
    /// <param name="sender"> </param>
    /// <param name="e">      ignored </param>
    protected virtual void _OnButtonSelectFolder(object sender, EventArgs e)
    {
        var filespace = filespaceCombo.SelectedItem as FileSpace;
        if (filespace == null)
        {
            filespaceCombo.Focus();
            VceMessageBox.ShowWarning(AssemblyContext.GetResourceString("TTK_TccPublish_SelectFilespace", true));
            DialogResult = DialogResult.None;
            return;
        }

        // The folder browser starts from the typed folder and the current profile.
        var dlgSelectTccFolder = new CDlgSelectTccFolder(filespace.fileSpaceId, filespace.FileName, m_oProjectFolder.Text, m_oSignedIn);
        if (dlgSelectTccFolder.ShowDialog(this) != DialogResult.OK)
        {
            // The browser can change the signed-in profile even when it is cancelled, so the
            // caption is updated on both paths.
            UpdateCaption(dlgSelectTccFolder.ProfileGuid);
            return;
        }

        UpdateCaption(dlgSelectTccFolder.ProfileGuid);
        m_oProjectFolder.Text = dlgSelectTccFolder.m_sSelectedFolder;
    }

    protected virtual void _OnCheckPublishCurrentSelectionChanged(object sender, EventArgs e)
    {
    }

    private void _SelectLayers(object sender, EventArgs e)
    {
        // Fetches the project's layer serial numbers and names for the picker.
        CTccPublishUtils.GetCyrarexLayers(out var ulLayers, out var sLayers);

        // The picker starts from the current explicit list and the all-layers flag.
        var oLayerList = new DlgSelectLayers(ulLayers, sLayers, m_ulLayersToPublish, m_bPublishAllLayers);

        if (oLayerList.ShowDialog(this) != DialogResult.OK)
        {
            return;
        }

        // After OK the explicit list replaces the all-layers choice.
        m_bPublishAllLayers = false;
        m_ulLayersToPublish  = oLayerList.m_ulSelectedLayers;

        // Unchecking Publish layers raises its CheckedChanged event, which refreshes the layer
        // label.
        if (m_ulLayersToPublish.Count == 0)
        {
            // Don't allow the caller to wind up with an empty set
            m_oPublishLayers.Checked = false;
            return;
        }

        _UpdatePublishLayers(m_oPublishLayers.Checked);
    }

    private void _SelectFiles(int nCategory)
    {
        // The picker edits the m_bUpload flags of the category's collection, and the count below
        // reads those flags after it closes.
        var oSelect = new DlgSelectFiles(m_aoUploads[nCategory], m_abAllPhotos[nCategory]);
        if (oSelect.ShowDialog(this) != DialogResult.OK)
        {
            return;
        }

        // Cleared so the label counts the flagged files rather than the whole category.
        m_abAllPhotos[nCategory] = false;

        uint uFilesToUpload = 0;
        foreach (var oFile in m_aoUploads[nCategory].m_oFiles)
        {
            if (oFile.m_bUpload)
            {
                ++uFilesToUpload;
            }
        }

        // With nothing flagged the category check box is cleared, and its CheckedChanged handler
        // then updates the label and disables the controls.
        if (uFilesToUpload == 0)
        {
            checkBoxes[nCategory].Checked = false;
            return;
        }

        _PublishCurrentSelectionChanged(
            checkBoxes[nCategory].Checked, nCategory);
    }

    /// <summary>
    /// Set the serial numbers of the layers to publish.
    /// </summary>
    /// <param name="sLayerNames">List of layer names separated by the "|" character.</param>
    /// <returns></returns>
    private bool _SelectLayers(string sLayerNames)
    {
        // Converts the stored names into serial numbers, written directly into
        // m_ulLayersToPublish; it always returns true.
        CTccPublishUtils.GetLayerSerialNumbers(sLayerNames, out m_ulLayersToPublish);
        return true;
    }

    /// <summary>
    /// Display the number of layers to be published.
    /// </summary>
    /// <param name="publish">whether layers are to be published</param>
    private void _UpdatePublishLayers(bool publish)
    {
        var nAllLayers = CTccPublishUtils.GetNumberOfLayers();
        // For example, with 5 layers and 2 chosen, the format receives 2 and 5; with layers
        // unchecked it receives 0 and 5.
        var nSelectedLayers = m_bPublishAllLayers ? nAllLayers : m_ulLayersToPublish.Count;

        if (!publish)
        {
            nSelectedLayers = 0;
            m_oPublishLayersLabelB.Enabled = false;
            m_oSelectLayers.Enabled = false;
        }
        else
        {
            m_oPublishLayersLabelB.Enabled = true;
            m_oSelectLayers.Enabled = true;
        }

        m_oPublishLayersLabelB.Text = String.Format(
            AssemblyContext.GetResourceString(
                "TTK_TccPublish_Format1", true),
            nSelectedLayers,
            nAllLayers);
    }

    /// <summary>
    /// Return the names of the files to be uploaded in a category, relative to the
    /// category's base folder, separated by the "|" character.
    /// </summary>
    /// <param name="category"></param>
    /// <returns></returns>
    private string _AddFilesToUpload(int category)
    {
        // Lists only files whose m_bUpload flag is set and ignores the all-files flag; two flagged
        // files with relative paths a.jpg and b.jpg give "a.jpg|b.jpg", and no flagged file gives
        // an empty string.
        string ret = "";
        foreach (var oFile in m_aoUploads[category].m_oFiles)
        {
            if (!oFile.m_bUpload)
            {
                continue;
            }

            var sRelativePath = CPath.MakeRelativePath(m_aoUploads[category].m_sBaseFolder, oFile.m_sFilename);

            if (ret.Length > 0 )
            {
                ret += "|";
            }

            ret += sRelativePath;
        }

        return ret;
    }

    /// <summary>
    /// Enable or disable the file selection controls of a category and display
    /// the number of files to be published in it.
    /// </summary>
    /// <param name="check">whether the category is to be published</param>
    /// <param name="category">file category</param>
    private void _PublishCurrentSelectionChanged(bool check, int category)
    {
        var nFilesInCategory = m_aoUploads[category].m_oFiles.Count;
        var nFilesToUpload = 0;
        foreach (var oFile in m_aoUploads[category].m_oFiles)
        {
            if (oFile.m_bUpload)
            {
                ++nFilesToUpload;
            }
        }

        // With the all-files flag set the label shows the whole category, for example 7 of 7,
        // whatever the flags say.
        var nFilesToBeDisplayed = m_abAllPhotos[category] ? nFilesInCategory : nFilesToUpload;

        // An unchecked category shows 0 files and cannot be edited until it is checked again.
        if (!check)
        {
            nFilesToBeDisplayed = 0;

            // Disable the "select" button and the file selection label.
            labels[category].Enabled = false;
            buttons[category].Enabled = false;
        }
        else
        {
            // Enable the "select" button and the file selection label.
            labels[category].Enabled = true;
            buttons[category].Enabled = true;
        }
        labels[category].Text = String.Format(AssemblyContext.GetResourceString("TTK_TccPublish_Format2", true), nFilesToBeDisplayed,
            nFilesInCategory);
    }

    /// <summary>
    /// Mark the files of a category named in the list (relative to the category's base folder,
    /// separated by the "|" character, or all of them) for upload and display their number.
    /// </summary>
    /// <param name="category">file category</param>
    /// <param name="sFilesToPublish">the files to publish</param>
    private void _UpdateDisplay(int category, string sFilesToPublish)
    {
        // When every file is selected, the flags are left as Initialize set them.
        if (!m_abAllPhotos[category])
        {
            // Names are matched ignoring case, a null list is treated as empty, and repeated names
            // collapse into one.
            var oNames = new HashSet<string>((sFilesToPublish ?? "").Split('|'), StringComparer.OrdinalIgnoreCase);
            foreach (var oFile in m_aoUploads[category].m_oFiles)
            {
                // Every flag is overwritten, so a file missing from the list is left out of the
                // upload.
                oFile.m_bUpload = oNames.Contains(CPath.MakeRelativePath(m_aoUploads[category].m_sBaseFolder, oFile.m_sFilename));
            }
        }

        _PublishCurrentSelectionChanged(checkBoxes[category].Checked, category);
    }

    /// <summary>
    ///  Handlers for the "*_CheckedChanged" events
    /// </summary>
    private void _OnPublishLayersCheckChanged(object sender, EventArgs e)
    {
        // Any change of the Publish layers box refreshes the layer count and the enabled state of
        // its controls.
        _UpdatePublishLayers(m_oPublishLayers.Checked);
    }

    /// <summary>
    /// Each select button opens the file picker for its own category.
    /// </summary>
    private void _OnButtonSelectSnapshotImages(object sender, EventArgs e)
    {
        _SelectFiles(kUploadSnapshots);
    }

    private void _OnButtonSelectSnapshotImages3D(object sender, EventArgs e)
    {
        _SelectFiles(kUploadSnapshots3D);
    }

    private void _OnButtonSelectGeoPanoramaImages(object sender, EventArgs e)
    {
        _SelectFiles(kUploadGePanoramas);
    }

    /// <summary>
    /// Each category check box refreshes its own category's count and controls when it changes.
    /// </summary>
    private void _OnCheckPublishSnapshotsFolderChanged(object sender, EventArgs e)
    {
        _PublishCurrentSelectionChanged(
            m_oPublishSnapshotsFolder.Checked,
            kUploadSnapshots);
    }

    private void _OnCheckPublishSnapshots3DFolderChanged(object sender, EventArgs e)
    {
        _PublishCurrentSelectionChanged(
            m_oPublishSnapshots3DFolder.Checked,
            kUploadSnapshots3D);
    }

    private void _OnCheckPublishGeoPanoramaFolderChanged(object sender, EventArgs e)
    {
        _PublishCurrentSelectionChanged(
            m_oPublishGeoPanoramaFolder.Checked,
            kUploadGePanoramas);
    }

    /// <summary>
    ///  Controls 
    /// </summary>
    private void _InitializeComponent()
    {
        var resources = new ComponentResourceManager(typeof(CDlgPublishToTcc));
        m_oCancel = new Button();
        m_oOK = new Button();
        m_oPublishProjectFile = new CheckBox();
        m_oPublishCurrentSelection = new CheckBox();
        filespaceCombo = new ComboBox();
        filespaceLabel = new Label();
        m_oBrowse = new Button();
        m_oFolderLabel = new Label();
        m_oProjectFolder = new TextBox();
        m_oPublishLayers = new CheckBox();
        m_oPublishSnapshotsFolder = new CheckBox();
        m_oPublishSnapshots3DFolder = new CheckBox();
        m_oHelpProvider = new IndependentZHelpProvider();
        m_oFileSpaceLabel = new Label();
        m_oPublishLayersLabelA = new Label();
        m_oLabelPointsLabel = new Label();
        m_oEasting = new TextBox();
        m_oNorthing = new TextBox();
        m_oLabelPoints = new CheckBox();
        m_oPublishGeoPanoramaFolder = new CheckBox();
        m_oFileUploadTypeButtonBegin = new Button();
        m_oFileUploadTypeLabelsBegin = new Label();
        m_oFileUploadTypeButtonMiddle = new Button();
        m_oFileUploadTypeLabelsMiddle = new Label();
        m_oFileUploadTypeButtonEnd = new Button();
        m_oFileUploadTypeLabelsEnd = new Label();
        m_oPublishLayersLabelB = new Label();
        m_oSelectLayers = new Button();
        SuspendLayout();
        // 
        // m_oCancel
        // 
        resources.ApplyResources(m_oCancel, "m_oCancel");
        m_oCancel.CausesValidation = false;
        m_oCancel.DialogResult = DialogResult.Cancel;
        m_oCancel.Name = "m_oCancel";
        m_oCancel.UseVisualStyleBackColor = true;
        resources.ApplyResources(m_oOK, "m_oOK");
        m_oOK.DialogResult = DialogResult.OK;
        m_oOK.Name = "m_oOK";
        m_oOK.UseVisualStyleBackColor = true;
        m_oOK.Click += _OnButtonOK;
        resources.ApplyResources(m_oPublishProjectFile, "m_oPublishProjectFile");
        m_oPublishProjectFile.Checked = true;
        m_oPublishProjectFile.CheckState = CheckState.Checked;
        m_oPublishProjectFile.Name = "m_oPublishProjectFile";
        m_oPublishProjectFile.UseVisualStyleBackColor = true;
        resources.ApplyResources(m_oPublishCurrentSelection, "m_oPublishCurrentSelection");
        m_oPublishCurrentSelection.Checked = true;
        m_oPublishCurrentSelection.CheckState = CheckState.Checked;
        m_oPublishCurrentSelection.Name = "m_oPublishCurrentSelection";
        m_oPublishCurrentSelection.UseVisualStyleBackColor = true;
        filespaceCombo.DropDownHeight = 106;
        filespaceCombo.DropDownStyle = ComboBoxStyle.DropDownList;
        filespaceCombo.DropDownWidth = 106;
        filespaceCombo.FormattingEnabled = true;
        resources.ApplyResources(filespaceCombo, "filespaceCombo");
        filespaceCombo.Name = "filespaceCombo";
        resources.ApplyResources(filespaceLabel, "filespaceLabel");
        filespaceLabel.Name = "filespaceLabel";
        resources.ApplyResources(m_oBrowse, "m_oBrowse");
        m_oBrowse.Name = "m_oBrowse";
        m_oBrowse.UseVisualStyleBackColor = true;
        m_oBrowse.Click += _OnButtonSelectFolder;
        resources.ApplyResources(m_oFolderLabel, "m_oFolderLabel");
        m_oFolderLabel.Name = "m_oFolderLabel";
        resources.ApplyResources(m_oProjectFolder, "m_oProjectFolder");
        m_oProjectFolder.Name = "m_oProjectFolder";
        resources.ApplyResources(m_oPublishLayers, "m_oPublishLayers");
        m_oPublishLayers.Checked = true;
        m_oPublishLayers.CheckState = CheckState.Checked;
        m_oPublishLayers.Name = "m_oPublishLayers";
        m_oPublishLayers.UseVisualStyleBackColor = true;
        m_oPublishLayers.CheckedChanged += _OnPublishLayersCheckChanged;
        resources.ApplyResources(m_oPublishSnapshotsFolder, "m_oPublishSnapshotsFolder");
        m_oPublishSnapshotsFolder.Checked = true;
        m_oPublishSnapshotsFolder.CheckState = CheckState.Checked;
        m_oPublishSnapshotsFolder.Name = "m_oPublishSnapshotsFolder";
        m_oPublishSnapshotsFolder.UseVisualStyleBackColor = true;
        m_oPublishSnapshotsFolder.CheckedChanged += _OnCheckPublishSnapshotsFolderChanged;
        resources.ApplyResources(m_oPublishSnapshots3DFolder, "m_oPublishSnapshots3DFolder");
        m_oPublishSnapshots3DFolder.Checked = true;
        m_oPublishSnapshots3DFolder.CheckState = CheckState.Checked;
        m_oPublishSnapshots3DFolder.Name = "m_oPublishSnapshots3DFolder";
        m_oPublishSnapshots3DFolder.UseVisualStyleBackColor = true;
        m_oPublishSnapshots3DFolder.CheckedChanged += _OnCheckPublishSnapshots3DFolderChanged;
        resources.ApplyResources(m_oFileSpaceLabel, "m_oFileSpaceLabel");
        m_oFileSpaceLabel.Name = "m_oFileSpaceLabel";
        m_oHelpProvider.SetShowHelp(m_oFileSpaceLabel, (bool)resources.GetObject("m_oFileSpaceLabel.ShowHelp"));
        resources.ApplyResources(m_oPublishLayersLabelA, "m_oPublishLayersLabelA");
        m_oPublishLayersLabelA.Name = "m_oPublishLayersLabelA";
        m_oHelpProvider.SetShowHelp(m_oPublishLayersLabelA, (bool)resources.GetObject("m_oPublishLayersLabelA.ShowHelp"));
        resources.ApplyResources(m_oLabelPointsLabel, "m_oLabelPointsLabel");
        m_oLabelPointsLabel.Name = "m_oLabelPointsLabel";
        m_oHelpProvider.SetShowHelp(m_oLabelPointsLabel, (bool)resources.GetObject("m_oLabelPointsLabel.ShowHelp"));
        resources.ApplyResources(m_oEasting, "m_oEasting");
        m_oEasting.Name = "m_oEasting";
        m_oHelpProvider.SetShowHelp(m_oEasting, (bool)resources.GetObject("m_oEasting.ShowHelp"));
        resources.ApplyResources(m_oNorthing, "m_oNorthing");
        m_oNorthing.Name = "m_oNorthing";
        m_oHelpProvider.SetShowHelp(m_oNorthing, (bool)resources.GetObject("m_oNorthing.ShowHelp"));
        resources.ApplyResources(m_oLabelPoints, "m_oLabelPoints");
        m_oLabelPoints.Checked = true;
        m_oLabelPoints.CheckState = CheckState.Checked;
        m_oLabelPoints.Name = "m_oLabelPoints";
        m_oHelpProvider.SetShowHelp(m_oLabelPoints, (bool)resources.GetObject("m_oLabelPoints.ShowHelp"));
        m_oLabelPoints.UseVisualStyleBackColor = true;
        resources.ApplyResources(m_oPublishGeoPanoramaFolder, "m_oPublishGeoPanoramaFolder");
        m_oPublishGeoPanoramaFolder.Checked = true;
        m_oPublishGeoPanoramaFolder.CheckState = CheckState.Checked;
        m_oPublishGeoPanoramaFolder.Name = "m_oPublishGeoPanoramaFolder";
        m_oHelpProvider.SetShowHelp(m_oPublishGeoPanoramaFolder, (bool)resources.GetObject("m_oPublishGeoPanoramaFolder.ShowHelp"));
        m_oPublishGeoPanoramaFolder.UseVisualStyleBackColor = true;
        m_oPublishGeoPanoramaFolder.CheckedChanged += _OnCheckPublishGeoPanoramaFolderChanged;
        resources.ApplyResources(m_oFileUploadTypeButtonBegin, "m_oFileUploadTypeButtonBegin");
        m_oFileUploadTypeButtonBegin.Name = "m_oFileUploadTypeButtonBegin";
        m_oHelpProvider.SetShowHelp(m_oFileUploadTypeButtonBegin, (bool)resources.GetObject("m_oFileUploadTypeButtonBegin.ShowHelp"));
        m_oFileUploadTypeButtonBegin.UseVisualStyleBackColor = true;
        m_oFileUploadTypeButtonBegin.Click += _OnButtonSelectSnapshotImages;
        resources.ApplyResources(m_oFileUploadTypeLabelsBegin, "m_oFileUploadTypeLabelsBegin");
        m_oFileUploadTypeLabelsBegin.Name = "m_oFileUploadTypeLabelsBegin";
        m_oHelpProvider.SetShowHelp(m_oFileUploadTypeLabelsBegin, (bool)resources.GetObject("m_oFileUploadTypeLabelsBegin.ShowHelp"));
        resources.ApplyResources(m_oFileUploadTypeButtonMiddle, "m_oFileUploadTypeButtonMiddle");
        m_oFileUploadTypeButtonMiddle.Name = "m_oFileUploadTypeButtonMiddle";
        m_oHelpProvider.SetShowHelp(m_oFileUploadTypeButtonMiddle, (bool)resources.GetObject("m_oFileUploadTypeButtonMiddle.ShowHelp"));
        m_oFileUploadTypeButtonMiddle.UseVisualStyleBackColor = true;
        m_oFileUploadTypeButtonMiddle.Click += _OnButtonSelectSnapshotImages3D;
        resources.ApplyResources(m_oFileUploadTypeLabelsMiddle, "m_oFileUploadTypeLabelsMiddle");
        m_oFileUploadTypeLabelsMiddle.Name = "m_oFileUploadTypeLabelsMiddle";
        m_oHelpProvider.SetShowHelp(m_oFileUploadTypeLabelsMiddle, (bool)resources.GetObject("m_oFileUploadTypeLabelsMiddle.ShowHelp"));
        resources.ApplyResources(m_oFileUploadTypeButtonEnd, "m_oFileUploadTypeButtonEnd");
        m_oFileUploadTypeButtonEnd.Name = "m_oFileUploadTypeButtonEnd";
        m_oHelpProvider.SetShowHelp(m_oFileUploadTypeButtonEnd, (bool)resources.GetObject("m_oFileUploadTypeButtonEnd.ShowHelp"));
        m_oFileUploadTypeButtonEnd.UseVisualStyleBackColor = true;
        m_oFileUploadTypeButtonEnd.Click += _OnButtonSelectGeoPanoramaImages;
        resources.ApplyResources(m_oFileUploadTypeLabelsEnd, "m_oFileUploadTypeLabelsEnd");
        m_oFileUploadTypeLabelsEnd.Name = "m_oFileUploadTypeLabelsEnd";
        m_oHelpProvider.SetShowHelp(m_oFileUploadTypeLabelsEnd, (bool)resources.GetObject("m_oFileUploadTypeLabelsEnd.ShowHelp"));
        resources.ApplyResources(m_oPublishLayersLabelB, "m_oPublishLayersLabelB");
        m_oPublishLayersLabelB.Name = "m_oPublishLayersLabelB";
        resources.ApplyResources(m_oSelectLayers, "m_oSelectLayers");
        m_oSelectLayers.Name = "m_oSelectLayers";
        m_oSelectLayers.UseVisualStyleBackColor = true;
        m_oSelectLayers.Click += _SelectLayers;
        // 
        // FormPublishToBrimetoConnect
        // 
        AcceptButton = m_oOK;
        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = m_oCancel;
        Controls.Add(m_oFileUploadTypeButtonEnd);
        Controls.Add(m_oFileUploadTypeLabelsEnd);
        Controls.Add(m_oFileUploadTypeButtonMiddle);
        Controls.Add(m_oFileUploadTypeLabelsMiddle);
        Controls.Add(m_oFileUploadTypeButtonBegin);
        Controls.Add(m_oFileUploadTypeLabelsBegin);
        Controls.Add(m_oSelectLayers);
        Controls.Add(m_oPublishLayersLabelB);
        Controls.Add(m_oPublishGeoPanoramaFolder);
        Controls.Add(m_oLabelPoints);
        Controls.Add(m_oNorthing);
        Controls.Add(m_oEasting);
        Controls.Add(m_oLabelPointsLabel);
        Controls.Add(m_oPublishLayersLabelA);
        Controls.Add(m_oFileSpaceLabel);
        Controls.Add(m_oPublishSnapshots3DFolder);
        Controls.Add(m_oPublishSnapshotsFolder);
        Controls.Add(m_oPublishLayers);
        Controls.Add(m_oProjectFolder);
        Controls.Add(m_oFolderLabel);
        Controls.Add(m_oBrowse);
        Controls.Add(filespaceLabel);
        Controls.Add(filespaceCombo);
        Controls.Add(m_oPublishCurrentSelection);
        Controls.Add(m_oPublishProjectFile);
        Controls.Add(m_oOK);
        Controls.Add(m_oCancel);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        m_oHelpProvider.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
        m_oHelpProvider.SetHelpNavigator(this, (HelpNavigator)resources.GetObject("$this.HelpNavigator"));
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "FormPublishToBrimetoConnect";
        m_oHelpProvider.SetShowHelp(this, (bool)resources.GetObject("$this.ShowHelp"));
        ShowInTaskbar = false;
        ResumeLayout(false);
        PerformLayout();
    }

    protected override void Dispose(bool disposing)
    {
        // The component container is disposed only on an explicit dispose, not during
        // finalization.
        if (disposing && (m_oComponents != null))
        {
            m_oComponents.Dispose();
        }

        base.Dispose(disposing);
    }

    private IContainer m_oComponents;
    /// <summary>
    /// m_oOK is the AcceptButton, so Enter also runs _OnButtonOK.
    /// </summary>
    private Button m_oOK;
    private Button m_oCancel;
    private CheckBox m_oPublishProjectFile;
    private CheckBox m_oPublishCurrentSelection;
    /// <summary>
    /// filespaceCombo holds FileSpace objects in DropDownList style, so only listed filespaces can
    /// be chosen.
    /// </summary>
    private ComboBox filespaceCombo;
    private Label filespaceLabel;
    private Button m_oBrowse;
    private Label m_oFolderLabel;
    /// <summary>
    /// m_oProjectFolder holds the Connect destination folder, typed in or filled by the folder
    /// browser.
    /// </summary>
    private TextBox m_oProjectFolder;
    private CheckBox m_oPublishLayers;
    private CheckBox m_oPublishSnapshotsFolder;
    private CheckBox m_oPublishSnapshots3DFolder;
    private CheckBox m_oPublishGeoPanoramaFolder;
    private IndependentZHelpProvider m_oHelpProvider;
    private Label m_oFileSpaceLabel;
    private Label m_oPublishLayersLabelA;
    private Label m_oLabelPointsLabel;
    /// <summary>
    /// m_oEasting and m_oNorthing hold the metric offsets as text until _GetOffsetValue parses them
    /// on OK.
    /// </summary>
    private TextBox m_oEasting;
    private TextBox m_oNorthing;
    private CheckBox m_oLabelPoints;
    private Button m_oFileUploadTypeButtonBegin;
    private Label m_oFileUploadTypeLabelsBegin;
    private Button m_oSelectLayers;
    private Label m_oFileUploadTypeLabelsMiddle;
    private Label m_oPublishLayersLabelB;
    private Button m_oFileUploadTypeButtonMiddle;
    private Button m_oFileUploadTypeButtonEnd;
    private Label m_oFileUploadTypeLabelsEnd;
}
/**
 * \endif
 */
