#region Using directives

using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using Bentley.UI.Controls.WinForms;
#endregion

namespace Bentley.Markup
    {
    /// <summary>
    /// UI for Delete Markup button
    /// </summary>
    public class DeleteMarkupButton : ToolStripButton
        {

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="controller">Markup Manager Controller object</param>
        public DeleteMarkupButton(IMarkupManagerController controller)
            {
            if (null == controller)
                throw new ArgumentNullException("controller");

            m_controller = controller;

            this.Initialize();
            }

        /// <summary>
        /// Initialize the properties of the Delete Markup button
        /// </summary>
        private void Initialize()
            {
            this.Name = "deleteMarkupButton";
            // Stays disabled until a selection event reports selected markups while editing is
            // allowed.
            this.Enabled = false;
            // Visibility follows editing permission on the active file and is recomputed on every
            // selection change.
            this.Visible = m_controller.IsMarkupEditingAllowedOnActive();
            this.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            // A controller-supplied icon takes precedence over any image applied from resources.
            Image icon = m_controller.GetIconBitmapByName(MarkupManagerIconBitmapNames.Delete, new System.Drawing.Size(24, 24));
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MarkupManagerCoreControl));
            resources.ApplyResources(this, "deleteMarkupButton");
            if (null != icon)
                {
                this.Image = icon;
                }
            else
                {
                // With no controller icon, black pixels in the resource image are drawn
                // transparent.
                this.ImageTransparentColor = Color.Black;
                }
            
            this.Click += new EventHandler(deleteMarkupButton_Click);
            m_controller.MarkupSelectionChangedEvent += new MultipleMarkupsEventHandler(this.HandleMarkupSelectionChangedEvent);
            }

        /// <summary>
        /// Handles the event raised when the user clicks the Delete Markup button
        /// </summary>
        /// <param name="sender">The Sender object</param>
        /// <param name="e">See the System.EventArgs class in the .NET Class Library help</param>
        private void deleteMarkupButton_Click(object sender, EventArgs e)
            {
            // Deletes whatever the controller holds as selected; the names from the last selection
            // event are not used.
            m_controller.DeleteSelectedMarkups();
            }

        /// <summary>
        /// Handles the event raised when the Markup selection changes in the Markup Manager
        /// </summary>
        /// <param name="sender">The Sender object</param>
        /// <param name="selectedMarkupFileNames">Selected markup file names</param>
        /// <param name="selectedMarkupNames">Selected markup names</param>
        private void HandleMarkupSelectionChangedEvent(object sender, IList<string> selectedMarkupFileNames, IList<string> selectedMarkupNames)
            {
            this.Visible = m_controller.IsMarkupEditingAllowedOnActive();
            // Enabled only when both lists are non-empty and editing is allowed; either list empty
            // disables it.
            if ((selectedMarkupFileNames.Count > 0) && (selectedMarkupNames.Count > 0) 
                && m_controller.IsMarkupEditingAllowedOnActive())
                {
                this.Enabled = true;
                }
            else
                {
                this.Enabled = false;
                }
            }

        #region Private member variables
        private IMarkupManagerController m_controller;
        #endregion
        }    // class 
}   // namespace
