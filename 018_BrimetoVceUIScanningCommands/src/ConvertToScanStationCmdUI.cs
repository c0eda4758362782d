/*
 * Provides a command dialog that turns selected total stations which hold scans into photo
 * stations in a keyed-in raw data block. Whenever the selection changes, LoadTotalStation rebuilds
 * m_SelectedTotalStations. Input checks write their messages into errorProvider, and HasErrors
 * reads them back. A conversion runs inside one atomic transaction with these steps: pick a new
 * point ID for each station under the chosen rename rule, create the photo station, move or copy
 * its scans, reprocess the block's raw data and delete related points no longer referenced. It
 * then recomputes the project and lists old-to-new names in tipsInfo. The selection must be loaded
 * before a conversion, because conversion iterates the list it produces.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using Brimeto.Sdk.Interfaces.Analytics;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Data.SDE;
using Brimeto.Vce.Features.FeatureCoding;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.ProjectExplorer2;
using static Brimeto.Vce.UI.UIManager.BrimetoOffice;
using Project = Brimeto.Vce.Core.Components.Project;
using Point = Brimeto.Vce.Coordinates.Point;
using ImportInformation = Brimeto.Vce.Data.Interfaces.ImportInformation;
#endregion

namespace Brimeto.Vce.UI.ScanningCommands
{
    /// <summary>
    /// Command dialog that converts total stations holding scans into scan stations.
    /// </summary>
    public class ConvertToScanStationCmdUI : BaseCommands.CommandUI
    {
        #region Member Variables
        /// <summary>
        /// Handed to each Importer created while copying scans; the constructor rejects null.
        /// </summary>
        readonly IAnalyticsReporter _analyticsReporter;

        /// <summary>
        /// Captured once in the constructor from the current office project, so the dialog keeps
        /// working on that project even if another becomes current.
        /// </summary>
        private Project m_Project;
        /// <summary>
        /// Rebuilt on every LoadTotalStation call. It holds only selected total stations with at
        /// least one scan, in their default sort order, and conversion walks it in that order.
        /// </summary>
        private List<RDTotalStation> m_SelectedTotalStations;
        /// <summary>
        /// Reassigned at the start of each conversion; new photo stations are created in this block
        /// and its raw data is reprocessed afterwards.
        /// </summary>
        private KeyedInBlock m_KeyedInBlock;

        /// <summary>
        /// Offset added to the typed number in replace-text mode. It is reset to 0 per conversion
        /// and advanced once per accepted name, so successive stations get consecutive numbers.
        /// </summary>
        private int numberPart;

        /// <summary>
        /// Recreated empty per conversion; each entry is replayed through MoveInTarget after the
        /// raw data has been reprocessed.
        /// </summary>
        private Dictionary<string, Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation> m_MovedInPoints;
        /// <summary>
        /// Maps each new point name to the name it replaced; its key order drives the lines of the
        /// result text.
        /// </summary>
        private Dictionary<string, string> m_MovedInPointsInfo;
        /// <summary>
        /// Passed into CloneRawData and replaced by its return value, which ReplaceOldRawData then
        /// consumes.
        /// </summary>
        private Dictionary<uint, uint> m_ClonedRawData;

        #endregion

        private System.ComponentModel.IContainer Components;
        #region Constructors and Destructors

        /// <summary>
        ///  Initializes a new instance of the <see cref="ConvertToScanStationCmdUI"/> class.
        /// </summary>
        /// <param name="command"> The command. </param>
        /// <param name="analyticsReporter"> The reporter. </param>
        public ConvertToScanStationCmdUI(Vce.UI.Interfaces.ICommand command, IAnalyticsReporter analyticsReporter)
            : base(command)
        {
            if (analyticsReporter == null)
            {
                throw new ArgumentNullException("analyticsReporter");
            }

            _analyticsReporter = analyticsReporter;
            InitializeComponent();

            // The project is bound here, before any event can fire, because every handler and
            // conversion step reads m_Project.
            m_Project = TheOffice.CurrentProject.VceCoreProject;
            SelectionContextMenuHandler selectionContextMenuHandler = new SelectionContextMenuHandler();
            // An empty exclusion string leaves every context menu command available on the
            // selection button.
            selectionContextMenuHandler.ExcludedCommands = "";
            memberSelection.ButtonContextMenu = selectionContextMenuHandler;
            Cancel.Text = StrongTypedStringTable.ConvertToScanStation_CloseBtn_Caption;
            // Ok stays hidden and disabled; buttonHelp is moved to Ok's position on the next line
            // and triggers the conversion instead.
            Ok.Visible = false;
            Ok.Enabled = false;

            buttonHelp.Location = Ok.Location;

            // Project-wide selection edits re-run input validation; Dispose removes this handler
            // again.
            GlobalSelection.SelectionEdited += new ProjectEventHandler(GlobalSelection_SelectionEdited);
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Called after the control has been loaded.  
        /// </summary>
        /// <param name="e">A <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Runs before the radio buttons are checked below, because setting Checked raises
            // CheckedChanged and ValidateErrorInput may read m_SelectedTotalStations, which must
            // not be null by then.
            OnMembersToConvert_Changed();
            totalStationNameTextBox.LostFocus += new EventHandler(totalStationNameTextBox_LostFocus);
            // Replace-text is the default rename mode, and moving (not copying) is the default
            // scan transfer.
            replcePointIdTextRadioButton.Checked = true;
            checkBoxMoveScans.Checked = true;
            memberSelection.Focus();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Cancels collapsing for any group whose resolved settings hide the expansion indicator,
        /// so groups shown without an indicator stay open.
        /// </summary>
        private void listFilter_GroupCollapsing(object sender, CancelableGroupEventArgs e)
        {
            if (!e.Group.SettingsResolved.ShowExpansionIndicator)
            {
                // Cancel the event.
                e.Cancel = true;
            }
        }

        private void totalStationNameTextBox_LostFocus(object sender, EventArgs e)
        {
            ValidateErrorInput();
        }

        private void GlobalSelection_SelectionEdited(object sender, ProjectEventArgs e)
        {
            ValidateErrorInput();
        }

        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            ValidateErrorInput();
        }

        private void tipsInfo_TextChanged(object sender, EventArgs e)
        {
            // Keeps the most recently appended result line in view.
            tipsInfo.ScrollToCaret();
        }

        private void memberSelection_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            OnMembersToConvert_Changed();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // Converts and leaves the dialog open; unlike Ok_Click it never closes the command.
            ConvertSelectedStations();
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            // Taking focus off the name text box raises its LostFocus validation, so a pending
            // input error is recorded before ConvertSelectedStations checks HasErrors.
            Ok.Focus();
            ConvertSelectedStations();
            if (!HasErrors())
                CloseCommand();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            CloseCommand();
        }

        /// <summary>
        /// Returns null only when no project is bound. Otherwise it returns the first keyed-in
        /// block whose usage type is Simple, or creates a plain block when none qualifies. For
        /// example, a project whose only keyed-in blocks are not Simple gets a new plain block.
        /// </summary>
        private KeyedInBlock GetOrAddKeyedInBlock()
        {
            KeyedInBlock keyedInBlock;

            if (m_Project == null)
                return null;

            keyedInBlock = null;

            RawDataContainer c = RawDataContainer.ProvideRawDataContainer(m_Project);
            if (c.RawDataBlocks.OfType<KeyedInBlock>().Count() == 0)
                keyedInBlock = KeyedInBlock.ProvideKeyedInBlock(m_Project, KeyedInBlock.BlockType.PlainBlock);
            else
            {
                var keyBlocks = c.RawDataBlocks.OfType<KeyedInBlock>().Where(p => p.BlockUsageType == KeyedInBlock.BlockUsageTypes.Simple);
                if (keyBlocks.Count() == 0)
                    keyedInBlock = KeyedInBlock.ProvideKeyedInBlock(m_Project, KeyedInBlock.BlockType.PlainBlock);
                else
                    keyedInBlock = keyBlocks.ElementAt(0);
            }
            return keyedInBlock;
        }

        /// <summary>
        /// The count covers only selected total stations that have scans. When it is zero the
        /// selection error stays set, so HasErrors blocks conversion even if members are selected.
        /// </summary>
        private void OnMembersToConvert_Changed()
        {
            int validTotalStations = LoadTotalStation().Count;
            label_ValidTotalStation.Text = string.Format(StrongTypedStringTable.ConvertToScanStation_ValidTotalStationCount_Text, validTotalStations.ToString());
            if (validTotalStations == 0)
            {
                this.errorProvider.SetError(this.memberSelection, StrongTypedStringTable.ConvertToScanStation_NoSelection);
            }
        }

        private void ValidateErrorInput()
        {
            // The text box error is cleared first, so each run reports at most the first rule that
            // fails and stale messages disappear.
            errorProvider.SetError(totalStationNameTextBox, "");

            // The change-number, add and remove modes all need non-empty text.
            if (changePointNumberRadioButton.Checked || radioButtonRemovePrefixOrSuffix.Checked || radioButtonAddPrefixOrSuffix.Checked)
            {
                if (string.IsNullOrEmpty(totalStationNameTextBox.Text))
                {
                    errorProvider.SetError(totalStationNameTextBox, StrongTypedStringTable.ConvertToScanStation_EmptyRenameText);
                    return;
                }
            }

            // The constant must parse as a long, negative values included;
            // GetNewName_ChangePointNumber relies on this when it parses the text without catching
            // FormatException.
            if (changePointNumberRadioButton.Checked)
            {
                long constant = 0;
                if (!long.TryParse(totalStationNameTextBox.Text, out constant))
                    errorProvider.SetError(totalStationNameTextBox, StrongTypedStringTable.ConvertToScanStation_ConstantNumberError);
            }

            // In replace mode blank text is allowed and keeps the old names. A numeric tail of
            // more than 18 digits is rejected because 19 digits can exceed long.MaxValue. Text
            // with no numeric tail is refused for more than one station, since every station would
            // ask for the same name. For example "ST" with two stations fails, while "ST0099"
            // passes.
            if (replcePointIdTextRadioButton.Checked)
            {
                if (string.IsNullOrEmpty(totalStationNameTextBox.Text.Trim()))
                    return;

                string alphabetPart = string.Empty;
                string numericPart = string.Empty;
                GetParts(totalStationNameTextBox.Text, out alphabetPart, out numericPart);

                if (numericPart != string.Empty)
                {
                    if (numericPart.Length > 18)
                    {
                        errorProvider.SetError(totalStationNameTextBox, StrongTypedStringTable.ConvertToScanStation_NumericPartTooLarge);
                        return;
                    }
                }
                else if (m_SelectedTotalStations.Count > 1)
                {
                    errorProvider.SetError(totalStationNameTextBox, StrongTypedStringTable.ConvertToScanStation_NumericPartIsMissing);
                    return;
                }
            }
        }

        /// <summary>
        /// Only the selection and name text box errors block conversion.
        /// </summary>
        private bool HasErrors()
        {
            return !string.IsNullOrEmpty(errorProvider.GetError(memberSelection))
                || !string.IsNullOrEmpty(errorProvider.GetError(totalStationNameTextBox));
        }

        private void ConvertSelectedStations()
        {
            List<uint> allRelatedSerialNos;
            List<string> numeralParts;

            // The block is fetched before the error check, so GetOrAddKeyedInBlock may create a
            // block even when the conversion is then abandoned.
            m_KeyedInBlock = GetOrAddKeyedInBlock();
            if (m_KeyedInBlock == null)
                return;

            if (HasErrors())
                return;

            // Read before any photo station is added. The clone-and-replace step later runs only
            // when the block already held stations beforehand.
            bool addRawDataToBlock = true;
            if (m_KeyedInBlock.Stations.Count == 0)
                addRawDataToBlock = false;

            // Moving scans asks for confirmation; answering No returns before any transaction is
            // opened.
            if (checkBoxMoveScans.Checked)
            {
                if (VceMessageBox.ShowQuestionYesNo(TheOffice.MainWindow.Form, StrongTypedStringTable.ConvertToScanStation_Warning_MoveScans_Caption,
                    StrongTypedStringTable.ConvertToScanStation_Warning_Caption) == DialogResult.No)
                    return;
            }

            // The begin and end marks bracket the whole conversion as one atomic command, and
            // TransactMethodCall collects the changes until Commit is reached.
            m_Project.TransactionManager.AddBeginMark(CommandGranularity.Atomic, StrongTypedStringTable.ConvertToScanStation_CommandName);
            ITransactionControl owlTrans = TheOffice.CurrentProject.VceCoreProject.TransactionManager;
            using (TransactMethodCall atomic = new TransactMethodCall((ITransactionCollector)owlTrans))
            {
                m_MovedInPoints = new Dictionary<string, Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation>();

                // Snapshot of related point serial numbers before conversion. After reprocessing,
                // numbers still related are removed from it, and the rest are deleted. For
                // example, before {10, 11, 12} and after {11, 12, 13} deletes only 10.
                allRelatedSerialNos = GetChildrenRelatedSerialNos();
                numeralParts = new List<string>();

                m_MovedInPointsInfo = new Dictionary<string, string>();

                // Restarting the counter makes every conversion number its stations from the typed
                // value again.
                numberPart = 0;

                foreach (RDTotalStation tst in m_SelectedTotalStations)
                {
                    // numeralParts is shared across this loop, so two stations in one batch cannot
                    // be given the same new name.
                    Convert_TotalStationToPhotoStation(tst, GetUniqueNewName(((RDPoint)tst).PointID, numeralParts));
                }

                if (addRawDataToBlock)
                {
                    m_ClonedRawData = Brimeto.Vce.UI.BaseCommands.ProcessRawDataHelper.CloneRawData(m_KeyedInBlock, m_ClonedRawData);
                    Brimeto.Vce.UI.BaseCommands.ProcessRawDataHelper.ReplaceOldRawData(m_ClonedRawData, m_Project);
                }
                // Raw data is processed every time, whether or not the clone-and-replace step ran.
                Brimeto.Vce.UI.BaseCommands.ProcessRawDataHelper.ProcessRawData(m_KeyedInBlock, m_Project);

                foreach (uint relatedChildSN in GetChildrenRelatedSerialNos())
                {
                    if (allRelatedSerialNos.Contains(relatedChildSN))
                        allRelatedSerialNos.Remove(relatedChildSN);
                }
                // This has to follow ProcessRawData, because the second call to
                // GetChildrenRelatedSerialNos must see the reprocessed block.
                m_KeyedInBlock.DeleteRelatedObjects(allRelatedSerialNos);

                foreach (var target in m_MovedInPoints.Keys)
                {
                    var point = GetPointFromRawDataBlock(target);
                    MoveInTarget(point, m_MovedInPoints[target]);
                }

                // The project is recomputed before the explorer refresh, so the expanded items
                // show computed results. Each converted total station's explorer item, matched by
                // serial number, is expanded and refreshed.
                ProcessRawDataHelper.ComputeProject(m_Project);
                foreach (RDTotalStation tst in m_SelectedTotalStations)
                {
                    foreach (IExplorerItem item in ((ExplorerData)TheOffice.MainWindow.ProjectExplorer).Items.AllItems)
                        if (item.SerialNumber == tst.SerialNumber)
                        {
                            item.Expanded = true;
                            item.OnEntityUpdated();
                            break;
                        }
                }
                UpdateInitialResult();

                atomic.Commit();
            }
            m_Project.TransactionManager.AddEndMark(CommandGranularity.Atomic);

            // Reloads the selection after the transaction closes, which refreshes the
            // valid-station count label.
            OnMembersToConvert_Changed();
        }

        /// <summary>
        /// The fixed heading comes first, then one "old--&gt;new" line per renamed station, e.g.
        /// "ST1--&gt;ST1_".
        /// </summary>
        private void UpdateInitialResult()
        {
            tipsInfo.Text = StrongTypedStringTable.ConvertToScanStation_ResultText;
            foreach (var target in m_MovedInPointsInfo.Keys)
            {
                tipsInfo.AppendText(Environment.NewLine + m_MovedInPointsInfo[target] + "-->" + target);
            }
        }

        /// <summary>
        /// Collects distinct serial numbers of related Point objects that either have an observer
        /// of a raw data kind listed in hasRealObserver, or carry a PointID used by a total station
        /// in the block or one of its observations.
        /// </summary>
        private List<uint> GetChildrenRelatedSerialNos()
        {
            List<string> allOriginalPointsIDs = GetAllOriginalPointsIDs();
            List<uint> relatedSerialNos = new List<uint>();

            foreach (ISnapIn relatedObj in m_KeyedInBlock.RelatedObjects)
            {
                if (relatedObj is Point)
                {
                    m_Project.Concordance.GetObserversOf(relatedObj.SerialNumber);
                    if (hasRealObserver(relatedObj.SerialNumber))
                    {
                        if (!relatedSerialNos.Contains(relatedObj.SerialNumber))
                            relatedSerialNos.Add(relatedObj.SerialNumber);
                    }
                    if (allOriginalPointsIDs.Contains(((Point)relatedObj).PointID))
                    {
                        if (!relatedSerialNos.Contains(relatedObj.SerialNumber))
                            relatedSerialNos.Add(relatedObj.SerialNumber);
                    }
                }
            }
            return relatedSerialNos;
        }

        /// <summary>
        /// True as soon as any observer is one of the seven listed raw data types; other observers
        /// are ignored.
        /// </summary>
        private bool hasRealObserver(uint obj)
        {
            foreach (object item in m_Project.Concordance.GetObserversOf(obj))
            {
                if ((item is RDTSObservation) ||
                    (item is RDTSOrientation) ||
                    (item is ImportedCoord) ||
                    (item is RDStationBase) ||
                    (item is RDAzimuth) ||
                    (item is Brimeto.Vce.Data.RawData.RDCoordinate) ||
                    (item is Brimeto.Vce.Data.RawData.RDPhotoStation))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// For each total station in the block it gathers the station's own PointID and those of
        /// its sorted observations, without duplicates. Every observation is cast to RDGenericObs,
        /// so another observation type makes the cast throw.
        /// </summary>
        private List<string> GetAllOriginalPointsIDs()
        {
            List<string> allOriginalPointsIDs = new List<string>();
            foreach (var item in m_KeyedInBlock.Stations)
            {
                if (item is RDStation)
                {
                    var oldObject = (RDStation)item;
                    if (oldObject is RDTotalStation)
                    {
                        var oldTotalStation = oldObject as RDTotalStation;
                        if (!allOriginalPointsIDs.Contains(oldTotalStation.PointID))
                            allOriginalPointsIDs.Add(oldTotalStation.PointID);
                        foreach (var observation in oldObject.ObservationsSorted)
                        {
                            var genericObservation = (RDGenericObs)observation;
                            if (!allOriginalPointsIDs.Contains(genericObservation.PointID))
                                allOriginalPointsIDs.Add(genericObservation.PointID);
                        }
                    }
                }
            }
            return allOriginalPointsIDs;
        }

        private Point GetPointFromRawDataBlock(string pointId)
        {
            // Returns only the first point with this ID.
            return RawDataContainer.ProvideRawDataContainer(m_Project).PointManager.FindFirstPoint(pointId);
        }

        /// <summary>
        /// Builds a new feature code observation from the point. Feature nodes are copied and the
        /// raw feature updated only when a source observation is given.
        /// </summary>
        private void MoveInTarget(Point point, Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation fco)
        {
            FeatureCodeObservation newfeatureCodeObservation = new FeatureCodeObservation(m_Project);
            newfeatureCodeObservation.Populate(point);
            if (fco != null)
            {
                newfeatureCodeObservation.UpdateFeatureNodes(fco.FeatureNodeList);
                newfeatureCodeObservation.UpdateRawFeature();
            }
        }

        /// <summary>
        /// Picks the rename rule from the checked radio button. The remove option appends the text
        /// as a suffix and the add option prepends it. Replace mode with blank text keeps the old
        /// name, and an empty string results only if no option is checked.
        /// </summary>
        private string GetNewName(string oldPointName)
        {
            if (radioButtonRemovePrefixOrSuffix.Checked)
            {
                return GetNewName_AddSuffix(oldPointName);
            }
            else if (radioButtonAddPrefixOrSuffix.Checked)
            {
                return GetNewName_AddPrefix(oldPointName);
            }
            else if (replcePointIdTextRadioButton.Checked)
            {
                if (string.IsNullOrEmpty(totalStationNameTextBox.Text.Trim()))
                    return oldPointName;
                return GetNewName_ReplaceText(oldPointName);
            }
            else if (changePointNumberRadioButton.Checked)
            {
                return GetNewName_ChangePointNumber(oldPointName);
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// When CanRename returns true for the name, or this batch already used it, underscores are
        /// appended until FindFirstPoint finds no point. For example, "ST1" taken becomes "ST1_",
        /// then "ST1__". For a repeated new name the mapping keeps the first old name.
        /// </summary>
        private string GetUniqueNewName(string oldPointName, List<string> numeralParts)
        {
            string newPointName = string.Empty;
            RawDataContainer container = RawDataContainer.ProvideRawDataContainer(m_Project);

            newPointName = GetNewName(oldPointName);

            if (container.PointManager.CanRename(newPointName) || numeralParts.Contains(newPointName))
            {
                Point existingPoint = container.PointManager.FindFirstPoint(newPointName);
                while (existingPoint != null)
                {
                    newPointName += "_";
                    existingPoint = container.PointManager.FindFirstPoint(newPointName);
                }
            }

            if (!numeralParts.Contains(newPointName))
                numeralParts.Add(newPointName);

            if (!m_MovedInPointsInfo.ContainsKey(newPointName))
                m_MovedInPointsInfo.Add(newPointName, oldPointName);

            return newPointName;
        }

        /// <summary>
        /// With a numeric tail, the number plus the counter is padded to the typed digit count. For
        /// example, "ST0099" over three stations gives ST0099, ST0100 and ST0101, and 9999 + 1
        /// grows to ST10000. A rejected name rolls the counter back so the next station retries
        /// that number. Without a tail, only a single station can take the text.
        /// </summary>
        private string GetNewName_ReplaceText(string oldPointName)
        {
            string newPointId = totalStationNameTextBox.Text;
            string alphabetPart = string.Empty;
            string numericPart = string.Empty;

            RawDataContainer Container = RawDataContainer.ProvideRawDataContainer(m_Project);

            GetParts(newPointId, out alphabetPart, out numericPart);

            if (numericPart != string.Empty)
            {
                int numericLength = numericPart.Length;
                long iNumericPart = Int64.Parse(numericPart);
                iNumericPart += numberPart++;
                string pointName = alphabetPart + iNumericPart.ToString("D" + numericLength.ToString());
                if (Container.PointManager.CanRename(pointName))
                {
                    return pointName;
                }
                numberPart -= 1;
                return oldPointName;
            }

            if (m_SelectedTotalStations.Count == 1)
            {
                if (Container.PointManager.CanRename(alphabetPart))
                {
                    return alphabetPart;
                }
                return oldPointName;
            }

            return oldPointName;
        }

        /// <summary>
        /// Adds the constant to the old name's numeric tail without padding, so "P007" with 5
        /// becomes "P12". An old name without a tail fails the parse and is kept, as is a negative
        /// sum, an overflow or a name CanRename refuses.
        /// </summary>
        private string GetNewName_ChangePointNumber(string oldPointName)
        {
            string alphabetPart;
            string numericPart = string.Empty;

            RawDataContainer Container = RawDataContainer.ProvideRawDataContainer(TheOffice.CurrentProject.VceCoreProject);
            string constantText = totalStationNameTextBox.Text;

            GetParts(oldPointName, out alphabetPart, out numericPart);
            long lNumericPart;
            try
            {
                lNumericPart = Int64.Parse(numericPart);
            }
            catch (FormatException)
            {
                return oldPointName;
            }
            catch (OverflowException)
            {
                return oldPointName;
            }
            if (numericPart != string.Empty)
            {
                try
                {
                    if (lNumericPart + Int64.Parse(constantText) >= 0)
                    {
                        long iNumericPart = lNumericPart + Int64.Parse(constantText);
                        string pointName = alphabetPart + iNumericPart.ToString();
                        if (Container.PointManager.CanRename(pointName))
                        {
                            return pointName;
                        }
                    }
                }
                catch (OverflowException)
                {
                    return oldPointName;
                }
            }

            return oldPointName;
        }

        private string GetNewName_AddPrefix(string oldPointName)
        {
            RawDataContainer Container = RawDataContainer.ProvideRawDataContainer(TheOffice.CurrentProject.VceCoreProject);
            // Kept only if CanRename accepts it; otherwise the old name stands.
            string newPointID = totalStationNameTextBox.Text + oldPointName;
            if (Container.PointManager.CanRename(newPointID))
            {
                return newPointID;
            }
            return oldPointName;
        }

        private string GetNewName_AddSuffix(string oldPointName)
        {
            RawDataContainer Container = RawDataContainer.ProvideRawDataContainer(TheOffice.CurrentProject.VceCoreProject);
            // Same acceptance rule as the prefix case, with the text appended instead.
            string newPointID = oldPointName + totalStationNameTextBox.Text;
            if (Container.PointManager.CanRename(newPointID))
            {
                return newPointID;
            }
            return oldPointName;
        }

        /// <summary>
        /// Tries three patterns in order. The greedy first one splits at the last non-digit, so
        /// "A1B23" gives "A1B" and "23". An all-digit name becomes numeric only, and any other
        /// non-empty name is all alphabet. An empty name leaves both parts empty.
        /// </summary>
        private void GetParts(string pointName, out string alphabetPart, out string numericPart)
        {
            alphabetPart = string.Empty;
            numericPart = string.Empty;

            Regex alphaNumericRegex = new Regex(@"^(?<alphabet>.*[^0-9])(?<numeric>[0-9]+)$", RegexOptions.IgnoreCase);
            Match regMatch = alphaNumericRegex.Match(pointName);
            if (regMatch.Success)
            {
                alphabetPart = regMatch.Groups["alphabet"].ToString();
                numericPart = regMatch.Groups["numeric"].ToString();
                return;
            }

            Regex numericRegex = new Regex(@"^(?<numeric>[0-9]+)$", RegexOptions.IgnoreCase);
            regMatch = numericRegex.Match(pointName);
            if (regMatch.Success)
            {
                numericPart = regMatch.Groups["numeric"].ToString();
                return;
            }

            Regex alphabetRegex = new Regex(@"^(?<alphabet>.+)$", RegexOptions.IgnoreCase);
            regMatch = alphabetRegex.Match(pointName);
            if (regMatch.Success)
            {
                alphabetPart = regMatch.Groups["alphabet"].ToString();
            }
        }

        /// <summary>
        /// Clears the selection error and starts a fresh list each time. An empty selection sets
        /// the error, focuses the selector and returns the empty list. Otherwise it keeps only
        /// total stations with at least one scan, ordered by their default comparison.
        /// </summary>
        private List<RDTotalStation> LoadTotalStation()
        {
            // Clear the error indication first.   
            errorProvider.SetError(memberSelection, "");

            m_SelectedTotalStations = new List<RDTotalStation>();

            if (((System.Collections.ICollection)memberSelection.SelectedMembers(m_Project)).Count < 1)
            {
                this.errorProvider.SetError(this.memberSelection, StrongTypedStringTable.ConvertToScanStation_NoSelection);
                memberSelection.Focus();
                return m_SelectedTotalStations;
            }

            foreach (ISnapIn tst in memberSelection.SelectedMembers(m_Project))
            {
                if (tst is RDTotalStation)
                {
                    var rdTotalStation = tst as RDTotalStation;
                    if (rdTotalStation.Scans.Count() > 0)
                        m_SelectedTotalStations.Add(rdTotalStation);
                }
            }
            m_SelectedTotalStations.Sort();
            return m_SelectedTotalStations;
        }

        /// <summary>
        /// The new station gets scans moved through the helper or copied locally, depending on the
        /// checked radio button. It then takes the total station's position and orientation as
        /// trusted with PPK quality. Both stations are handled through their RDImageStation view
        /// for the transfer.
        /// </summary>
        private RDPhotoStation Convert_TotalStationToPhotoStation(RDTotalStation totalStation, string newPointId)
        {
            RDPhotoStation photoStation = Create_PhotoStation(totalStation, newPointId);
            RDImageStation rdPCStation = photoStation;
            RDImageStation rdImageStation = totalStation;

            if (checkBoxMoveScans.Checked)
                ProcessRawDataHelper.TransferPointCloudStation(rdImageStation, rdPCStation, null);
            else if (checkBoxCopyScans.Checked)
                TransferPointCloudStation(rdImageStation, rdPCStation);

            photoStation.SetExternalPositionAndOrientation(rdImageStation.Position, rdImageStation.Orientation,
                ExternalAdjustmentType.TrustPosition, CoordQuality.PPK);

            return photoStation;
        }

        private RDPhotoStation Create_PhotoStation(RDTotalStation totalStation, string newPointId)
        {
            // Created in the keyed-in block by the type's GUID. The settings, notes, instrument
            // constants and import ID are copied from the total station, while the time stamp is
            // set to the current time.
            var photoStation = (RDPhotoStation)m_KeyedInBlock.CreateRawData(typeof(RDPhotoStation).GUID);
            photoStation.ApplyCurvature = totalStation.ApplyCurvature;
            if (totalStation.Note != null && totalStation.Note.Notes.Count > 0)
                photoStation.AddNote(totalStation.Note.Notes.ToArray());
            photoStation.InstrumentType = RDPhotoStation.PhotoInstrumentType.IT_GENERIC;
            photoStation.SetupType = PhotoSetupType.ControlledSetup;
            photoStation.InstrumerntJConstant = totalStation.Instrument.JConstant;
            photoStation.Temperature = totalStation.Temperature;
            photoStation.PointID = newPointId;
            photoStation.TimeStampLocal = DateTime.Now;
            photoStation.ApplyRefraction = totalStation.ApplyRefraction;
            photoStation.Pressure = totalStation.Pressure;
            photoStation.InstrumerntNConstant = totalStation.Instrument.NConstant;
            photoStation.HeightMethod = totalStation.HeightMethod;
            photoStation.RefractionCoefficient = totalStation.RefractionCoefficient;
            photoStation.RawInstrumentHeight = totalStation.RawInstrumentHeight;
            photoStation.AppliedPPMToDistance = totalStation.AlreadyAppliedPPMToDistance;
            photoStation.DeviceType = 2;
            photoStation.InstrumentModel = totalStation.Instrument.Model;
            photoStation.ImportID = totalStation.ImportID;
            photoStation.SlopeDistanceAthmospericPPMCorrection = totalStation.SlopeDistanceAthmospericPPMCorrection;
            return photoStation;
        }

        /// <summary>
        /// Creates a point cloud station under the target in the scanning database enabled for the
        /// source block's project. Each source scan file is imported again under it. Scans whose
        /// serial numbers were absent from the pre-import snapshot of the source block count as
        /// new, and they are renamed with the copy suffix. Images are duplicated afterwards.
        /// </summary>
        private PointCloudStation TransferPointCloudStation(RDImageStation rdImageStationSource, RDImageStation rdImageStationTarget)
        {
            PointCloudStation rdStationSource = ((PointCloudScan)rdImageStationSource.Scans.ElementAt(0)).PointCloudStation;
            PointCloudStation rdStationTarget = (PointCloudStation)((IMemberManagement)EnableScanningWorkflows(rdImageStationSource.RawDataBlock)).Add(typeof(PointCloudStation));
            rdStationTarget.ParentStation = rdImageStationTarget;

            foreach (PointCloudScan scanSource in rdImageStationSource.Scans)
            {
                var preImportPCScansList = new List<uint>();

                Importer importer = new Importer(rdImageStationTarget.RawDataBlock,
                    rdStationTarget.SerialNumber, _analyticsReporter, false);
                ICoordinateSystemUI coordinateSystemUI = null;
                ImportInformation importInformation = ImportInformation.GetImportInformation(m_Project);
                bool cancelled = false;

                foreach (ISnapIn existing in rdImageStationSource.RawDataBlock.AllObjects)
                {
                    if (existing is PointCloudScan)
                        preImportPCScansList.Add(existing.SerialNumber);
                }

                // The snapshot must be taken before this import; otherwise new scans could not be
                // told apart from existing ones.
                importer.Import(scanSource.Integration.ScanFilePath, m_Project, importInformation, coordinateSystemUI, ref cancelled);

                var newScans = rdImageStationSource.RawDataBlock.AllObjects.OfType<PointCloudScan>()
                    .Where(p => !preImportPCScansList.Contains(p.SerialNumber));

                foreach (var item in newScans)
                {
                    item.Name = scanSource.Name + " " + StrongTypedStringTable.ConvertToScanStation_CopyText;
                }
            }

            ProcessRawDataHelper.DuplicateImages(rdImageStationTarget, rdImageStationSource, null);

            return rdStationTarget;
        }

        /// <summary>
        /// The hosting project is cast with "as", so a host that is not a Project is passed on as
        /// null.
        /// </summary>
        private static IPointCloudDatabase EnableScanningWorkflows(RawDataBlock rdb)
        {
            return ScanningWorkflows.Enable(
                ((Brimeto.Vce.Core.Components.EntityContainerBase)rdb).HostingProject as Project);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if disposing; otherwise false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Components is always set by InitializeComponent, so the global selection handler
                // is removed on any disposing call after construction.
                if (this.Components != null)
                {
                    GlobalSelection.SelectionEdited -= new ProjectEventHandler(GlobalSelection_SelectionEdited);
                    this.Components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out four explorer bar groups: member selection with the count label, rename
        /// options, the move-or-copy choice and the result text. It also wires the click, change
        /// and collapse handlers used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.Components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConvertToScanStationCmdUI));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            this.ultraExplorerBarContainerControl2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.memberSelection = new Brimeto.Vce.UI.Controls.MemberSelection();
            this.errorProvider = new Brimeto.Vce.UI.Controls.StatusProvider(this.Components);
            this.label_ValidTotalStation = new System.Windows.Forms.Label();
            this.ultraExplorerBarContainerControl4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.totalStationNameLabel = new System.Windows.Forms.Label();
            this.replcePointIdTextRadioButton = new System.Windows.Forms.RadioButton();
            this.totalStationNameTextBox = new System.Windows.Forms.TextBox();
            this.changePointNumberRadioButton = new System.Windows.Forms.RadioButton();
            this.radioButtonRemovePrefixOrSuffix = new System.Windows.Forms.RadioButton();
            this.radioButtonAddPrefixOrSuffix = new System.Windows.Forms.RadioButton();
            this.ultraExplorerBarContainerControl5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.pictureBoxErrResult = new System.Windows.Forms.PictureBox();
            this.pictureBoxErrResult2 = new System.Windows.Forms.PictureBox();
            this.checkBoxCopyScans = new System.Windows.Forms.RadioButton();
            this.checkBoxMoveScans = new System.Windows.Forms.RadioButton();
            this.ultraExplorerBarContainerControl3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.tipsInfo = new System.Windows.Forms.RichTextBox();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.listFilter = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.Components);
            this.ButtonPanel.SuspendLayout();
            this.ultraExplorerBarContainerControl2.SuspendLayout();
            this.ultraExplorerBarContainerControl4.SuspendLayout();
            this.ultraExplorerBarContainerControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxErrResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxErrResult2)).BeginInit();
            this.ultraExplorerBarContainerControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listFilter)).BeginInit();
            this.listFilter.SuspendLayout();
            this.SuspendLayout();
            //   
            // ButtonPanel   
            //   
            this.ButtonPanel.Controls.Add(this.buttonHelp);
            resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
            this.ButtonPanel.Controls.SetChildIndex(this.Ok, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.Cancel, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.buttonHelp, 0);
            //   
            // _cancelButton   
            //   
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.Click += new System.EventHandler(this.cancelButton_Click);
            //   
            // _okButton   
            //   
            resources.ApplyResources(this.Ok, "Ok");
            this.Ok.Click += new System.EventHandler(this.Ok_Click);
            //   
            // ultraExplorerBarContainerControl2   
            //   
            this.ultraExplorerBarContainerControl2.Controls.Add(this.memberSelection);
            this.ultraExplorerBarContainerControl2.Controls.Add(this.label_ValidTotalStation);
            resources.ApplyResources(this.ultraExplorerBarContainerControl2, "ultraExplorerBarContainerControl2");
            this.ultraExplorerBarContainerControl2.Name = "ultraExplorerBarContainerControl2";
            //   
            // memberSelection   
            //   
            this.memberSelection.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.memberSelection, "memberSelection");
            this.memberSelection.Name = "memberSelection";
            this.memberSelection.StatusProvider = this.errorProvider;
            this.memberSelection.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.memberSelection_ValueChanged);
            //   
            // label_ValidTotalStation   
            //   
            resources.ApplyResources(this.label_ValidTotalStation, "label_ValidTotalStation");
            this.label_ValidTotalStation.BackColor = System.Drawing.Color.Transparent;
            this.label_ValidTotalStation.Name = "label_ValidTotalStation";
            //   
            // ultraExplorerBarContainerControl4   
            //   
            this.ultraExplorerBarContainerControl4.Controls.Add(this.totalStationNameLabel);
            this.ultraExplorerBarContainerControl4.Controls.Add(this.replcePointIdTextRadioButton);
            this.ultraExplorerBarContainerControl4.Controls.Add(this.totalStationNameTextBox);
            this.ultraExplorerBarContainerControl4.Controls.Add(this.changePointNumberRadioButton);
            this.ultraExplorerBarContainerControl4.Controls.Add(this.radioButtonRemovePrefixOrSuffix);
            this.ultraExplorerBarContainerControl4.Controls.Add(this.radioButtonAddPrefixOrSuffix);
            resources.ApplyResources(this.ultraExplorerBarContainerControl4, "ultraExplorerBarContainerControl4");
            this.ultraExplorerBarContainerControl4.Name = "ultraExplorerBarContainerControl4";
            //   
            // totalStationNameLabel   
            //   
            resources.ApplyResources(this.totalStationNameLabel, "totalStationNameLabel");
            this.totalStationNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.totalStationNameLabel.Name = "totalStationNameLabel";
            //   
            // replcePointIdTextRadioButton   
            //   
            resources.ApplyResources(this.replcePointIdTextRadioButton, "replcePointIdTextRadioButton");
            this.replcePointIdTextRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.replcePointIdTextRadioButton.Name = "replcePointIdTextRadioButton";
            this.replcePointIdTextRadioButton.TabStop = true;
            this.replcePointIdTextRadioButton.UseVisualStyleBackColor = false;
            this.replcePointIdTextRadioButton.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            //   
            // totalStationNameTextBox   
            //   
            resources.ApplyResources(this.totalStationNameTextBox, "totalStationNameTextBox");
            this.totalStationNameTextBox.Name = "totalStationNameTextBox";
            //   
            // changePointNumberRadioButton   
            //   
            resources.ApplyResources(this.changePointNumberRadioButton, "changePointNumberRadioButton");
            this.changePointNumberRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.changePointNumberRadioButton.Name = "changePointNumberRadioButton";
            this.changePointNumberRadioButton.TabStop = true;
            this.changePointNumberRadioButton.UseVisualStyleBackColor = false;
            this.changePointNumberRadioButton.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            //   
            // radioButtonRemovePrefixOrSuffix   
            //   
            resources.ApplyResources(this.radioButtonRemovePrefixOrSuffix, "radioButtonRemovePrefixOrSuffix");
            this.radioButtonRemovePrefixOrSuffix.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonRemovePrefixOrSuffix.Name = "radioButtonRemovePrefixOrSuffix";
            this.radioButtonRemovePrefixOrSuffix.TabStop = true;
            this.radioButtonRemovePrefixOrSuffix.UseVisualStyleBackColor = false;
            this.radioButtonRemovePrefixOrSuffix.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            //   
            // radioButtonAddPrefixOrSuffix   
            //   
            resources.ApplyResources(this.radioButtonAddPrefixOrSuffix, "radioButtonAddPrefixOrSuffix");
            this.radioButtonAddPrefixOrSuffix.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonAddPrefixOrSuffix.Name = "radioButtonAddPrefixOrSuffix";
            this.radioButtonAddPrefixOrSuffix.TabStop = true;
            this.radioButtonAddPrefixOrSuffix.UseVisualStyleBackColor = false;
            this.radioButtonAddPrefixOrSuffix.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            //   
            // ultraExplorerBarContainerControl5   
            //   
            this.ultraExplorerBarContainerControl5.Controls.Add(this.pictureBoxErrResult);
            this.ultraExplorerBarContainerControl5.Controls.Add(this.pictureBoxErrResult2);
            this.ultraExplorerBarContainerControl5.Controls.Add(this.checkBoxCopyScans);
            this.ultraExplorerBarContainerControl5.Controls.Add(this.checkBoxMoveScans);
            resources.ApplyResources(this.ultraExplorerBarContainerControl5, "ultraExplorerBarContainerControl5");
            this.ultraExplorerBarContainerControl5.Name = "ultraExplorerBarContainerControl5";
            //   
            // pictureBoxErrResult   
            //   
            this.pictureBoxErrResult.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBoxErrResult, "pictureBoxErrResult");
            this.pictureBoxErrResult.Name = "pictureBoxErrResult";
            this.pictureBoxErrResult.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxErrResult, resources.GetString("pictureBoxErrResult.ToolTip"));
            //   
            // pictureBoxErrResult2   
            //   
            this.pictureBoxErrResult2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBoxErrResult2, "pictureBoxErrResult2");
            this.pictureBoxErrResult2.Name = "pictureBoxErrResult2";
            this.pictureBoxErrResult2.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxErrResult2, resources.GetString("pictureBoxErrResult2.ToolTip"));
            //   
            // checkBoxCopyScans   
            //   
            resources.ApplyResources(this.checkBoxCopyScans, "checkBoxCopyScans");
            this.checkBoxCopyScans.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxCopyScans.Name = "checkBoxCopyScans";
            this.checkBoxCopyScans.TabStop = true;
            this.checkBoxCopyScans.UseVisualStyleBackColor = false;
            //   
            // checkBoxMoveScans   
            //   
            resources.ApplyResources(this.checkBoxMoveScans, "checkBoxMoveScans");
            this.checkBoxMoveScans.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxMoveScans.Name = "checkBoxMoveScans";
            this.checkBoxMoveScans.TabStop = true;
            this.checkBoxMoveScans.UseVisualStyleBackColor = false;
            //   
            // ultraExplorerBarContainerControl3   
            //   
            this.ultraExplorerBarContainerControl3.Controls.Add(this.tipsInfo);
            resources.ApplyResources(this.ultraExplorerBarContainerControl3, "ultraExplorerBarContainerControl3");
            this.ultraExplorerBarContainerControl3.Name = "ultraExplorerBarContainerControl3";
            //   
            // tipsInfo   
            //   
            resources.ApplyResources(this.tipsInfo, "tipsInfo");
            this.tipsInfo.Name = "tipsInfo";
            this.tipsInfo.TextChanged += new System.EventHandler(this.tipsInfo_TextChanged);
            //   
            // buttonHelp   
            //   
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            //   
            // toolTip1   
            //   
            this.toolTip1.AutoPopDelay = 10000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            //   
            // listFilter   
            //   
            this.listFilter.AcceptsFocus = Infragistics.Win.DefaultableBoolean.False;
            this.listFilter.AnimationEnabled = false;
            appearance2.Cursor = System.Windows.Forms.Cursors.Default;
            this.listFilter.Appearance = appearance2;
            this.listFilter.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.listFilter.Controls.Add(this.ultraExplorerBarContainerControl2);
            this.listFilter.Controls.Add(this.ultraExplorerBarContainerControl4);
            this.listFilter.Controls.Add(this.ultraExplorerBarContainerControl5);
            this.listFilter.Controls.Add(this.ultraExplorerBarContainerControl3);
            resources.ApplyResources(this.listFilter, "listFilter");
            ultraExplorerBarGroup1.Container = this.ultraExplorerBarContainerControl2;
            ultraExplorerBarGroup1.Settings.ContainerHeight = 27;
            ultraExplorerBarGroup1.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(ultraExplorerBarGroup1, "ultraExplorerBarGroup1");
            ((Infragistics.Shared.SubObjectBase)(ultraExplorerBarGroup1)).ForceApplyResources = "";
            ultraExplorerBarGroup2.Container = this.ultraExplorerBarContainerControl4;
            ultraExplorerBarGroup2.Settings.ContainerHeight = 28;
            ultraExplorerBarGroup2.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(ultraExplorerBarGroup2, "ultraExplorerBarGroup2");
            ((Infragistics.Shared.SubObjectBase)(ultraExplorerBarGroup2)).ForceApplyResources = "";
            ultraExplorerBarGroup3.Container = this.ultraExplorerBarContainerControl5;
            ultraExplorerBarGroup3.Settings.ContainerHeight = 30;
            resources.ApplyResources(ultraExplorerBarGroup3, "ultraExplorerBarGroup3");
            ((Infragistics.Shared.SubObjectBase)(ultraExplorerBarGroup3)).ForceApplyResources = "";
            ultraExplorerBarGroup4.Container = this.ultraExplorerBarContainerControl3;
            resources.ApplyResources(ultraExplorerBarGroup4, "ultraExplorerBarGroup4");
            ((Infragistics.Shared.SubObjectBase)(ultraExplorerBarGroup4)).ForceApplyResources = "";
            ultraExplorerBarGroup4.Settings.ContainerHeight = 30;
            this.listFilter.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2,
            ultraExplorerBarGroup3,
            ultraExplorerBarGroup4});
            this.listFilter.GroupSettings.HeaderVisible = Infragistics.Win.DefaultableBoolean.True;
            this.listFilter.GroupSettings.ItemAreaInnerMargins.Bottom = 3;
            this.listFilter.GroupSettings.ItemAreaInnerMargins.Left = 3;
            this.listFilter.GroupSettings.ItemAreaInnerMargins.Right = 3;
            this.listFilter.GroupSettings.ItemAreaInnerMargins.Top = 3;
            this.listFilter.GroupSettings.ItemAreaOuterMargins.Bottom = 0;
            this.listFilter.GroupSettings.ItemAreaOuterMargins.Left = 0;
            this.listFilter.GroupSettings.ItemAreaOuterMargins.Right = 0;
            this.listFilter.GroupSettings.ItemAreaOuterMargins.Top = 0;
            this.listFilter.GroupSettings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
            this.listFilter.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            this.listFilter.GroupSpacing = 4;
            this.listFilter.Margins.Bottom = 4;
            this.listFilter.Margins.Left = 4;
            this.listFilter.Margins.Right = 4;
            this.listFilter.Margins.Top = 4;
            this.listFilter.Name = "listFilter";
            this.listFilter.ShowDefaultContextMenu = false;
            this.listFilter.TabStop = false;
            this.listFilter.GroupCollapsing += new Infragistics.Win.UltraWinExplorerBar.GroupCollapsingEventHandler(this.listFilter_GroupCollapsing);
            //   
            // ConvertToScanStationCmdUI   
            //   
            this.AcceptButton = this.Ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.Controls.Add(this.listFilter);
            this.Name = "ConvertToScanStationCmdUI";
            this.Controls.SetChildIndex(this.ButtonPanel, 0);
            this.Controls.SetChildIndex(this.listFilter, 0);
            this.ButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listFilter)).EndInit();
            this.listFilter.ResumeLayout(false);
            this.ultraExplorerBarContainerControl2.ResumeLayout(false);
            this.ultraExplorerBarContainerControl2.PerformLayout();
            this.ultraExplorerBarContainerControl4.ResumeLayout(false);
            this.ultraExplorerBarContainerControl4.PerformLayout();
            this.ultraExplorerBarContainerControl5.ResumeLayout(false);
            this.ultraExplorerBarContainerControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxErrResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxErrResult2)).EndInit();
            this.ultraExplorerBarContainerControl3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button buttonHelp;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar listFilter;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl2;
        private Brimeto.Vce.UI.Controls.MemberSelection memberSelection;
        private System.Windows.Forms.Label label_ValidTotalStation;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl4;
        private System.Windows.Forms.Label totalStationNameLabel;
        private System.Windows.Forms.RadioButton replcePointIdTextRadioButton;
        private System.Windows.Forms.TextBox totalStationNameTextBox;
        private System.Windows.Forms.RadioButton changePointNumberRadioButton;
        private System.Windows.Forms.RadioButton radioButtonRemovePrefixOrSuffix;
        private System.Windows.Forms.RadioButton radioButtonAddPrefixOrSuffix;
        /// <summary>
        /// Holds the error texts that HasErrors reads for the selection and the name text box.
        /// </summary>
        private Brimeto.Vce.UI.Controls.StatusProvider errorProvider;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl5;
        /// <summary>
        /// This and checkBoxCopyScans are radio buttons in one container, so at most one transfer
        /// mode is active.
        /// </summary>
        private System.Windows.Forms.RadioButton checkBoxMoveScans;
        private System.Windows.Forms.RadioButton checkBoxCopyScans;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl3;
        private System.Windows.Forms.RichTextBox tipsInfo;
        private System.Windows.Forms.PictureBox pictureBoxErrResult;
        private System.Windows.Forms.PictureBox pictureBoxErrResult2;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
