#region Using directives

using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

#endregion

namespace Bentley.Markup
{
/// <summary>
/// Display show/hide and reorder list view columns. It is shown in the Custom Columns Pane and is also available to 
/// embedded client code through the ICustomColumnsController interface.
/// </summary>
public class CustomColumnsControl : System.Windows.Forms.UserControl
{
/// <summary>
/// Constructor.
/// </summary>
/// <param name="controller"> the controller object for this Markup Manager window </param>
/// <param name="listView"> the list view control. </param>
public CustomColumnsControl (IMarkupManagerController controller, ListView listView)
    {
    if (null == controller)
        throw new ArgumentNullException("controller");

    m_controller = controller;

    InitializeComponent();
    
    m_listViewColumn.View = View.Details;
    m_listViewColumn.CheckBoxes = true; 

    // listView must be set before PopulateCustomColInfoList, which reads its Columns; it is not
    // null-checked, so null fails there.
    this.m_listView = listView;
   
    // On this first call the list is empty, so an entry is built for every current header.
    PopulateCustomColInfoList();
    
    m_listView_ViewAllMode = false;

    // Taken after InitializeComponent has applied the resource size, so the control cannot shrink
    // below its designed size.
    this.MinimumSize = this.Size;

    // From here on, user check changes toggle CustomShow; PopulateCheckedListBox sets this flag
    // only around its own adds.
    m_ignoreNotifications = false;

    // form will handle close / show in embedded client
    ICustomColumnsController controller2 = m_controller as ICustomColumnsController;
    // Only controllers that also implement ICustomColumnsController get the OK and Cancel
    // handlers; for other controllers neither handler is subscribed here.
    if (null != controller2)
        {
        controller2.CustomColumnsFormOKButtonClickedEvent += HandleOKButtonClickedEvent;
        controller2.CustomColumnsFormCancelButtonClickedEvent += HandleCancelButtonClickedEvent;
        }
    }

/// <summary>
/// Get the CustomColumnInfo corrsponding to the column header with the given name.
/// </summary>
/// <param name="item"> retrieved item. </param>
/// <param name="name"> column header name. </param>
internal void GetCustomColItem (ref CustomColumnInfo item, string name)
    {
    // If the list was never built, item is left untouched; if no name matches, Find returns null
    // and item becomes null.
    if (null != m_lstCustomColumn)
        item = m_lstCustomColumn.Find(delegate(CustomColumnInfo c)
            {
            // Ordinal, case-sensitive match on header text; with duplicate texts the first entry
            // wins.
            return c.CustomName.Equals(name);
            });
    }


/// <summary>
/// Sort the column list with CustomdisplayIndex and return.
/// </summary>
/// <returns>the list of column info</returns>
internal List<CustomColumnInfo> GetCustomColList()
    {
    // Refreshed first so the result reflects any reorder or resize made directly in the list view.
    PopulateCustomColInfoList();

    // Sorts the shared list in place and returns that same instance. List.Sort is unstable, so
    // entries with equal display indexes may come out in any order.
    m_lstCustomColumn.Sort((System.Comparison<CustomColumnInfo>)((c1, c2) => c1.CustomDisplayIndex.CompareTo(c2.CustomDisplayIndex)));

    return m_lstCustomColumn;
    }

/// <summary>
/// Update the column headers and items of list view control.
/// </summary>
public void UpdateListView ()
    {
    int colNumber = m_listView.Columns.Count;

    // change the current column order to custom column order
    for (int i = 0; i < colNumber; i++)
        {
        // i walks display positions in ascending order; a position with no entry leaves the
        // headers there as they are.
        CustomColumnInfo c = m_lstCustomColumn.Find(delegate(CustomColumnInfo cc) 
            { 
            return cc.CustomDisplayIndex == i; 
            });

        if (null == c)
            // custom column info not set yet. 
            continue;

        for (int j = 0; j < colNumber; j++)
            {
            ColumnHeader h = m_listView.Columns[j];

            if (!h.Text.Equals(c.CustomName))
                continue;

            // Headers are matched by text, so a header whose text no longer matches any entry is
            // never moved.
            h.DisplayIndex = c.CustomDisplayIndex;

            // Width 0 means hidden. A shown column with no positive saved width falls back to the
            // ColumnInfo in the header's Tag, e.g. CustomWidth 0 with a Tag width of 120 gives
            // 120. Tag must hold a ColumnInfo or the cast throws.
            if (c.CustomShow)
                h.Width = (0 >= c.CustomWidth) ? ((ColumnInfo)h.Tag).Width : c.CustomWidth;
            else
                h.Width = 0;

            break;
            }
        }

        m_listView.Invalidate();
    }
    
/// <summary>
/// Update the custom column info list with current setting.
/// </summary>
private void PopulateCustomColInfoList ()
    {
    // The first call builds one entry per header. Later calls only refresh entries whose name
    // matches a header, so headers added later get no entry.
    if (null == m_lstCustomColumn)
        {
        m_lstCustomColumn = new List<CustomColumnInfo>();

        foreach (ColumnHeader h in m_listView.Columns)
            {
            CustomColumnInfo c = new CustomColumnInfo(h.Text);
            
            c.CustomName = h.Text;
            c.CustomWidth = h.Width;
            c.CustomDisplayIndex = h.DisplayIndex;
            c.CustomIndex = h.Index;

            // Width 0 is the hidden convention that UpdateListView also uses.
            if (0 < c.CustomWidth)
                {
                c.CustomShow = true; 
                c.Checked = true;
                }
            else
                {
                c.CustomShow = false;
                c.Checked = false;
                }

            m_lstCustomColumn.Add(c);
                       
            }
        }
    else
        {
        foreach (ColumnHeader h in m_listView.Columns)
            {
            CustomColumnInfo c = m_lstCustomColumn.Find(delegate(CustomColumnInfo cc) 
                { 
                return cc.CustomName.Equals(h.Text); 
                });
            
            if (null != c)
                {
                c.CustomName = h.Text;
                c.CustomDisplayIndex = h.DisplayIndex;
                c.CustomIndex = h.Index;
            
                // Width is only copied when positive, so a hidden column keeps its last visible
                // width to restore when it is shown again.
                if (0 < h.Width)
                    {
                    c.CustomWidth = h.Width;
                    c.CustomShow = true; 
                    c.Checked = true;
                    }
                else
                    {
                    c.CustomShow = false;
                    c.Checked = false;
                    }
                }
            }
        }
    }
    
/// <summary>
/// Populate the item list for showing / hiding and reordering column headers.
/// </summary>
private void PopulateCheckedListBox()
    {
    if (m_listViewColumn.Columns.Count > 0)
        m_listViewColumn.Columns.RemoveAt(0);

    m_listViewColumn.Items.Clear();
    m_listViewColumn.Columns.Clear();
    m_listViewColumn.Clear();
    
    foreach (CustomColumnInfo c in m_lstCustomColumn)
        m_listViewColumn.Items.Remove(c);

    // Refreshed so the dialog lists the current header order and visibility.
    PopulateCustomColInfoList();

    ColumnHeader header = new ColumnHeader();

    string resourceString = m_controller.GetLocalizedString (MarkupManagerLocalizableStrings.LABEL_ShowHideColumns);
    
    // Fallback in case markup manager doesn't implement GetLocalizedString with static resource strings (for legacy clients)
    if (String.IsNullOrEmpty (resourceString))
        resourceString = MarkupManagerCoreControl.GetLocalizedStringFromResourceManager 
            (MarkupManagerLocalizableStrings.LABEL_ShowHideColumns.ToString());

    header.Text = resourceString;
    header.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;

    // Starting width only; it is replaced after the items are added.
    header.Width = 187;
    header.AutoResize(ColumnHeaderAutoResizeStyle.None);

    m_listViewColumn.Columns.Add(header);

   // sort columns with CustomDisplayIndex
   m_lstCustomColumn.Sort((System.Comparison<CustomColumnInfo>)((c1, c2) => c1.CustomDisplayIndex.CompareTo(c2.CustomDisplayIndex)));


    foreach (CustomColumnInfo c in m_lstCustomColumn)
        {
        // The column at display position 0 is fixed. It is listed grayed, or left out entirely
        // when hidden, unless ViewAllMode is set.
        if (0 == c.CustomDisplayIndex)     // index column cannot hide.
            {
            if (false == c.CustomShow && false == m_listView_ViewAllMode)
                continue;

            c.ForeColor = SystemColors.GrayText;
            }

        // check notifications raised while adding are ignored
        m_ignoreNotifications = true;
        m_listViewColumn.Items.Add(c);
        m_ignoreNotifications = false;
        }

    // Width -1 sizes the single column to its longest item.
    m_listViewColumn.Columns[0].Width = -1;            
    } 

/// <summary>
/// Handle Load event.
/// </summary>
/// <param name="sender">sender</param>
/// <param name="e">e</param>
private void CustomColumnsForm_Load (object sender, System.EventArgs e)
    {
    PopulateCheckedListBox();
    }

/// <summary>
/// Handle Shown event.
/// </summary>
/// <param name="sender">sender</param>
/// <param name="e">e</param>
private void CustomColumnsForm_Shown (object sender, System.EventArgs e)
    {
    // Expects at least one item; Items[0] throws on an empty list. Both move buttons start
    // disabled because row 0 cannot move.
    m_listViewColumn.Items[0].Selected = true;
    m_listViewColumn.Items[0].EnsureVisible(); // style bug. first item is hidden.

    m_btnMoveUp.Enabled = false;
    m_btnMoveDown.Enabled = false;
    }

/// <summary>
/// Handle OK button click event for embedded client.
/// </summary>
/// <param name="sender">sender</param>
/// <param name="e">e</param>
private void HandleOKButtonClickedEvent (object sender, System.EventArgs e)
    {
    foreach (CustomColumnInfo item in m_listViewColumn.Items)
        {
        CustomColumnInfo c = m_lstCustomColumn.Find (delegate(CustomColumnInfo cc) 
            { 
            return cc.CustomName.Equals(item.CustomName); 
            }); 
        
        if (null != c)
            {
            c.CustomWidth = item.CustomWidth;
            c.CustomShow = item.CustomShow;
            c.CustomDisplayIndex = item.CustomDisplayIndex;
            }
        }

        // The list view is updated first, then the dialog rows are cleared so the next showing
        // rebuilds them.
        UpdateListView();

        m_listViewColumn.Items.Clear();
        m_listViewColumn.Columns.Clear();
        m_listViewColumn.Clear();

        foreach (CustomColumnInfo c in m_lstCustomColumn)
            m_listViewColumn.Items.Remove(c);
    }

/// <summary>
/// Handle Cancel button click event for embedded client.
/// </summary>
/// <param name="sender">sender</param>
/// <param name="e">e</param>
private void HandleCancelButtonClickedEvent (object sender, System.EventArgs e)
    {
    m_listViewColumn.Items.Clear();
    m_listViewColumn.Columns.Clear();
    m_listViewColumn.Clear();

    foreach (CustomColumnInfo c in m_lstCustomColumn)
        m_listViewColumn.Items.Remove(c);
    }

/// <summary>
/// Handle Move up button click event.
/// </summary>
/// <param name="sender">sender</param>
/// <param name="e">e</param>    
private void m_btnMoveUp_Click (object sender, System.EventArgs e)
    {
    // MultiSelect is off, so this loop sees at most one item. There is no top check: the button is
    // disabled for rows 0 and 1, which keeps index-1 at 1 or more and never swaps with the fixed
    // row.
    ListView.SelectedListViewItemCollection selectedItem = this.m_listViewColumn.SelectedItems;
    foreach (CustomColumnInfo item in selectedItem)
        {
        int index = item.Index;
        // Swapping display indexes with the neighbour keeps them a permutation, e.g. row 3 goes
        // 3→2 and row 2 goes 2→3.
        item.CustomDisplayIndex--;

        CustomColumnInfo nextItem = (CustomColumnInfo)m_listViewColumn.Items[index-1];
        nextItem.CustomDisplayIndex++;

        m_listViewColumn.Items.RemoveAt(index);
        m_listViewColumn.Items.Insert(index-1, item);
        m_listViewColumn.Items[index-1].Selected = true;
        m_listViewColumn.Items[index-1].EnsureVisible();
        }

    m_listViewColumn.Focus();
    }

/// <summary>
/// Handle Move down button click event.
/// </summary>
/// <param name="sender">sender</param>
/// <param name="e">e</param>    
private void m_btnMoveDown_Click (object sender, System.EventArgs e)
    {
    ListView.SelectedListViewItemCollection selectedItem = this.m_listViewColumn.SelectedItems;
    foreach (CustomColumnInfo item in selectedItem)
        {
        int index = item.Index;
        // The last row cannot move down; return without changing anything.
        if (m_listViewColumn.Items.Count-1 == index)
            {
            m_listViewColumn.Focus();
            return;
            }

        item.CustomDisplayIndex++;

        CustomColumnInfo nextItem = (CustomColumnInfo)m_listViewColumn.Items[index+1];
        nextItem.CustomDisplayIndex--;

        m_listViewColumn.Items.RemoveAt(index);
        m_listViewColumn.Items.Insert(index+1, item);
        m_listViewColumn.Items[index+1].Selected = true;
        m_listViewColumn.Items[index+1].EnsureVisible();
        }

    m_listViewColumn.Focus();
    }

/// <summary>
/// Handle ItemChecked event.
/// </summary>
/// <param name="sender">sender</param>
/// <param name="e">e</param>    
private void m_listViewColumn_ItemChecked (object sender, ItemCheckedEventArgs e)
    {
    CustomColumnInfo item = (CustomColumnInfo)e.Item;
    if (null == item)
        return;

    // The fixed column is forced back to checked. That re-check raises ItemChecked again and
    // returns here.
    if (0 == item.CustomDisplayIndex)    // index column cannot be hided
        {
        item.Checked = true;
        return;
        }
    else
        {
        // Selected before the flag test, so rows added programmatically are selected too.
        item.Selected = true;

        if (m_ignoreNotifications)  // programmatically changed check box
            return;

        // A real user toggle flips visibility; it takes effect only when UpdateListView runs.
        if (item.CustomShow)
            item.CustomShow = false;
        else
            item.CustomShow = true;
        }
    }

/// <summary>
/// Handle ItemSelectionChanged event.
/// </summary>
/// <param name="sender">sender</param>
/// <param name="e">e</param>    
private void m_listViewColumn_ItemSelectionChanged (object sender, ListViewItemSelectionChangedEventArgs e)
    {
    int index;
    ListView.SelectedListViewItemCollection selectedItem = this.m_listViewColumn.SelectedItems;
    foreach (CustomColumnInfo item in selectedItem)
        {
        index = item.Index;
        // Row 1 cannot move up because row 0 is the fixed column.
        if (1 >= index)
            m_btnMoveUp.Enabled = false;
        else
            m_btnMoveUp.Enabled = true;
        
        // Row 0 is fixed and the last row has nowhere to go.
        if (m_listViewColumn.Items.Count-1 == index || 1 > index)     // cannot move index column
            m_btnMoveDown.Enabled = false;
        else
            m_btnMoveDown.Enabled = true;
        }
    }

/// <summary>
/// Set ViewAllMode.
/// </summary>
public bool ViewAllMode
    {
    // Read only in PopulateCheckedListBox, so it must be set before Load to take effect.
    set { this.m_listView_ViewAllMode = value; }
    }

#region Component Designer generated code

/// <summary>
/// Clean up any resources being used.
/// </summary>
/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
protected override void Dispose (bool disposing)
    {
    if (disposing)
        {
        if (null != components)
            components.Dispose();
        }

    base.Dispose(disposing);
    }

/// <summary>
///  This method is required for Windows Forms designer support.
///  Do not change the method contents inside the source code editor. The Forms designer might
///  not be able to load this method if it was changed manually.
/// </summary>
private void InitializeComponent()
    {
    ComponentResourceManager resources = new ComponentResourceManager(typeof(CustomColumnsControl));
    this.m_btnMoveUp = new System.Windows.Forms.Button();
    this.m_btnMoveDown = new System.Windows.Forms.Button();
    this.m_listViewColumn = new System.Windows.Forms.ListView();
    this.m_labelShowHideColumns = new System.Windows.Forms.Label();
    this.SuspendLayout();
    // 
    // m_btnMoveUp
    // 
    resources.ApplyResources(this.m_btnMoveUp, "m_btnMoveUp");
    this.m_btnMoveUp.Name = "m_btnMoveUp";
    this.m_btnMoveUp.UseVisualStyleBackColor = true;
    this.m_btnMoveUp.Click += new System.EventHandler(this.m_btnMoveUp_Click);
    // 
    // m_btnMoveDown
    // 
    resources.ApplyResources(this.m_btnMoveDown, "m_btnMoveDown");
    this.m_btnMoveDown.Name = "m_btnMoveDown";
    this.m_btnMoveDown.UseVisualStyleBackColor = true;
    this.m_btnMoveDown.Click += new System.EventHandler(this.m_btnMoveDown_Click);
    // 
    // m_listViewColumn
    // 
    this.m_listViewColumn.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
    resources.ApplyResources(this.m_listViewColumn, "m_listViewColumn");
    this.m_listViewColumn.AutoArrange = false;
    this.m_listViewColumn.CheckBoxes = true;
    this.m_listViewColumn.FullRowSelect = true;
    this.m_listViewColumn.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
    this.m_listViewColumn.HideSelection = false;
    this.m_listViewColumn.MultiSelect = false;
    this.m_listViewColumn.Name = "m_listViewColumn";
    this.m_listViewColumn.UseCompatibleStateImageBehavior = false;
    this.m_listViewColumn.View = System.Windows.Forms.View.Details;
    this.m_listViewColumn.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.m_listViewColumn_ItemChecked);
    this.m_listViewColumn.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.m_listViewColumn_ItemSelectionChanged);
    // 
    // m_labelShowHideColumns
    // 
    resources.ApplyResources(this.m_labelShowHideColumns, "m_labelShowHideColumns");
    this.m_labelShowHideColumns.Name = "m_labelShowHideColumns";
    // 
    // $this
    // 
    resources.ApplyResources(this, "$this");
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.Controls.Add(this.m_labelShowHideColumns);
    this.Controls.Add(this.m_listViewColumn);
    this.Controls.Add(this.m_btnMoveDown);
    this.Controls.Add(this.m_btnMoveUp);
    this.Name = "CustomColumnsForm";
    this.Load += new System.EventHandler(this.CustomColumnsForm_Load);
    this.ResumeLayout(false);
    this.PerformLayout();

    }
