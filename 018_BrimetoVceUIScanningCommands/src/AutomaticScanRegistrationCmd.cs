/*
 * Builds and refreshes the list of registration-set groups shown by its companion UI control, and
 * runs registration and unlinking on the current project's point-cloud stations. The constructor
 * calls Execute, which creates the UI on its first call and fills it; later calls only rebuild the
 * list. DefineListOfStationsToAnalyze groups the database stations by registration set, sorts the
 * groups by name, hands them to the UI and restores the earlier selection where it can. Register
 * and Unlink each wrap their work in begin and end marks and a committed transaction on the core
 * project, then rebuild the list so the UI shows the new sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.ScanningCommands
{
    public class AutomaticScanRegistrationCmd
    {
        /// <summary>
        /// Created lazily by Execute. While it is null, CurrentEntitySelection returns null and
        /// DefineListOfStationsToAnalyze skips every UI step.
        /// </summary>
        private AutomaticScanRegistrationCmdUI m_automaticScanRegistrationCmdUI;
        public EntitySelection CurrentEntitySelection
        {
            get
            {
                if (m_automaticScanRegistrationCmdUI == null)
                    return null;
                return m_automaticScanRegistrationCmdUI.CurrentEntitySelection;
            }
        }
        #region OfficeCommand Interface
        /// <summary>
        /// Running Execute here means a new command already has its UI built and filled.
        /// </summary>
        public AutomaticScanRegistrationCmd()
        {
            Execute();
        }

        public ContainerControl CommandUI
        {
            get
            {
                return m_automaticScanRegistrationCmdUI;
            }
        }
        /// <summary>
        /// Also used as a prefix for resource lookup: Register reads the progress text from Key +
        /// "_Auto".
        /// </summary>
        public string Key
        {
            get
            {
                return "v2_scanning::ccommands::t_automaticscanregistrationcommand";
            }
        }

        /// <summary>
        /// On the first call the UI is created, filled in initialization mode and then given a
        /// default combo index. On later calls the list is rebuilt and the earlier selection is
        /// restored by registration set.
        /// </summary>
        public void Execute()
        {
            if (m_automaticScanRegistrationCmdUI == null)
            {
                m_automaticScanRegistrationCmdUI = new AutomaticScanRegistrationCmdUI(this);
                // Initialization mode leaves the combo alone, because SelectComboIndex is called
                // right after.
                DefineListOfStationsToAnalyze(true);
                if (m_automaticScanRegistrationCmdUI != null)
                    m_automaticScanRegistrationCmdUI.SelectComboIndex();
            }
            else
            {
                DefineListOfStationsToAnalyze();
            }
        }

        public void Validate()
        {
        }
        #endregion
        /// <summary>
        /// Rebuilds the group list from the project database. If aIsInitialization is true, the
        /// combo is not touched, so the caller decides what to select.
        /// </summary>
        public void DefineListOfStationsToAnalyze(bool aIsInitialization = false)
        {
            Brimeto.Vce.Interfaces.PointCloud.IPointCloudDatabase vceDatabase;
            Dictionary<Guid, List<Brimeto.Vce.Interfaces.PointCloud.IPointCloudStation>> dicRegSetToStation = new Dictionary<Guid, List<Vce.Interfaces.PointCloud.IPointCloudStation>>();
            bool displayWarningMessage = false;
            // If Try fails, the dictionary stays empty, the UI gets an empty list and the warning
            // flag stays false.
            if (Brimeto.Vce.Data.Scanning.ScanningWorkflows.Try(BrimetoOffice.TheOffice.CurrentProject.VceCoreProject, out vceDatabase))
            {
                foreach (Brimeto.Vce.Interfaces.PointCloud.IPointCloudStation station in vceDatabase.Stations)
                {
                    // An unlinked station is left out of every group, but one such station is
                    // enough to turn on the UI warning.
                    if (station.LinkedToZENTEVEL == false)
                    {
                        displayWarningMessage = true;
                        continue;
                    }
                    // This groups the stations by their registration-set Guid. For example,
                    // stations A and B in set G1 and C in set G2 give G1 -> [A, B] and G2 -> [C].
                    if (dicRegSetToStation.ContainsKey(station.ScanRegistrationSet) == false)
                        dicRegSetToStation[station.ScanRegistrationSet] = new List<Vce.Interfaces.PointCloud.IPointCloudStation>();
                    dicRegSetToStation[station.ScanRegistrationSet].Add(station);
                }
            }
            List<EntitySelection> stationList = new List<EntitySelection>();                                               
            List<Brimeto.Vce.Interfaces.PointCloud.IPointCloudStation> forceStationsReferenceList = new List<Vce.Interfaces.PointCloud.IPointCloudStation>();           
            foreach (KeyValuePair<Guid, List<Brimeto.Vce.Interfaces.PointCloud.IPointCloudStation>> currentStationSet in dicRegSetToStation)
            {
                // Each group becomes one EntitySelection, built from its station list and its set
                // Guid.
                stationList.Add(           
                    new EntitySelection(            
                    currentStationSet.Value      
                    , currentStationSet.Key
                    , false));
            
             
            }
            // Groups are ordered by Name with Helpers.CompareId, the same comparer the binding
            // lists and GroupInfo use.
            stationList.Sort(delegate(EntitySelection ent1, EntitySelection ent2)
            {
                return Vce.Interfaces.Point.Helpers.CompareId(ent1.Name, ent2.Name);
            });
            
            EntitySelection selection = null;
            if (this.CommandUI != null)
            {
                // The current selection is read before AddListOfEntities replaces the list. It is
                // matched by registration-set Guid rather than by reference, because every rebuild
                // creates new EntitySelection objects.
                EntitySelection temp = (this.CommandUI as AutomaticScanRegistrationCmdUI).CurrentEntitySelection;
                if (temp != null)
                    selection = stationList.FirstOrDefault(a => a.RegistrationSet == temp.RegistrationSet);               
                (this.CommandUI as AutomaticScanRegistrationCmdUI).AddListOfEntities(ref stationList);
                // Outside initialization, the matching entry is reselected. If the old set is
                // gone, for example because all its stations were skipped, the code falls back to
                // SelectComboIndex.
                if (aIsInitialization == false)
                {
                    if(selection != null)
                        (this.CommandUI as AutomaticScanRegistrationCmdUI).UpdateCombo(selection);
                    else
                        (this.CommandUI as AutomaticScanRegistrationCmdUI).SelectComboIndex();
                }
                (this.CommandUI as AutomaticScanRegistrationCmdUI).DisplayWarningMessage = displayWarningMessage;
            }
        }
        /// <summary>
        /// Returns false without touching the project when there is no reference station or no
        /// moving station at all. Otherwise it returns the result of the registration strategy's
        /// Do, after asking to show a report or showing a message on failure.
        /// </summary>
        public bool Register(ref List<Brimeto.Vce.Interfaces.PointCloud.IPointCloudStation> aReferenceEntitySetToWorkOn, ref List<List<Brimeto.Vce.Interfaces.PointCloud.IPointCloudStation>> aMovingSetToWorkOn, bool aKeepLevelling)
        {
            if (aReferenceEntitySetToWorkOn.Count == 0)
            {
                Brimeto.Vce.UI.Controls.VceMessageBox.Show(StrongTypedStringTable.AutomaticScanRegistration_No_Reference, StrongTypedStringTable.AutomaticScanRegistration_Failed, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            // Counts across all sublists: [[], []] totals 0 and is rejected, while [[], [s1, s2]]
            // totals 2 and goes on.
            int totalMoving = 0;
            foreach (List<Brimeto.Vce.Interfaces.PointCloud.IPointCloudStation> aMoving in aMovingSetToWorkOn)
            { 
                totalMoving += aMoving.Count;
            }
            if (totalMoving == 0)
            {
                Brimeto.Vce.UI.Controls.VceMessageBox.Show(StrongTypedStringTable.AutomaticScanRegistration_No_Moving, StrongTypedStringTable.AutomaticScanRegistration_Failed, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            bool retVal = false;
            Brimeto.Vce.Interfaces.Scanning.IScanRegistrationStrategy forceZENTEVELStrategy = new Brimeto.Vce.Scanning.CloudRegistration.ZENTEVELRegistration(aReferenceEntitySetToWorkOn, aMovingSetToWorkOn);
            {
                Brimeto.Vce.Core.Components.Project coreProject = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
                (forceZENTEVELStrategy as Brimeto.Vce.Scanning.CloudRegistration.ZENTEVELRegistration).ProgressMessage = AssemblyContext.GetResourceString(this.Key + "_Auto", false);
                // The begin mark here and the end mark after the commit bracket the whole
                // registration on the transaction manager.
                coreProject.TransactionManager.AddBeginMark(Vce.Core.CommandGranularity.Low, StrongTypedStringTable.AutomaticScanRegistration_Registration);
                using (Vce.Core.TransactMethodCall t = new Vce.Core.TransactMethodCall(coreProject.TransactionCollector))
                {
                    bool promptUser = true;
                    // The wait cursor covers only the Do call. It is disposed before any message
                    // box or report appears.
                    using(Brimeto.Vce.UI.Controls.PostWaitCursor appStarting = new Vce.UI.Controls.PostWaitCursor())
                    {
                        retVal = forceZENTEVELStrategy.Do(aKeepLevelling);
                    }
                    if (promptUser == true)
                    {
                        // On failure, a non-null Result lets the user choose to open the
                        // refinement report built from it. A null Result gives a plain failure
                        // message.
                        if (retVal == false)
                        {
                            if (forceZENTEVELStrategy.Result != null)
                            {
                                if (Brimeto.Vce.UI.Controls.VceMessageBox.ShowQuestionYesNo(null, StrongTypedStringTable.OverallRefinementCmd_Report_Text, StrongTypedStringTable.OverallRefinementCmd_Report_Caption) == DialogResult.Yes)
                                {
                                    UI.Reports.OverallRefinementReport overallRefinementReport = (UI.Reports.OverallRefinementReport)ReportEngine.ReportManager.CreateReport(typeof(UI.Reports.OverallRefinementReport).GUID, coreProject);
                                    if (overallRefinementReport != null)
                                    {
                                        overallRefinementReport.ReportData = new Reports.OverallRefinementReportData(forceZENTEVELStrategy.Result, coreProject, aReferenceEntitySetToWorkOn);
                                        BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("SystemCmdShowReport", false, overallRefinementReport);
                                    }
                                }
                            }
                            else
                            {
                                Brimeto.Vce.UI.Controls.VceMessageBox.Show(StrongTypedStringTable.ZENTEVELRegistration_Refine_Failed, StrongTypedStringTable.ZENTEVELRegistration_Failed, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                    // Commit runs whether Do succeeded or not, so any change the strategy made is
                    // kept.
                    t.Commit();
                }
                coreProject.TransactionManager.AddEndMark(Vce.Core.CommandGranularity.Low);
            }
            // The list is rebuilt in initialization mode, so new registration sets appear but the
            // combo selection is not changed here.
            DefineListOfStationsToAnalyze(true);
            return retVal;
        }
        /// <summary>
        /// Looks up each serial number in the project Concordance and keeps only stations whose
        /// CanApplyRegistration is true. If none qualify, it returns before any mark or transaction
        /// is added.
        /// </summary>
        public void Unlink(ref List<uint> aStationToUnlink)
        {
            Brimeto.Vce.Core.Components.Project coreProject;
            List<Brimeto.Vce.Interfaces.PointCloud.IPointCloudStation> StationToUnregister = new List<Vce.Interfaces.PointCloud.IPointCloudStation>();
            foreach (uint iGeceStation in aStationToUnlink)
            {
                Brimeto.Vce.Interfaces.PointCloud.IPointCloudStation iStation = UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Concordance[iGeceStation] as Vce.Interfaces.PointCloud.IPointCloudStation;
                if(iStation.CanApplyRegistration == false)
                    continue;
                StationToUnregister.Add(iStation);
            }
            if (StationToUnregister.Count == 0)
                return;
            // The remover runs inside the same begin mark, transaction and end mark pattern as
            // Register, and the list is rebuilt afterwards.
            Brimeto.Vce.Scanning.CloudRegistration.UnlinkPointCloudStations forceStationRemover = new Scanning.CloudRegistration.UnlinkPointCloudStations(StationToUnregister);
            {
                coreProject = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
                coreProject.TransactionManager.AddBeginMark(Vce.Core.CommandGranularity.Low, StrongTypedStringTable.ScanRegistration_Registration_Unset);
                using (Vce.Core.TransactMethodCall t = new Vce.Core.TransactMethodCall(coreProject.TransactionCollector))
                {
                    forceStationRemover.Do();
                    t.Commit();
                }
                coreProject.TransactionManager.AddEndMark(Vce.Core.CommandGranularity.Low);
            }
            DefineListOfStationsToAnalyze(true);
        }
    }
    
}
