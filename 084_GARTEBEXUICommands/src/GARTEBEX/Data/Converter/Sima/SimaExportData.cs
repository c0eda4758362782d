/*
 * A user control that gathers export options and hands them to the export command through
 * SubControlData: the chosen linestrings, a surface, two point-handling flags and an optional list
 * of extra stations. StartListening subscribes to the project's station unit changes and to global
 * selection edits, and StopListening, run from Dispose, removes both. When the global selection
 * becomes a single profile view, that view becomes the station editor's alignment and the list is
 * reloaded from its saved stations. Stations typed into the editor are kept in ascending order,
 * and near-duplicates are rejected. A unit or station-provider change re-adds every item so its
 * text is reformatted.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Brimeto.Vce.Alignment;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.LandXML;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Units;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.UIManager;

namespace GARTEBEX.Data.Converter.Sima
{
    /// <summary>
    /// Summary description for SimaExportData.
    /// </summary>
    [CommandSubControl]
    [System.Runtime.InteropServices.GuidAttribute("AB4C7883-AC9E-4621-9BA2-B42EAE8B3C4A")]
    [ToolboxItem(false)]
    public partial class SimaExportData : System.Windows.Forms.UserControl, Brimeto.Vce.UI.Interfaces.ICommandSubControl
    {
        #region Private Fields
        /// <summary>
        /// Guards the subscriptions so StartListening and StopListening each act only once per
        /// change of state; without it, handlers would stack up or an unsubscribe could run without
        /// a matching subscribe.
        /// </summary>
        private bool mListening;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;
        /// <summary>
        /// Shows errors and warnings next to the linestring and surface pickers; SetErrors and the
        /// ValueChanged handlers set and clear its messages.
        /// </summary>
        private StatusProvider mStatusProvider;
        internal System.Windows.Forms.Label lbllSurface;
        internal ComboBoxEntityPicker cboSurface;
        internal System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.CheckBox chkConnectPoint;
        internal System.Windows.Forms.CheckBox chkRemovePointAtCURNDRNT;
        private System.Windows.Forms.Label label1;
        private MemberSelection linestringSelection;
        private StationEdit txtStation;
        private System.Windows.Forms.CheckBox chkAdditionalStations;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        /// <summary>
        /// Holds SimaStation items that AddStation keeps in ascending station order;
        /// GetAdditionalStations reads their values in list order.
        /// </summary>
        private System.Windows.Forms.ListBox lstAdditionalStations;
        private System.Windows.Forms.ContextMenuStrip ctxCmd;
        private System.Windows.Forms.ToolStripMenuItem mnuPopUp;

        #endregion Private Fields
        #region Private Methods

        /// <summary>
        /// Subscribes to the unit changes of the current project's station unit, when that unit is
        /// the concrete Station type, and to global selection edits.
        /// </summary>
        private void StartListening()
        {
            if (!mListening)
            {
                //Alignment
                BrimetoOffice office = BrimetoOffice.TheOffice;
                // With no office or no current project, only the unit-change subscription is
                // skipped; the selection subscription still happens below.
                Project project = office?.CurrentProject?.VceCoreProject;

                if (project != null)
                {
                    IUnits projectUnits = project.Units;

                    IStation projectStation = projectUnits?.Station;

                    // The unit change event exists only on the concrete Station type, so an
                    // IStation of any other type gets no subscription.
                    Brimeto.Vce.Units.Station stationUnit = projectStation as Brimeto.Vce.Units.Station;

                    if (stationUnit != null)
                    {
                        stationUnit.UnitChangeEvent += projectStation_UnitChangeEvent;
                    }
                }

                Brimeto.Vce.Core.GlobalSelection.SelectionEdited += new Brimeto.Vce.Core.ProjectEventHandler(GlobalSelection_SelectionEdited);
                mListening = true;
            }
        }

        /// <summary>
        /// Mirror of StartListening; it looks up the current project again at call time rather than
        /// keeping the one used when subscribing.
        /// </summary>
        private void StopListening()
        {
            if (mListening)
            {
                //Alignment
                BrimetoOffice office = BrimetoOffice.TheOffice;
                Project project = office?.CurrentProject?.VceCoreProject;

                if (project != null)
                {
                    IUnits projectUnits = project.Units;

                    IStation projectStation = projectUnits?.Station;

                    Brimeto.Vce.Units.Station stationUnit = projectStation as Brimeto.Vce.Units.Station;

                    if (stationUnit != null)
                    {
                        stationUnit.UnitChangeEvent -= projectStation_UnitChangeEvent;
                    }
                }

                // Removing a freshly created delegate works because delegate equality compares the
                // target and the method.
                Brimeto.Vce.Core.GlobalSelection.SelectionEdited -= new Brimeto.Vce.Core.ProjectEventHandler(GlobalSelection_SelectionEdited);
                mListening = false;
            }
        }

        /// <summary>
        /// A unit change alters how stations are formatted, so the list is rebuilt to refresh the
        /// text it displays.
        /// </summary>
        private void projectStation_UnitChangeEvent(object sender)
        {
            StationsUpdate();
        }

        #endregion Private Methods

        #region ICommandSubControl Members
        /// <summary>
        /// Built fresh from the current control state on every read.
        /// </summary>
        public Brimeto.Vce.Data.Interfaces.IExportInputData SubControlData
        {
            get
            {
                bool isConnectPoints = chkConnectPoint.Checked;
                bool removePointAtCURNDRNT = chkRemovePointAtCURNDRNT.Checked;
                // Null when no surface is picked or the picked entity is not a Model3D.
                Model3D linestring = this.cboSurface.SelectedEntity() as Model3D;
                bool allowAdditionalStations = this.chkAdditionalStations.Checked;
                // Station values are collected even when the additional-stations option is off;
                // the flag is passed alongside them.
                double[] additionalStations = GetAdditionalStations();

                // Dereferences the current project without null checks, so reading this with no
                // open project throws.
                var selectedLinestrings = this.linestringSelection.SelectedMembers(BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);

                return new ExportCmd.SimaExportInputData(
                    selectedLinestrings,
                    isConnectPoints,
                    removePointAtCURNDRNT,
                    linestring,
                    allowAdditionalStations,
                    additionalStations);
            }
        }

        /// <summary>
        /// Both pickers are cleared first so stale messages vanish, then each picker gets at most
        /// one message, and an error takes precedence over a warning. For example, a dictionary
        /// with both "InvalidLinestring" and "NoCenterline" shows only the error.
        /// </summary>
        public void SetErrors(IDictionary errorList)
        {
            this.mStatusProvider.SetError(this.linestringSelection, String.Empty);
            this.mStatusProvider.SetError(this.cboSurface, String.Empty);

            // A null or empty dictionary means there are no problems, so the pickers stay cleared.
            if (errorList == null || errorList.Count == 0)
            {
                return;
            }
            if (errorList.Contains("InvalidLinestring"))
            {
                // Values are cast to string, so a value of another type throws
                // InvalidCastException.
                this.mStatusProvider.SetError(this.linestringSelection, (string)errorList["InvalidLinestring"]);
            }
            else if (errorList.Contains("NoCenterline"))
            {
                this.mStatusProvider.SetWarning(this.linestringSelection, (string)errorList["NoCenterline"]);
            }
            if (errorList.Contains("InvalidSurface"))
            {
                this.mStatusProvider.SetError(this.cboSurface, (string)errorList["InvalidSurface"]);
            }
            else if (errorList.Contains("NoSurface"))
            {
                this.mStatusProvider.SetWarning(this.cboSurface, (string)errorList["NoSurface"]);
            }
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Any edit clears the picker's status message until the next SetErrors call.
        /// </summary>
        private void linestringSelection_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            this.mStatusProvider.SetError(this.linestringSelection, String.Empty);
        }

        private void cboSurface_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            this.mStatusProvider.SetError(this.cboSurface, String.Empty);
        }

        /// <summary>
        /// The station editor, the list and both buttons are usable only while the
        /// additional-stations option is checked.
        /// </summary>
        private void chkAdditionalStations_CheckedChanged(object sender, EventArgs e)
        {
            txtStation.Enabled = chkAdditionalStations.Checked;
            lstAdditionalStations.Enabled = chkAdditionalStations.Checked;
            btnAdd.Enabled = chkAdditionalStations.Checked;
            btnRemove.Enabled = chkAdditionalStations.Checked;
        }

        private void GlobalSelection_SelectionEdited(object sender, Brimeto.Vce.Core.ProjectEventArgs e)
        {
            RefreshFromSelection();
        }

        /// <summary>
        /// NaN means the editor holds no valid distance. The editor is cleared only when the
        /// station was actually inserted, so a rejected duplicate stays visible.
        /// </summary>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            double station = this.txtStation.Distance;
            if (!double.IsNaN(station))
            {
                if (AddStation(station))
                {
                    this.txtStation.Clear();
                }
            }
            // Focus returns to the editor in every case, so stations can be entered one after
            // another.
            this.txtStation.Focus();
        }

        /// <summary>
        /// Follows the same path as the Add button, but only for value changes whose Cause is None;
        /// any other cause returns early.
        /// </summary>
        private void txtStation_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            if (e.Cause != Brimeto.Sdk.UI.ValueChangeCause.None)
            {
                return;
            }
            double station = this.txtStation.Distance;
            if (!double.IsNaN(station))
            {
                if (AddStation(station))
                {
                    this.txtStation.Clear();
                }
            }
            this.txtStation.Focus();
        }

        private void txtStation_StationProviderChanged(object sender, System.EventArgs e)
        {
            StationsUpdate();
        }

        /// <summary>
        /// Removes items from the highest index down, so each removal leaves the indices still to
        /// be removed unshifted. idx ends as the lowest removed index, and the selection moves to
        /// the item that took its place or to the new last item. For example, removing indices 1
        /// and 3 from five items gives idx 1 and selects item 1 of the remaining three.
        /// </summary>
        private void btnRemove_Click(object sender, System.EventArgs e)
        {
            int idx = 0;
            var selectedIndices = lstAdditionalStations.SelectedIndices.OfType<int>();
            foreach (var index in selectedIndices.OrderByDescending(i => i))
            {
                lstAdditionalStations.Items.RemoveAt(index);
                idx = index;
            }
            // When the list ends up empty, Count - 1 is -1, which clears the selection; with
            // nothing selected, idx stays 0.
            if (idx >= lstAdditionalStations.Items.Count)
            {
                idx = lstAdditionalStations.Items.Count - 1;
            }
            lstAdditionalStations.SelectedIndex = idx;
        }

        /// <summary>
        /// Removes the selected items in the same descending order as btnRemove_Click, but does not
        /// reselect an item afterwards.
        /// </summary>
        private void EventMenuPopUpClick(object sender, EventArgs e)
        {
            var selectedIndices = lstAdditionalStations.SelectedIndices.OfType<int>();

            foreach (var index in selectedIndices.OrderByDescending(idx => idx))
                lstAdditionalStations.Items.RemoveAt(index);
        }
        #endregion Event Handlers

        #region Data Update

        /// <summary>
        /// Only exactly one selected profile view changes the alignment; zero or several selected
        /// views clear it.
        /// </summary>
        private void RefreshFromSelection()
        {
            ISnapIn selSnapIn = this.txtStation.Alignment as ISnapIn;
            var selectedMembers = new List<ProfileView>(Brimeto.Vce.Core.GlobalSelection.SelectedMembers(BrimetoOffice.TheOffice.CurrentProject.VceCoreProject).OfType<ProfileView>());

            if (selectedMembers.Count() == 1)
            {
                if (selSnapIn != null)
                {
                    // When the same profile view, matched by serial number, is already bound,
                    // returning keeps the entered list instead of reloading it.
                    if (selSnapIn.SerialNumber == selectedMembers[0].SerialNumber)
                    {
                        return;
                    }
                }
                ProfileView newAlignment = selectedMembers[0];
                this.txtStation.Alignment = newAlignment;

                // Replaces any entered stations with those stored in this alignment's settings,
                // using the alignment as each item's station provider.
                JapaneseLandXMLSettingsHelper.AlignmentSettings settings = new JapaneseLandXMLSettingsHelper.AlignmentSettings(newAlignment);
                lstAdditionalStations.Items.Clear();
                foreach (double station in settings.AdditionalStations)
                {
                    lstAdditionalStations.Items.Add(new SimaStation(station, newAlignment));
                }
            }
            else
            {
                // The alignment is cleared, but the list items are kept.
                this.txtStation.Alignment = null;
            }
        }

        #endregion Data Update

        /// <summary>
        /// Copies item values in list order, which AddStation keeps ascending; an empty list gives
        /// an empty array.
        /// </summary>
        private double[] GetAdditionalStations()
        {
            double[] stations = new double[lstAdditionalStations.Items.Count];
            for (int idx = 0; idx < lstAdditionalStations.Items.Count; idx++)
            {
                SimaStation simaStation = (SimaStation)lstAdditionalStations.Items[idx];
                stations[idx] = simaStation.Value;
            }
            return stations;
        }

        /// <summary>
        /// Returns false for a station within 0.0001 of an existing one. Otherwise it inserts the
        /// station before the first larger value, or appends it, and selects the new item. For
        /// example, with 10 and 30 listed, adding 20 goes to index 1, while adding 30.00005 is
        /// rejected.
        /// </summary>
        private bool AddStation(double corridorStation)
        {
            for (int idx = 0; idx < lstAdditionalStations.Items.Count; idx++)
            {
                if (Math.Abs(((SimaStation)lstAdditionalStations.Items[idx]).Value - corridorStation) < 0.0001)
                {
                    return false;
                }
            }
            // Clears any multi-selection so only the new item ends up selected.
            lstAdditionalStations.ClearSelected();
            for (int idx = 0; idx < lstAdditionalStations.Items.Count; idx++)
            {
                if (((SimaStation)lstAdditionalStations.Items[idx]).Value > corridorStation)
                {
                    lstAdditionalStations.SelectedIndex = idx;
                    lstAdditionalStations.Items.Insert(idx, new SimaStation(corridorStation, txtStation.StationProvider));
                    return true;
                }
            }
            lstAdditionalStations.SelectedIndex = lstAdditionalStations.Items.Add(new SimaStation(corridorStation, txtStation.StationProvider));
            return true;
        }

        /// <summary>
        /// List item that pairs a fixed station value with the provider used to format it;
        /// StationsUpdate can swap the provider.
        /// </summary>
        private class SimaStation
        {
            private double corridorStation;
            public Brimeto.Vce.Interfaces.Client.IStationComputation StationProvider { get; set; }
            public SimaStation(double station, Brimeto.Vce.Interfaces.Client.IStationComputation provider)
            {
                corridorStation = station;
                StationProvider = provider;
            }
            public double Value { get { return corridorStation; } }
            public override string ToString()
            {
                return Text;
            }
            /// <summary>
            /// Built on every call from the current project's station unit, so the text follows
            /// unit changes once the item is redrawn; it is empty when no project is open.
            /// </summary>
            public string Text
            {
                get
                {
                    Project project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
                    if (project == null)
                    {
                        return string.Empty;
                    }
                    // Casts the project's station unit to the concrete Station type, so a unit of
                    // another type throws.
                    return ((Brimeto.Vce.Units.Station)project.Units.Station).Format(corridorStation, StationProvider).ToString();
                }
            }
        }

        /// <summary>
        /// Points every item at the editor's current station provider, then clears and re-adds the
        /// same objects so the ListBox re-reads their text. Only the single previously selected
        /// index is restored, so a multi-selection collapses to one item.
        /// </summary>
        private void StationsUpdate()
        {
            int selectedIndex = lstAdditionalStations.SelectedIndex;
            var savedStations = new List<SimaStation>(lstAdditionalStations.Items.Count);
            int idx = 0;

            // Save Additional stations in edit mode to new alignment sp
            while (idx < lstAdditionalStations.Items.Count)
            {
                ((SimaStation)lstAdditionalStations.Items[idx]).StationProvider = this.txtStation.StationProvider;
                savedStations.Add((SimaStation)lstAdditionalStations.Items[idx]);
                idx += 1;
            }

            lstAdditionalStations.Items.Clear();

            foreach (var station in savedStations)
            {
                lstAdditionalStations.Items.Add(station);
            }

            lstAdditionalStations.SelectedIndex = selectedIndex;
        }

        #region Clean Up

        /// <summary>
        /// Unsubscribes before disposing, so the selection event reached through the
        /// GlobalSelection type no longer holds a reference to this control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                StopListening();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion Clean Up

        #region Code Generated by Designer

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimaExportData));
            this.lbllSurface = new System.Windows.Forms.Label();
            this.mStatusProvider = new StatusProvider(this.components);
            this.cboSurface = new ComboBoxEntityPicker();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.txtStation = new Brimeto.Vce.UI.Controls.StationEdit();
            this.chkConnectPoint = new System.Windows.Forms.CheckBox();
            this.chkRemovePointAtCURNDRNT = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.linestringSelection = new MemberSelection();
            this.chkAdditionalStations = new System.Windows.Forms.CheckBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.lstAdditionalStations = new System.Windows.Forms.ListBox();
            this.ctxCmd = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuPopUp = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1.SuspendLayout();
            this.ctxCmd.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbllSurface
            // 
            resources.ApplyResources(this.lbllSurface, "lbllSurface");
            this.lbllSurface.BackColor = System.Drawing.Color.Transparent;
            this.lbllSurface.Name = "lbllSurface";
            // 
            // mStatusProvider
            // 
            this.mStatusProvider.ContainerControl = this;
            // 
            // cboSurface
            // 
            resources.ApplyResources(this.cboSurface, "cboSurface");
            this.cboSurface.AllowNone = true;
            this.cboSurface.BackColor = System.Drawing.Color.Transparent;
            this.cboSurface.Name = "cboSurface";
            this.cboSurface.SelectOnAdd = true;
            this.cboSurface.StatusProvider = this.mStatusProvider;
            this.cboSurface.UseSelectionEngine = true;
            this.cboSurface.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.cboSurface_ValueChanged);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.txtStation, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.cboSurface, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.lbllSurface, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.chkConnectPoint, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.chkRemovePointAtCURNDRNT, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.linestringSelection, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.chkAdditionalStations, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.btnAdd, 0, 13);
            this.tableLayoutPanel1.Controls.Add(this.btnRemove, 0, 14);
            this.tableLayoutPanel1.Controls.Add(this.lstAdditionalStations, 0, 15);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // txtStation
            // 
            resources.ApplyResources(this.txtStation, "txtStation");
            this.txtStation.AllowEnterAsInputKey = false;
            this.txtStation.BackColor = System.Drawing.Color.Transparent;
            this.txtStation.Name = "txtStation";
            this.txtStation.StatusProvider = null;
            this.txtStation.StationProviderChanged += new System.EventHandler(this.txtStation_StationProviderChanged);
            this.txtStation.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.txtStation_ValueChanged);
            // 
            // chkConnectPoint
            // 
            resources.ApplyResources(this.chkConnectPoint, "chkConnectPoint");
            this.chkConnectPoint.Name = "chkConnectPoint";
            this.chkConnectPoint.UseVisualStyleBackColor = true;
            this.chkConnectPoint.CheckedChanged += new System.EventHandler(this.chkConnectPoint_CheckedChanged);
            // 
            // chkRemovePointAtCURNDRNT
            // 
            resources.ApplyResources(this.chkRemovePointAtCURNDRNT, "chkRemovePointAtCURNDRNT");
            this.chkRemovePointAtCURNDRNT.Name = "chkRemovePointAtCURNDRNT";
            this.chkRemovePointAtCURNDRNT.UseVisualStyleBackColor = true;
            this.chkRemovePointAtCURNDRNT.CheckedChanged += new System.EventHandler(this.chkRemovePointAtCURNDRNT_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // linestringSelection
            // 
            resources.ApplyResources(this.linestringSelection, "linestringSelection");
            this.linestringSelection.BackColor = System.Drawing.Color.Transparent;
            this.linestringSelection.Name = "linestringSelection";
            this.linestringSelection.StatusProvider = this.mStatusProvider;
            this.linestringSelection.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.linestringSelection_ValueChanged);
            // 
            // chkAdditionalStations
            // 
            resources.ApplyResources(this.chkAdditionalStations, "chkAdditionalStations");
            this.chkAdditionalStations.Name = "chkAdditionalStations";
            this.chkAdditionalStations.UseVisualStyleBackColor = true;
            this.chkAdditionalStations.CheckedChanged += new System.EventHandler(this.chkAdditionalStations_CheckedChanged);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // lstAdditionalStations
            // 
            resources.ApplyResources(this.lstAdditionalStations, "lstAdditionalStations");
            this.lstAdditionalStations.ContextMenuStrip = this.ctxCmd;
            this.lstAdditionalStations.FormattingEnabled = true;
            this.lstAdditionalStations.Name = "lstAdditionalStations";
            this.lstAdditionalStations.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            // 
            // ctxCmd
            // 
            this.ctxCmd.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPopUp});
            this.ctxCmd.Name = "ctxCmd";
            resources.ApplyResources(this.ctxCmd, "ctxCmd");
            // 
            // mnuPopUp
            // 
            this.mnuPopUp.Name = "mnuPopUp";
            resources.ApplyResources(this.mnuPopUp, "mnuPopUp");
            this.mnuPopUp.Click += new System.EventHandler(this.EventMenuPopUpClick);
            // 
            // SimaExportData
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "SimaExportData";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ctxCmd.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code
        #endregion Code Generated by Designer
    }
}
