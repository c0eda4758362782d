/*
 * Asks the user what to do about the mapping of one feature code and returns the answer as a
 * DialogResult: Cancel, Yes from the create button, or No from the revise button. Revise is the
 * accept button and Cancel the cancel button. When a code is given, OnLoad fills it into the
 * question text and shows the system question icon.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Brimeto.Sdk.Features;

namespace Brimeto.Vce.UI.ScanningCommands.DataExtraction
{
    /// <summary>
    /// Summary description for ResolveMappingDlg.
    /// </summary>
    public class ResolveMappingDlg : System.Windows.Forms.Form
    {
        private string m_sFeatureCode = null;           // the code of the feature whose mapping is to be resolved

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel m_tlpButtonContainer;
        private Button btnCancel;
        private Button btnCreate;
        private Button btnRevise;
        private Label m_lblQuestion;
        private PictureBox m_ctrlIcon;

        public ResolveMappingDlg()
        {
            m_sFeatureCode = null;
            InitializeComponent();
        }

        public ResolveMappingDlg(string featureCode)
        {
            m_sFeatureCode = featureCode;
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // With the parameterless constructor the code stays null, so the label keeps its
            // resource text unformatted and no icon is shown.
            if (m_sFeatureCode != null)
            {
                m_lblQuestion.Text = string.Format(m_lblQuestion.Text, m_sFeatureCode);
                Bitmap bitmap = SystemIcons.Question.ToBitmap();
                // The picture box is sized to the bitmap so the icon shows at its own size.
                m_ctrlIcon.Size = bitmap.Size;
                m_ctrlIcon.Image = bitmap;
            }

        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResolveMappingDlg));
            this.m_tlpButtonContainer = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnCreate = new System.Windows.Forms.Button();
            this.btnRevise = new System.Windows.Forms.Button();
            this.m_lblQuestion = new System.Windows.Forms.Label();
            this.m_ctrlIcon = new System.Windows.Forms.PictureBox();
            this.m_tlpButtonContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ctrlIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // m_tlpButtonContainer
            // 
            resources.ApplyResources(this.m_tlpButtonContainer, "m_tlpButtonContainer");
            this.m_tlpButtonContainer.Controls.Add(this.btnCancel, 0, 0);
            this.m_tlpButtonContainer.Controls.Add(this.btnCreate, 1, 0);
            this.m_tlpButtonContainer.Controls.Add(this.btnRevise, 2, 0);
            this.m_tlpButtonContainer.Name = "m_tlpButtonContainer";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnCreate
            // 
            resources.ApplyResources(this.btnCreate, "btnCreate");
            this.btnCreate.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.UseVisualStyleBackColor = true;
            // 
            // btnRevise
            // 
            resources.ApplyResources(this.btnRevise, "btnRevise");
            this.btnRevise.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnRevise.Name = "btnRevise";
            this.btnRevise.UseVisualStyleBackColor = true;
            // 
            // m_lblQuestion
            // 
            resources.ApplyResources(this.m_lblQuestion, "m_lblQuestion");
            this.m_lblQuestion.Name = "m_lblQuestion";
            // 
            // m_ctrlIcon
            // 
            resources.ApplyResources(this.m_ctrlIcon, "m_ctrlIcon");
            this.m_ctrlIcon.Name = "m_ctrlIcon";
            this.m_ctrlIcon.TabStop = false;
            // 
            // ResolveMappingDlg
            // 
            this.AcceptButton = this.btnRevise;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.m_lblQuestion);
            this.Controls.Add(this.m_ctrlIcon);
            this.Controls.Add(this.m_tlpButtonContainer);
            this.Name = "ResolveMappingDlg";
            this.ShowIcon = false;
            this.m_tlpButtonContainer.ResumeLayout(false);
            this.m_tlpButtonContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ctrlIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