#endregion

#region Private member variables
private IMarkupManagerController m_controller;
private List<CustomColumnInfo> m_lstCustomColumn;
private ListView m_listView;
private bool m_listView_ViewAllMode;
private bool m_ignoreNotifications;
private IContainer components;
private System.Windows.Forms.Button m_btnMoveUp;
private System.Windows.Forms.Button m_btnMoveDown;
private System.Windows.Forms.ListView m_listViewColumn;
private System.Windows.Forms.Label m_labelShowHideColumns;
#endregion
}   // class CustomColumnsControl

/// <summary>
/// Class holding custom column info.
/// </summary>
class CustomColumnInfo : ListViewItem
{
/// <summary>
/// Constructor.
/// </summary>
/// <param name="str">column label string</param>
public CustomColumnInfo(string str) : base (str)
    {}

/// <summary>
/// Get / Set the name of this column. (column header name.)
/// </summary>
public string CustomName
    {
    get { return this.m_name; }
    set { this.m_name = value; }
    }

/// <summary>
/// Get / set the width of this column.
/// </summary>
public int CustomWidth
    {
    get { return this.m_width; }
    set { this.m_width = value; }
    }
    
/// <summary>
/// Get / Set the display order (index) of this column.
/// </summary>
public int CustomDisplayIndex
    {
    get { return this.m_displayIndex; }
    set { this.m_displayIndex = value; }
    }

/// <summary>
/// Get / Set the index of this column.
/// </summary>
public int CustomIndex
    {
    get { return this.m_index; }
    set { this.m_index = value; }
    }
    
/// <summary>
/// Get / Set whether this column is hidden or shown.
/// </summary>
public bool CustomShow
    {
    get { return this.m_bShow; }
    set { this.m_bShow = value; }
    }

#region Private member variables
private string m_name; 
private int m_width;
private int m_displayIndex;         
private int m_index;
private bool m_bShow;
#endregion
}		// class CustomColumnInfo

}   // namespace
