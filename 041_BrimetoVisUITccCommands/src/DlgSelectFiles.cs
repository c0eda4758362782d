/*
 * Shows a dialog that lists the files of an upload collection as checkboxes and, when Done is
 * pressed, writes each check state back into that entry's upload flag. The constructor fills the
 * list in collection order, and OnOKClicked relies on that same order to match list positions to
 * entries, so the collection must not change while the dialog is open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Brimeto.Sdk.Utilities;
using Brimeto.Vce.Services.Tcc;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vis.UI.Core;

namespace Brimeto.Vis.UI.TccCommands {
  public class DlgSelectFiles: Form {
    CFileUploadCollection FileUploadCollection;
    public List<UInt32> m_slSelectedFiles;

    private System.ComponentModel.IContainer components = null;

    private Button buDone_;
    private Button buCancel_;
    private CheckedListBox liFiles;
    private Button buSelectAll;
    private Button buUnselectAll;
    private IndependentZHelpProvider m_xHelpProvider;

    public DlgSelectFiles(CFileUploadCollection oFiles, bool bAllFiles) {
      InitializeComponent();
      FileUploadCollection = oFiles;
      foreach (CFileUploadData rData_t in FileUploadCollection.m_oFiles) {
        // Only the file name part of the path is shown, and an entry starts checked when bAllFiles
        // is set or the entry is already marked for upload.
        liFiles.Items.Add(System.IO.Path.GetFileName(rData_t.m_sFilename), bAllFiles || rData_t.m_bUpload);
      }
    }

    /// <summary>
    /// Runs just before the dialog closes with OK, because Done carries DialogResult.OK; Cancel
    /// skips it and leaves every upload flag as it was.
    /// </summary>
    private void OnOKClicked(object sender, EventArgs e) {
      int i = 0;
      foreach (CFileUploadData rData_t in FileUploadCollection.m_oFiles)
      {
        rData_t.m_bUpload = liFiles.GetItemChecked(i);
        i++;
      }
    }

    private void OnSelectAllClicked(object sender, EventArgs e) {
      for (int i = 0; i < liFiles.Items.Count; i++) {
        liFiles.SetItemChecked(i, true);
      }
    }

    private void OnUnselectAllClicked(object sender, EventArgs e) {
      for (int i = 0; i < liFiles.Items.Count; i++) {
        liFiles.SetItemChecked(i, false);
      }
    }


    protected override void Dispose(bool disposing) {
      if (disposing) {
        if (components != null) {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(DlgSelectFiles));
      this.buDone_ = new System.Windows.Forms.Button();
      this.buCancel_ = new System.Windows.Forms.Button();
      this.liFiles = new System.Windows.Forms.CheckedListBox();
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
      // liFiles
      // 
      resources.ApplyResources(this.liFiles, "liFiles");
      this.liFiles.CheckOnClick = true;
      this.liFiles.FormattingEnabled = true;
      this.liFiles.Name = "liFiles";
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
      // DlgSelectFiles
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.buUnselectAll);
      this.Controls.Add(this.buSelectAll);
      this.Controls.Add(this.liFiles);
      this.Controls.Add(this.buCancel_);
      this.Controls.Add(this.buDone_);
      this.m_xHelpProvider.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
      this.m_xHelpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "DlgSelectFiles";
      this.m_xHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
      this.ShowIcon = false;
      this.ResumeLayout(false);

    }
  }
}
