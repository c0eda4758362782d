/*
 * Adds a toolbar button that commits pending markups through an ICommitMarkupsController. The
 * controller decides whether the button is visible (commit mode) and whether it is enabled
 * (uncommitted markups exist). That state is checked once at construction and again after each
 * click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Bentley.Markup
    {
    public class CommitMarkupsButton : ToolStripButton
        {
        ICommitMarkupsController m_controller = null;

        public CommitMarkupsButton(ICommitMarkupsController controller)
            {
            if (controller == null)
                throw new ArgumentNullException("controller");

            m_controller = controller;
            InitializeControl();
            }

        private void InitializeControl()
            {
            this.Name = "markupCommitButton";
            // Visibility is set only here, so a later change of commit mode does not show or hide
            // the button.
            this.Visible = m_controller.IsMarkupCommitMode();
            this.Enabled = m_controller.AreAnyUncommittedMarkups();
            this.DisplayStyle = ToolStripItemDisplayStyle.Image;
            Image icon = m_controller.GetIconBitmapByName(MarkupManagerIconBitmapNames.LocalChanges, new Size(24, 24));
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MarkupManagerCoreControl));
            // Runs before the icon is assigned, so when the controller supplies an icon, that icon
            // is the image kept.
            resources.ApplyResources(this, "markupCommitButton");
            if (icon != null)
                this.Image = icon;
            else
                this.ImageTransparentColor = Color.Black;

            this.Click += new System.EventHandler(markupCommitButton_Click);
            }

        private void markupCommitButton_Click(object sender, EventArgs e)
            {
            m_controller.CommitUpdatedMarkups();
            // Re-queries the controller, so the button stays enabled if the commit left some
            // markups uncommitted.
            this.Enabled = m_controller.AreAnyUncommittedMarkups();
            }
        
        /// <summary>
        /// Enables the button without asking the controller, for callers that know a new
        /// uncommitted change exists.
        /// </summary>
        public void EnableMarkupCommitButton()
            {
            this.Enabled = true;
            }
        }
    }
