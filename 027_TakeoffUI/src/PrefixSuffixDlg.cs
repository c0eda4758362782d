/*
 * Shows a modal list of PPPrefix entries and marks the user's choice back on the caller's list.
 * The caller supplies the list through the second constructor or DataList. Load copies it into the
 * list box in order. OK or a double-click then sets Selected on every entry that Same() matches
 * with the chosen one, so the caller reads the result from the same list objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Takeoff.Reports;
using Brimeto.Vce.Reports;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace Takeoff.UI
{
    public class PrefixSuffixDlg : System.Windows.Forms.Form
    {
        public PrefixSuffixDlg(ICommand Invoker)
        {
            InitializeComponent();
            Initialize(Invoker);
        }

        public PrefixSuffixDlg(System.Collections.Generic.List<PPPrefix> dataList, ICommand Invoker)
        {
            m_dataList = dataList;

            InitializeComponent();
            Initialize(Invoker);
        }

        private void Initialize(ICommand Invoker)
        {
            // Runs after InitializeComponent, because ApplyResources sets the form's Text there
            // and would otherwise overwrite this; the invoker's cleaned caption and " - " are put
            // in front of that title.
            this.Text = Invoker.CleanCaption() + " - " + this.Text;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Takeoff.UI.PrefixSuffixDlg));
            this.label5 = new System.Windows.Forms.Label();
            this.xPPPrefixes = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.okBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.MaximumSize = new System.Drawing.Size(281, 66);
            this.label5.MinimumSize = new System.Drawing.Size(281, 66);
            this.label5.Name = "label5";
            // 
            // xPPPrefixes
            // 
            resources.ApplyResources(this.xPPPrefixes, "xPPPrefixes");
            this.xPPPrefixes.FormattingEnabled = true;
            this.xPPPrefixes.Name = "xPPPrefixes";
            this.xPPPrefixes.SelectedIndexChanged += new System.EventHandler(this.xPPPrefixes_SelectedIndexChanged);
            this.xPPPrefixes.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.xPPPrefixes_MouseDoubleClick);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cancelBtn
            // 
            resources.ApplyResources(this.cancelBtn, "cancelBtn");
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.UseVisualStyleBackColor = true;
            // 
            // okBtn
            // 
            resources.ApplyResources(this.okBtn, "okBtn");
            this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okBtn.Name = "okBtn";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // PrefixSuffixDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.xPPPrefixes);
            this.Controls.Add(this.cancelBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrefixSuffixDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.PrefixSuffixDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #region Controls

        System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ListBox xPPPrefixes;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.Button cancelBtn;

        #endregion
        #region Attributes

        /// <summary>
        /// The caller's list itself, not a copy: list box positions index straight into it, and
        /// Selected flags are written onto its items.
        /// </summary>
        List<PPPrefix> m_dataList = null;

        #endregion
        #region Properties

        public List<PPPrefix> DataList
        {
            get
            {
                return m_dataList;
            }
            set
            {
                m_dataList = value;
            }
        }

        #endregion
        #region Events

        private void PrefixSuffixDlg_Load(object sender, EventArgs e)
        {
            // m_dataList must be set before the form loads, or this foreach on null throws. Items
            // keep list order, so list box index i is list index i.
            foreach (var prefix in m_dataList)
            {
                xPPPrefixes.Items.Add(prefix);
            }

            // OK stays disabled until SelectedIndexChanged sees an index of 0 or more.
            okBtn.Enabled = false;
        }

        private void xPPPrefixes_SelectedIndexChanged(object sender, EventArgs e)
        {
            okBtn.Enabled = xPPPrefixes.SelectedIndex >= 0;
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            SelectedItems();
        }

        /// <summary>
        /// With no selection (index -1) nothing changes. Selected is only ever set to true here,
        /// never cleared, so flags already true on the list stay true.
        /// </summary>
        private void SelectedItems()
        {
            if (xPPPrefixes.SelectedIndex >= 0)
            {
                PPPrefix chp = (PPPrefix)m_dataList[xPPPrefixes.SelectedIndex];

                foreach (PPPrefix hpSel in m_dataList)
                {
                    if (hpSel.Same(chp))
                    {
                        hpSel.Selected = true;
                    }
                }

            }
        }

        /// <summary>
        /// Acts as select plus OK: it closes with DialogResult OK, the same result the OK button's
        /// DialogResult gives.
        /// </summary>
        private void xPPPrefixes_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            SelectedItems();
            this.DialogResult = DialogResult.OK;
            Close();

        }

        #endregion
    }
}
