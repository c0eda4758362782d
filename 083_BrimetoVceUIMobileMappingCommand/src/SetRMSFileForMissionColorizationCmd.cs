/*
 * A dialog that lets the user pick an RMS file for each mission in a list and then saves those
 * choices. The missions dictionary records the file chosen for each mission; a null entry means no
 * file. The combo box selects which mission the file box edits. Each text change in the file box
 * writes to that mission's entry. On OK, each mission that has an existing file gets that path as
 * its NavigationRmsFile. If the project has a name, the file is also copied into the project
 * folder when no file of that name is already there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Castle.Components.DictionaryAdapter;

using Infragistics.Win;
using Infragistics.Win.Misc;

using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.UI.Controls;

using UIManager = Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.MobileMappingCommands
{
    public class SetRMSFileForMissionColorizationCmd : Form
    {
        /// <summary>
        /// Maps each mission to the file path chosen for it, or null when none is chosen or the
        /// typed path does not exist; OK reads it, and the two UI handlers write and read it.
        /// </summary>
        Dictionary<MobileMappingMission, String> missions;

        MobileMappingContainer mobileMappingContainer;
        Project project = null;

        IContainer components;

        StatusProvider statusProvider_;
        Label uxPathLabel;
        Label label1;
        ComboBox uxMissionSelector;
        BrowseFile uxBrowseBox;
        UltraButton uxOkButton;
        UltraButton uxCancelButton;
        GroupBox groupBox1;
        Label uxRmsrSourceLabel;

        public SetRMSFileForMissionColorizationCmd(List<MobileMappingMission> missions)
        {
            // The controls must exist before initializeMissions fills the selector and
            // initializeBrowseBox adds the filter.
            InitializeComponent();

            this.initializeMissions(missions);
            this.initializeBrowseBox();

            // project is only assigned after initializeMissions, so the SelectedIndexChanged
            // raised while filling the selector must not touch it; the Created check in that
            // handler makes it return early during construction.
            this.project = UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            this.mobileMappingContainer = MobileMappingContainer.GetUniqueInstance(this.project);
        }

        private void initializeMissions(List<MobileMappingMission> missions)
        {
            // Each binding entry pairs a mission with display text such as "North : 12", made from
            // its Name and FieldId; ValueMember and DisplayMember below point at the Key and Value
            // of these pairs.
            EditableList<KeyValuePair<MobileMappingMission, String>> binding
                = new EditableList<KeyValuePair<MobileMappingMission,string>>();

            this.missions = new Dictionary<MobileMappingMission, string>();
            foreach (MobileMappingMission mission in missions)
            {
                binding.Add(new KeyValuePair<MobileMappingMission, string>(mission,
                                String.Format("{0} : {1}", mission.Name, mission.FieldId))
                );
                this.missions.Add(mission, null);   // Have to manually check each entry on the user side
    
            }

            this.uxMissionSelector.Enabled = false;  // Locked while the selector is being filled
            this.uxMissionSelector.BeginUpdate();
            {
                this.uxMissionSelector.Items.Clear();
                this.uxMissionSelector.DataSource = new BindingSource(binding, null);
                this.uxMissionSelector.ValueMember = "Key";
                this.uxMissionSelector.DisplayMember = "Value";
                // This raises SelectedIndexChanged, but the handler returns because the form is
                // not created yet.
                this.uxMissionSelector.SelectedIndex = 0;   // Just default to the first one in the list

            } this.uxMissionSelector.EndUpdate();
            this.uxMissionSelector.Enabled = true; // Open selector for missions
        }

        private void initializeBrowseBox()
        {
            this.uxBrowseBox.AddFileFilter(
                new BrowseFile.BrowseFileEditData.FileFilter("RMS Files - See Documentation for Details",
                            "*.rms;"
                ));
        }

        #region OnClick events
        
        private void uxCancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// DialogResult is set to OK before any copying, so it stays OK even if a copy throws
        /// partway through.
        /// </summary>
        private void uxOkButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            String projectDirectory = null;
            String projectName = null;
            // For a ProjectName of C:\Work\Survey.vce, projectDirectory becomes C:\Work\Survey, a
            // folder named after the project file next to it.
            if (string.IsNullOrWhiteSpace(project.ProjectName) == false)
            {
                String projectFolderParentPath = Path.GetDirectoryName(project.ProjectName);
                projectName = Path.GetFileNameWithoutExtension(project.ProjectName);
                projectDirectory = Path.Combine(projectFolderParentPath, projectName);
            }

            foreach (KeyValuePair<MobileMappingMission, String> entry in missions)
            {
                String srcPath = entry.Value;
                MobileMappingMission mission = entry.Key;
                // Missions with no valid file are skipped, so their NavigationRmsFile stays as it
                // was.
                if (String.IsNullOrWhiteSpace(srcPath))
                    continue;

                // Copy rms file to project
                if (String.IsNullOrWhiteSpace(project.ProjectName) == false)
                {
                    // The search covers the project folder and all its subfolders, so a file with
                    // the same name anywhere under it counts as already present and nothing is
                    // copied.
                    if (Directory.GetFiles(projectDirectory, Path.GetFileName(srcPath), SearchOption.AllDirectories).FirstOrDefault() == null)
                    {
                        String fileName = Path.GetFileName(srcPath);
                        String dstRmsPath = Path.Combine(projectDirectory, fileName);
                        if (File.Exists(dstRmsPath))
                        {
                            int counter = 0;
                            String extension = Path.GetExtension(dstRmsPath);
                            while (File.Exists(dstRmsPath))
                            {
                                dstRmsPath = String.Format("{0}_{1}{2}", Path.GetFileNameWithoutExtension(dstRmsPath), counter, extension);
                                ++counter;
                            }
                        }
                        // Passing false makes File.Copy throw rather than overwrite if the target
                        // exists.
                        File.Copy(srcPath, dstRmsPath, false);
                    }
                }

                // Change Navigation RMS 
                mission.NavigationRmsFile = srcPath;
            }

            this.Close();
        }

        private void uxBrowseBox_TextChanged(object sender, EventArgs e)
        {
            // SelectedItem is one of the KeyValuePair entries bound in initializeMissions, so the
            // cast matches what the selector holds.
            var item = (KeyValuePair<MobileMappingMission, string>)uxMissionSelector.SelectedItem;
            var mission = item.Key;
            String filename = uxBrowseBox.Text.Trim();

            // User selected file
            if (File.Exists(filename))
            {
                // An existing file is recorded for the selected mission, and any earlier error
                // mark on the box is cleared.
                this.missions[mission] = filename;
                statusProvider_.SetError(uxBrowseBox, "");
            }
            // User selected blank or a missing file
            else
            {
                // A blank or missing path clears the mission's choice; only a non-blank path that
                // does not exist gets an error mark.
                this.missions[mission] = null;
                if (!string.IsNullOrWhiteSpace(filename))
                {
                    statusProvider_.SetError(uxBrowseBox, DataConnectMessages.RmsrFileReqForProj);
                }
            }
        }

        // Update filename currently being edited in the browse box
        private void uxMissionSelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            var combo = sender as ComboBox;

            // The check stops this handler from running while the constructor fills the selector,
            // before project is set.
            if (null == combo || false == combo.Created)
                return;

            var item = (KeyValuePair<MobileMappingMission, string>)uxMissionSelector.SelectedItem;
            var mission = item.Key;

            // Set browse box initialdirectory to project, if it has one
            if (string.IsNullOrWhiteSpace(project.ProjectName) == false)
            {
                String projectFolderParentPath = Path.GetDirectoryName(project.ProjectName);
                String projectName = Path.GetFileNameWithoutExtension(project.ProjectName);
                // The browse dialog then opens in the same project folder that uxOkButton_Click
                // copies files into.
                uxBrowseBox.InitialDirectory = Path.Combine(projectFolderParentPath, projectName);
            }

            // Set shown file to currently edited one
            this.uxBrowseBox.Text = this.missions[mission];
        }

        #endregion

        #region Designer code

        /// <summary>
        /// Disposing components also disposes statusProvider_, which is created with that
        /// container.
        /// </summary>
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

        /// <summary>
        /// The status provider is registered with components so that Dispose releases it with the
        /// form, and the two handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.statusProvider_ = new Brimeto.Vce.UI.Controls.StatusProvider(this.components);
            this.uxPathLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.uxMissionSelector = new System.Windows.Forms.ComboBox();
            this.uxBrowseBox = new Brimeto.Vce.UI.Controls.BrowseFile();
            this.uxOkButton = new Infragistics.Win.Misc.UltraButton();
            this.uxCancelButton = new Infragistics.Win.Misc.UltraButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.uxRmsrSourceLabel = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxPathLabel
            // 
            this.uxPathLabel.AutoSize = true;
            this.uxPathLabel.Location = new System.Drawing.Point(6, 7);
            this.uxPathLabel.Name = "uxPathLabel";
            this.uxPathLabel.Size = new System.Drawing.Size(64, 13);
            this.uxPathLabel.TabIndex = 1;
            this.uxPathLabel.Text = "File Location";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Select Mission";
            // 
            // uxMissionSelector
            // 
            this.uxMissionSelector.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxMissionSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxMissionSelector.FormattingEnabled = true;
            this.uxMissionSelector.Location = new System.Drawing.Point(83, 30);
            this.uxMissionSelector.Name = "uxMissionSelector";
            this.uxMissionSelector.Size = new System.Drawing.Size(579, 21);
            this.uxMissionSelector.TabIndex = 4;
            this.uxMissionSelector.SelectedIndexChanged += new System.EventHandler(this.uxMissionSelector_SelectedIndexChanged);
            // 
            // uxBrowseBox
            // 
            this.uxBrowseBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxBrowseBox.BackColor = System.Drawing.Color.Transparent;
            this.uxBrowseBox.FilterIndex = 0;
            this.uxBrowseBox.Location = new System.Drawing.Point(83, 4);
            this.uxBrowseBox.MultiSelect = false;
            this.uxBrowseBox.Name = "uxBrowseBox";
            this.uxBrowseBox.Size = new System.Drawing.Size(478, 20);
            this.uxBrowseBox.StatusProvider = null;
            this.uxBrowseBox.TabIndex = 0;
            this.uxBrowseBox.TextChanged += new System.EventHandler(this.uxBrowseBox_TextChanged);
            // 
            // uxOkButton
            // 
            this.uxOkButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.uxOkButton.Location = new System.Drawing.Point(587, 136);
            this.uxOkButton.Name = "uxOkButton";
            this.uxOkButton.Size = new System.Drawing.Size(75, 23);
            this.uxOkButton.TabIndex = 23;
            this.uxOkButton.Text = "OK";
            this.uxOkButton.Click += new System.EventHandler(this.uxOkButton_Click);
            // 
            // uxCancelButton
            // 
            this.uxCancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.uxCancelButton.Location = new System.Drawing.Point(506, 136);
            this.uxCancelButton.Name = "uxCancelButton";
            this.uxCancelButton.Size = new System.Drawing.Size(75, 23);
            this.uxCancelButton.TabIndex = 24;
            this.uxCancelButton.Text = "Cancel";
            this.uxCancelButton.Click += new System.EventHandler(this.uxCancelButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.uxRmsrSourceLabel);
            this.groupBox1.Location = new System.Drawing.Point(12, 59);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(647, 66);
            this.groupBox1.TabIndex = 25;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "RMS File";
            // 
            // uxRmsrSourceLabel
            // 
            this.uxRmsrSourceLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxRmsrSourceLabel.AutoSize = true;
            this.uxRmsrSourceLabel.Location = new System.Drawing.Point(3, 16);
            this.uxRmsrSourceLabel.Name = "uxRmsrSourceLabel";
            this.uxRmsrSourceLabel.Size = new System.Drawing.Size(638, 39);
            this.uxRmsrSourceLabel.TabIndex = 0;
            this.uxRmsrSourceLabel.Text = "Set the RMS file to match for each mission. \r\n\r\nRECOMMENDATION: Place all RMS fil" +
                "es inside the project folder, e.g. Project MyProject has all files inside of a f" +
                "older MyProject.\r\n";
            // 
            // SetRMSFileForMissionColorizationCmd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(671, 170);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.uxMissionSelector);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.uxPathLabel);
            this.Controls.Add(this.uxBrowseBox);
            this.Controls.Add(this.uxOkButton);
            this.Controls.Add(this.uxCancelButton);
            this.Name = "SetRMSFileForMissionColorizationCmd";
            this.Text = "Default RMS File";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
