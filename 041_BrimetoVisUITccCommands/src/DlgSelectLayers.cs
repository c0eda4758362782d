/*
 * Shows a dialog of layer names as checkboxes and, when Done is pressed, returns the chosen layer
 * indices in m_ulSelectedLayers. The names list and the indices list run in parallel, so list box
 * position i stands for m_lLayerIndices[i], labelled m_lLayerNames[i]. Cancel leaves
 * m_ulSelectedLayers as the copy of the selection that was passed in.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Brimeto.Vce.UI.Controls;

namespace Brimeto.Vis.UI.TccCommands
{
    public class DlgSelectLayers : Form
    {
        public List<UInt32> m_ulSelectedLayers;
        List<UInt32> m_lLayerIndices;
        List<string> m_lLayerNames;

        private System.ComponentModel.IContainer components = null;

        private Button buDone_;
        private Button buCancel_;
        private CheckedListBox liLayers;
        private Button buSelectAll;
        private Button buUnselectAll;
        private IndependentZHelpProvider m_xHelpProvider;

        public DlgSelectLayers(List<UInt32> ulLayers, List<string> sLayers, List<UInt32> ulSelectedLayers, bool bAllLayers)
        {
            InitializeComponent();
            m_lLayerIndices = ulLayers;
            m_lLayerNames = sLayers;
            // The selection is copied so that the caller's list is not changed, even when the
            // dialog is cancelled.
            m_ulSelectedLayers = new List<UInt32>(ulSelectedLayers);
            for (int i = 0; i < m_lLayerIndices.Count; i++)
            {
                // Assumes sLayers has at least as many entries as ulLayers, because a shorter
                // names list throws here.
                liLayers.Items.Add(m_lLayerNames[i], bAllLayers || m_ulSelectedLayers.Contains(m_lLayerIndices[i]));
            }
        }

        private void OnOKClicked(object sender, EventArgs e)
        {
            m_ulSelectedLayers.Clear();
            // Maps checked list positions back to layer indices: with indices [4, 7, 9] and
            // positions 0 and 2 checked, the result is [4, 9].
            foreach (int nItem in liLayers.CheckedIndices)
            {
                m_ulSelectedLayers.Add(m_lLayerIndices[nItem]);
            }
        }

        private void OnSelectAllClicked(object sender, EventArgs e)
        {
            for (int i = 0; i < liLayers.Items.Count; i++)
            {
                liLayers.SetItemChecked(i, true);
            }
        }

        private void OnUnselectAllClicked(object sender, EventArgs e)
        {
            for (int i = 0; i < liLayers.Items.Count; i++)
            {
                liLayers.SetItemChecked(i, false);
            }
        }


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

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DlgSelectLayers));
            this.buDone_ = new System.Windows.Forms.Button();
            this.buCancel_ = new System.Windows.Forms.Button();
            this.liLayers = new System.Windows.Forms.CheckedListBox();
            this.buSelectAll = new System.Windows.Forms.Button();
            this.buUnselectAll = new System.Windows.Forms.Button();
            this.m_xHelpProvider = new Brimeto.Vce.UI.Controls.IndependentZHelpProvider();
            this.SuspendLayout();
            // 
            // buDone_
            // 
            resources.ApplyResources(this.buDone_, "buDone_");
            this.buDone_.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buDone_.Name = "buDone_";
            this.buDone_.UseVisualStyleBackColor = true;
            this.buDone_.Click += new System.EventHandler(this.OnOKClicked);
            // 
            // buCancel_
            // 
            resources.ApplyResources(this.buCancel_, "buCancel_");
            this.buCancel_.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel_.Name = "buCancel_";
            this.buCancel_.UseVisualStyleBackColor = true;
            // 
            // liLayers
            // 
            resources.ApplyResources(this.liLayers, "liLayers");
            this.liLayers.CheckOnClick = true;
            this.liLayers.FormattingEnabled = true;
            this.liLayers.Name = "liLayers";
            // 
            // buSelectAll
            // 
            resources.ApplyResources(this.buSelectAll, "buSelectAll");
            this.buSelectAll.Name = "buSelectAll";
            this.buSelectAll.UseVisualStyleBackColor = true;
            this.buSelectAll.Click += new System.EventHandler(this.OnSelectAllClicked);
            // 
            // buUnselectAll
            // 
            resources.ApplyResources(this.buUnselectAll, "buUnselectAll");
            this.buUnselectAll.Name = "buUnselectAll";
            this.buUnselectAll.UseVisualStyleBackColor = true;
            this.buUnselectAll.Click += new System.EventHandler(this.OnUnselectAllClicked);
            // 
            // DlgSelectLayers
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.buUnselectAll);
            this.Controls.Add(this.buSelectAll);
            this.Controls.Add(this.liLayers);
            this.Controls.Add(this.buCancel_);
            this.Controls.Add(this.buDone_);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.m_xHelpProvider.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.m_xHelpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgSelectLayers";
            this.m_xHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.ResumeLayout(false);

        }
    }
}
