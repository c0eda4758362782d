/*
 * Keeps the pairwise scan registration panel in step with its command container and with the
 * global selection. When either station combo box changes, the handler asks the container for a
 * matching index in the other combo box and then calls UpdateViews. UpdateViews rebuilds the
 * reference and moving station lists, the windows and the information panel, and then resets the
 * current point pair. The flag kf is cleared while grid selection is set from code, so that
 * ModelEventsCB ignores events during that time. Loaded attaches the grid selection handlers only
 * after the first sync.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabbedMdi;

using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.UIManager.Menu;
using Brimeto.Vce.UI.ScanningCommands;
using Brimeto.Vce.UI.ScanningCommands.DataExtraction;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Transactions;

namespace Brimeto.Vce.UI.ScanningCommands
{
    /// <summary>
    /// Summary description for PairwiseScanRegistrationCmdUI.
    /// </summary>
    public partial class PairwiseScanRegistrationCmdUI : ScanningCommandUI
    {
        private void RegisterForEvents()
        {
            // The same handler is attached to edit, delete and add events, so any change to the
            // model reaches one place.
            ModelEvents.EntityEdited += new EventHandler<EntityEventArgs>(ModelEvents_EntityChanged);
            ModelEvents.EntityDeleted += new EventHandler<EntityEventArgs>(ModelEvents_EntityChanged);
            ModelEvents.EntityAdded += new EventHandler<EntityEventArgs>(ModelEvents_EntityChanged);
        }
        private void DeregisterForEvents()
        {
            // Delegates compare equal by target and method, so these new instances remove the
            // handlers added in RegisterForEvents.
            ModelEvents.EntityEdited -= new EventHandler<EntityEventArgs>(ModelEvents_EntityChanged);
            ModelEvents.EntityDeleted -= new EventHandler<EntityEventArgs>(ModelEvents_EntityChanged);
            ModelEvents.EntityAdded -= new EventHandler<EntityEventArgs>(ModelEvents_EntityChanged);
        }

        private void TransferIfc_DataProcessed()
        {
            // Builds the information panel once per time ay is set to true. Clearing ay makes
            // later calls do nothing until ay is set again.
            if (ay == true)
            {
                
                CreateInformationPanel();
                ay = false;
            }
           
        }

        /// <summary>
        /// The window properties can be null before the windows exist, which is why
        /// DestroyResultsWindow and the index handlers check kl and km.
        /// </summary>
        public ScanRegistrationWindow ResultsWindow
        {
            get { return kk; }
        }

        public ScanRegistrationWindow ReferenceScansWindow
        {
            get { return kl; }
        }

        public ScanRegistrationWindow MovingScansWindow
        {
            get { return km; }
        }

        public void Loaded()
        {
            // UpdateView runs with kf cleared so that ModelEventsCB returns early. The grid
            // handlers are attached afterwards, so this first selection pass does not fire them.
            kf = false;
            UpdateView();
            kf = true;

            ks.SelectionChanged += new EventHandler(m_referenceStationsInfo_SelectionChanged);
            kt.SelectionChanged += new EventHandler(m_movingStationsInfo_SelectionChanged);
            FocusPointPair();
        }

        public void ForceViewsUpdate()
        {
            UpdateViews();
        }

        /// <summary>
        /// Items are added in list order, so each selected index must refer to the same ordering.
        /// An index outside the filled range makes the ComboBox throw. The enable rules need more
        /// than one station. For example, a moving list of 1 disables ku, bi and Cancel and the
        /// "To" side of lb, lc and ld, while a list of 2 enables them.
        /// </summary>
        public void UpdateCombo(List<EntitySelection> aReferenceStationList, int aReferenceSelectedIndex,
            List<EntitySelection> aMovingStationList, int aMovingSelectedIndex)
        {
            kq.Items.Clear();
            foreach (EntitySelection item in aReferenceStationList)
            {
                kq.Items.Add(item.Name);
            }


            kr.Items.Clear();
            foreach (EntitySelection item in aMovingStationList)
            {
                kr.Items.Add(item.Name);
            }
            kq.SelectedIndex = aReferenceSelectedIndex;
            kr.SelectedIndex = aMovingSelectedIndex;

            ku.Enabled = aMovingStationList.Count > 1;
            bi.Enabled = aMovingStationList.Count > 1;
            Cancel.Enabled = aMovingStationList.Count > 1;

            lb.FromEnabled = aReferenceStationList.Count > 1;
            lc.FromEnabled = aReferenceStationList.Count > 1;
            ld.FromEnabled = aReferenceStationList.Count > 1;

            lb.ToEnabled = aMovingStationList.Count > 1;
            lc.ToEnabled = aMovingStationList.Count > 1;
            ld.ToEnabled = aMovingStationList.Count > 1;

            FocusPointPair();
        }
        private void ModelEventsCB(Object sender, ProjectEventArgs e)
        {
            // kf is false while selection or station lists are rebuilt from code, so events raised
            // by that rebuild do not re-enter here.
            if (kf == false)
                return;

            kf = false;
            UpdateView();
            kf = true;
            FocusPointPair();
        }

        /// <summary>
        /// For each selected member that is a PointCloudStation, this selects the first row in each
        /// grid with the same serial number. Other member types are skipped. Every row's
        /// DataBoundItem must be a ScanRegistrationStationInfo or the cast throws. CurrentProject
        /// is dereferenced without a null check.
        /// </summary>
        private void UpdateView()
        {
            ks.ClearSelection();
            foreach (var m in GlobalSelection.SelectedMembers(UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject))
            {
                PointCloudStation point = m as Data.Scanning.PointCloudStation;
                if (point != null)
                {
                    foreach (DataGridViewRow row in ks.Rows)
                    {
                        if (((ScanRegistrationStationInfo)row.DataBoundItem).GetSerialNumber() == point.SerialNumber)
                        {
                            row.Selected = true;
                            break;
                        }
                    }
                }
            }
           
            // The selection is queried again for the moving grid rather than reusing the first
            // pass.
            kt.ClearSelection();
            foreach (var m in GlobalSelection.SelectedMembers(UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject))
            {
                PointCloudStation point = m as Data.Scanning.PointCloudStation;
                if (point != null)
                {
                    foreach (DataGridViewRow row in kt.Rows)
                    {
                        if (((ScanRegistrationStationInfo)row.DataBoundItem).GetSerialNumber() == point.SerialNumber)
                        {
                            row.Selected = true;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when no project is open, unlike UpdateView, which assumes that a project
        /// exists.
        /// </summary>
        private Brimeto.Vce.Core.Components.Project CoreProject
        {
            get
            {
                var up = UIManager.BrimetoOffice.TheOffice.CurrentProject;
                if (up != null)
                {
                    return up.VceCoreProject;
                }
                return null;
            }
        }

        private void UpdateViews()
        {
            // Rebuilds only when the container accepts the pair of indices. The point-pair reset
            // after the if block runs in either case.
            if (CommandContainer.UpdateViews(kq.SelectedIndex, kr.SelectedIndex))
            {
                FillPickedPoints();

                // Clearing kf stops ModelEventsCB from acting while the station lists are rebuilt.
                kf = false;
                kc.Clear();
                if (CommandContainer.ReferenceEntitySelection != null)
                {
                    foreach (PointCloudStation point in CommandContainer.ReferenceEntitySelection.PointCloudStations)
                    {
                        if (point != null)
                        {
                            // A station is skipped when the list already contains its serial
                            // number, so repeated stations appear once.
                            if (!kc.Contains(point.SerialNumber))
                            {
                                String aText = PairwiseScanRegistrationCmd.GetPointCloudStationName(point);
                                ScanRegistrationStationInfo scanInfo = new ScanRegistrationStationInfo(point.SerialNumber, ref ax);
                                scanInfo.StationName = aText;
                                kc.Add(scanInfo);
                            }
                        }
                    }
                }

                kd.Clear();
                if (CommandContainer.MovingEntitySelection != null)
                {
                    foreach (PointCloudStation point in CommandContainer.MovingEntitySelection.PointCloudStations)
                    {
                        if (point != null)
                        {
                            if (!kd.Contains(point.SerialNumber))
                            {
                                String aText = PairwiseScanRegistrationCmd.GetPointCloudStationName(point);
                                ScanRegistrationStationInfo scanInfo = new ScanRegistrationStationInfo(point.SerialNumber, ref ax);
                                scanInfo.StationName = aText;
                                kd.Add(scanInfo);
                            }
                        }
                    }
                }
                kf = true;
                // Creates the results window before refreshing the scan windows and the panel,
                // which follow the newly built lists.
                CreateResultsWindow();
                UpdateScanWindows();
                CreateInformationPanel();
            }
            // Unchecks kw and clears the pair selection every time, so no pick from the previous
            // pair stays active.
            kw.Checked = false;
            ReInitPointPair();
            SelectPointPair(null);
            SetCommandStatus();
        }
        private void m_referenceStationList_IndexChanged(object sender, System.EventArgs e)
        {
            int oldMovingIndex = 0;

            if (CommandContainer != null)
            {
                // The container chooses the moving index that goes with the new reference.
                oldMovingIndex = CommandContainer.DetermineNewMove(kq.SelectedIndex, kr.SelectedIndex);
                // Assigning a different SelectedIndex raises the combo box's SelectedIndexChanged
                // event, so any handler attached to it runs before UpdateViews here.
                if (kr.SelectedIndex != oldMovingIndex)
                {
                    kr.SelectedIndex = oldMovingIndex;
                }
                UpdateViews();
                if (kl != null)
                {
                    // The reference window is retitled only when the setting asks for it. Both the
                    // MDI tab and the form get the text, and the tab may be null.
                    if (InputSettings.DisplayScansInViewTitle)
                    {
                        MdiTab tab = BrimetoOffice.TheOffice.MainWindow.AppMdiManager.TabFromForm(kl);
                        if (tab != null)
                        {
                            tab.Text = StrongTypedStringTable.ScanRegistration_Reference_Scans + " "  + kq.Text;
                        }
                        kl.Text = StrongTypedStringTable.ScanRegistration_Reference_Scans + " "  + kq.Text;

                    }
                }
            }
        }

        private void m_movingStationList_IndexChanged(object sender, System.EventArgs e)
        {
            int oldReferenceIndex = 0;
            if (CommandContainer != null)
            {
                // Mirrors the reference handler: the container chooses the reference index that
                // goes with the new moving selection.
                oldReferenceIndex = CommandContainer.DetermineNewReference(kq.SelectedIndex, kr.SelectedIndex);
                if (kq.SelectedIndex != oldReferenceIndex)
                {
                    kq.SelectedIndex = oldReferenceIndex;
                }
                UpdateViews();
                if (km != null)
                {
                    if (InputSettings.DisplayScansInViewTitle)
                    {
                        MdiTab tab = BrimetoOffice.TheOffice.MainWindow.AppMdiManager.TabFromForm(km);
                        if (tab != null)
                        {
                            tab.Text = StrongTypedStringTable.ScanRegistration_Moving_Scans + " "  + kr.Text;
                        }
                        km.Text = StrongTypedStringTable.ScanRegistration_Moving_Scans + " "  + kr.Text;
                    }
                }
            }
        }

        private void FillPickedPoints()
        {
            // Empties both picked-point lists, then resets the pair and refreshes the feedback so
            // that no old picks are shown.
            kh.Clear();

            //set both lists to empty
            ki.Clear();

            ReInitPointPair();
            UpdatePickedPointFeedback();
        }

        private void DestroyResultsWindow()
        {

            // Does nothing unless both scan windows exist. It removes only the overlay geometry
            // and leaves the windows open.
            if ((kl == null) || (km == null))
                return;
            kl.RemoveOverlayGeometry(kn);
            km.RemoveOverlayGeometry(la);
        }
    }
}
