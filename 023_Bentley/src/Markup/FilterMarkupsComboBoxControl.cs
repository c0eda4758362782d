#region Using directives

using System;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using Bentley.UI.Controls.WinForms;

#endregion

namespace Bentley.Markup
{
/// <summary>
/// UI for filter markups combo box
/// </summary>
internal class FilterMarkupsComboBoxControl : IconToolStripComboBox
{
/// <summary>
/// Constructor
/// </summary>
/// <param name="controller">Markup Manager Controller object</param>
private FilterMarkupsComboBoxControl (IFilterMarkupsController controller)
    {
    // The constructor is private, so instances are created only from within this class.
    m_controller = controller;

    this.BeginUpdate();
        this.Items.Clear();

    // populate the items and icons on the Filter Markup drop down:
    if (m_controller.IsMarkupEditingAllowedOnActive())
        {
        Image icon = m_controller.GetIconBitmapByName(MarkupManagerIconBitmapNames.MarkupDialog, new System.Drawing.Size(16, 16));
        this.Items.Add (new Bentley.UI.Controls.WinForms.IconComboItem (m_controller.GetLocalizedString(MarkupManagerLocalizableStrings.LABEL_FilterActiveMarkups), 0, icon, null));
        }

    Image icon2 = m_controller.GetIconBitmapByName(MarkupManagerIconBitmapNames.DesignModel, new System.Drawing.Size(16, 16));
        this.Items.Add (new Bentley.UI.Controls.WinForms.IconComboItem (m_controller.GetLocalizedString(MarkupManagerLocalizableStrings.LABEL_FilterRelatedMarkups), 0, icon2, null));

    Image icon3 = m_controller.GetIconBitmapByName(MarkupManagerIconBitmapNames.GlobalDisplay, new System.Drawing.Size(16, 16));
        this.Items.Add (new Bentley.UI.Controls.WinForms.IconComboItem (m_controller.GetLocalizedString(MarkupManagerLocalizableStrings.LABEL_FilterAllMarkups), 0, icon3, null));


    // Runs between BeginUpdate and EndUpdate, so property changes cause no intermediate repaints.
    this.Initialize();
    this.EndUpdate();

    // select the first item
    this.SelectedIndex = 0;
    // Subscribed only after the initial selection, so setting index 0 does not call
    // OnSelectedFilterChanged.
    m_currentMarkupFilter = this.GetSelectedMarkupFilter();
    this.SelectedIndexChanged += new System.EventHandler(filterComboBox_SelectedIndexChanged);
    }

/// <summary>
/// Initialize the filter markup combo box
/// </summary>
private void Initialize()
{
    //
    // filterComboBox
    //
    this.Name = "filterComboBox";
    this.Enabled = true;
    this.Visible = true;
    this.AutoSize = false;
    // Matches the most entries the list can hold, three, so the drop-down never scrolls.
    this.MaxDropDownItems = 3;

    this.BackColor = System.Drawing.SystemColors.Window;
    this.CurrentItem = null;
    this.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
    this.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
}
    

    /// <summary>
    /// Get the Selected Markup Filter from the combo box selection
    /// </summary>
    /// <returns>The selected item in the drop down list</returns>
    public string GetSelectedMarkupFilter ()
    {
    // Returns the localized display text, so filters are identified by text. Throws when nothing
    // is selected (SelectedIndex -1).
    return (this.Items[this.SelectedIndex].ToString());
    }

    /// <summary>
    /// Handles the event raised on selecting an item in the combo box
    /// </summary>
    /// <param name="sender">The Sender object</param>
    /// <param name="e">See the System.EventArgs class in the .NET Class Library help</param>
    private void filterComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
    m_currentMarkupFilter = GetSelectedMarkupFilter();
    // The controller is notified after m_currentMarkupFilter is updated.
    m_controller.OnSelectedFilterChanged();
    }

#region Private member variables
private IFilterMarkupsController m_controller;
private string m_currentMarkupFilter;
#endregion

}
}
