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
    /// UI for Markup Delete context menu item
    /// </summary>
    public class MarkupDeleteMenuItem : ToolStripMenuItem
        {

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="controller">Markup Manager Controller object</param>
        public MarkupDeleteMenuItem(IMarkupManagerController controller)
            {
            if (null == controller)
                throw new ArgumentNullException("controller");

            m_controller = controller;

            this.Initialize();
            }

        /// <summary>
        /// Initialize the Markup Delete context menu item
        /// </summary>
        private void Initialize()
            {
            // Disabled until a selection event reports selected markups while editing is allowed.
            this.Enabled = false;
            // Visibility follows editing permission and is recomputed after each selection change.
            this.Visible = m_controller.IsMarkupEditingAllowedOnActive();
            // The controller icon wins over the resource image.
            Image icon = m_controller.GetIconBitmapByName(MarkupManagerIconBitmapNames.Delete, new System.Drawing.Size(24, 24));
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MarkupManagerCoreControl));
            resources.ApplyResources(this, "markupDeleteMenuItem");
            if (null != icon)
                {
                this.Image = icon;
                }
            else
                {
                // With no controller icon, black in the resource image is drawn transparent.
                this.ImageTransparentColor = Color.Black;
                }
            
            this.Click += new EventHandler(deleteMarkupButton_Click);
            m_controller.MarkupSelectionChangedEvent += new MultipleMarkupsEventHandler(HandleMarkupSelectionChangedEvent);
            }

        /// <summary>
        /// Handles the event raised when the Markup selection changes in the Markup Manager 
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="selectedMarkupFileNames">Selected markup file names</param>
        /// <param name="selectedMarkupNames">Selected markup names</param>
        private void HandleMarkupSelectionChangedEvent(object sender, IList<string> selectedMarkupFileNames, IList<string> selectedMarkupNames)
            {
            // Both file and markup lists must be non-empty and editing allowed to enable the item.
            if ((selectedMarkupFileNames.Count > 0) && (selectedMarkupNames.Count > 0) 
                && m_controller.IsMarkupEditingAllowedOnActive() )
                {
                this.Enabled = true;
                }
            else
                {
                this.Enabled = false;
                }

            this.Visible = m_controller.IsMarkupEditingAllowedOnActive();
            }

        /// <summary>
        /// Handles the event raised when the user clicks the Delete Markup context menu item.
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="e">See the System.EventArgs class in the .NET Class Library help</param>
        private void deleteMarkupButton_Click(object sender, EventArgs e)
            {
            // Acts on the controller's current selection, not on the event's name lists.
            m_controller.DeleteSelectedMarkups();
            }

        #region Private member variables
        private IMarkupManagerController m_controller;
        #endregion
        }    // class 
}   // namespace
