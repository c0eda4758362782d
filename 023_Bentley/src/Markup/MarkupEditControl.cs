namespace Bentley.Markup
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using Bentley.ECObjects.Instance;

    /// <summary>
    /// Edits one markup's properties through the IMarkupEditFormController. Custom fields use a
    /// combo when the configuration supplies a value list, and a text box otherwise.
    /// </summary>
    public class MarkupEditControl : UserControl
    {
        private IMarkupEditFormController m_controller;
        private IECInstance m_markupDataInstance;

        /// <summary>
        /// Provides a read only view of the file name from the view.
        /// </summary>
        private string m_fileName;

        /// <summary>
        /// Provides a read only view of the original markup name
        /// </summary>
        private string m_name;

        /// <summary>
        /// String values that were set on the view.
        /// </summary>
        private string m_description;
        private string m_status;
        private string m_priority;
        private string m_assignedTo;
        /// <summary>
        /// Holds a DateTime, or null when the markup has no due date.
        /// </summary>
        private object m_boxedDueDate;
        private string m_reviewedBy;
        private string m_approvedBy;
        private string m_template;
        private string m_placemarkLocation;
        private string m_user1;
        private string m_user2;
        private string m_user3;
        private string m_user4;

        /// <summary>
        /// Indicates if the cancel button was clicked
        /// </summary>
        private bool m_cancel;

        /// <summary>
        /// Indicates if we are in read only mode. Read only mode keeps the 
        /// textboxes from being modified.
        /// </summary>
        private bool m_readonly;

        /// <summary>
        /// Requires a non-null strFileName, which is cut at its last backslash for display. The
        /// current values are captured here so that OK writes back only the fields the user
        /// changed.
        /// </summary>
        public MarkupEditControl(string strFileName, string strName, bool isActiveModelInOverlay,
            bool isReadOnly, IMarkupEditFormController controller)
        {
            if (controller == null)
            {
                throw new ArgumentNullException("controller");
            }
            m_controller = controller;

            // This must run after m_controller is assigned, because InitializeComponent calls
            // m_controller.SetAcceptButton and SetCancelButton.
            InitializeComponent();

            m_fileName = strFileName;
            m_name = strName;

            m_markupDataInstance = m_controller.GetMarkupData(strFileName, strName);
            m_description = MarkupDataInstanceHelper.GetStringECValue(m_markupDataInstance, MarkupECClassHelper.Property_Description);
            m_status = MarkupDataInstanceHelper.GetStringECValue(m_markupDataInstance, MarkupECClassHelper.Property_Status);
            m_priority = MarkupDataInstanceHelper.GetStringECValue(m_markupDataInstance, MarkupECClassHelper.Property_Priority);
            m_assignedTo = MarkupDataInstanceHelper.GetStringECValue(m_markupDataInstance, MarkupECClassHelper.Property_AssignedTo);
            m_boxedDueDate = MarkupDataInstanceHelper.GetDateECValue(m_markupDataInstance, MarkupECClassHelper.Property_Ext_DueDate);
            m_reviewedBy = MarkupDataInstanceHelper.GetStringECValue(m_markupDataInstance, MarkupECClassHelper.Property_Ext_ReviewedBy);
            m_approvedBy = MarkupDataInstanceHelper.GetStringECValue(m_markupDataInstance, MarkupECClassHelper.Property_ApprovedBy);
            m_cancel = false;
            m_readonly = isReadOnly;
            m_template = MarkupDataInstanceHelper.GetStringECValue(m_markupDataInstance, MarkupECClassHelper.Property_Ext_Template);
            m_placemarkLocation = MarkupDataInstanceHelper.GetStringECValue(m_markupDataInstance, MarkupECClassHelper.Property_Ext_PlacemarkLocation);
            m_user1 = MarkupDataInstanceHelper.GetStringECValue(m_markupDataInstance, MarkupECClassHelper.Property_Ext_User1);
            m_user2 = MarkupDataInstanceHelper.GetStringECValue(m_markupDataInstance, MarkupECClassHelper.Property_Ext_User2);
            m_user3 = MarkupDataInstanceHelper.GetStringECValue(m_markupDataInstance, MarkupECClassHelper.Property_Ext_User3);
            m_user4 = MarkupDataInstanceHelper.GetStringECValue(m_markupDataInstance, MarkupECClassHelper.Property_Ext_User4);

            nameTextBox.Text = strName;
            descriptionTextBox.Text = m_description;
            reviewModelTextBox.Text = MarkupDataInstanceHelper.GetStringECValue(m_markupDataInstance, MarkupECClassHelper.Property_ReviewedModel);
            // LastIndexOf returns -1 when there is no backslash, so +1 gives 0 and the whole
            // string is shown. For example, "C:\\a\\b.dgn" shows "b.dgn".
            fileNameTextBox.Text = strFileName.Substring(strFileName.LastIndexOf('\\') + 1);
            createdByTextBox.Text = MarkupDataInstanceHelper.GetStringECValue(m_markupDataInstance, MarkupECClassHelper.Property_CreatedBy);
            dateCreatedTextBox.Text = MarkupDataInstanceHelper.GetStringECValue(m_markupDataInstance, MarkupECClassHelper.Property_CreatedOn);

            assignedToTextBox.Text = m_assignedTo;
            reviewedByTextBox.Text = m_reviewedBy;
            approvedByTextBox.Text = m_approvedBy;
            locationTextBox.Text = m_placemarkLocation;
            // A null boxed due date means none is set. The picker still needs a Value, so today's
            // date fills it, and an unchecked box marks it as unset.
            if (null == m_boxedDueDate)
            {
                dueDatePicker.Value = System.DateTime.Today;
                dueDatePicker.Checked = false;
            }
            else
            {
                dueDatePicker.Value = (System.DateTime)m_boxedDueDate;
                dueDatePicker.Checked = true;
            }

            // Fill up combo boxes. Setting the current value with the added parameter sets both the string
            // of the combo box as well as the string of the selected item. The only other way to set the
            // text is to call ComboBox.SelectedText and it must be called after ComboBox.DropDownStyle is
            // set to ComboBoxStyle.DropDown, but if called while set to ComboBoxStyle.DropDown (editable),
            // it also sets the item value. Well if that item is "custom" then when the first character of
            // the combo box text is entered it erases the item. Ugh. Additionally, DropDownStyle cannot be
            // set twice on the same combo box; there seems to be some array parsing issue.
            SetUpMarkupConfigPropertyCombo(this.statusComboBox, MarkupECClassHelper.Property_Status, m_status);
            SetUpMarkupConfigPropertyCombo(this.priorityComboBox, MarkupECClassHelper.Property_Priority, m_priority);
            SetUpUserDefinedControls(this.user1Label, this.user1ComboBox, this.user1TextBox,
                MarkupECClassHelper.Property_Ext_User1, m_user1);
            SetUpUserDefinedControls(this.user2Label, this.user2ComboBox, this.user2TextBox,
                MarkupECClassHelper.Property_Ext_User2, m_user2);
            SetUpUserDefinedControls(this.user3Label, this.user3ComboBox, this.user3TextBox,
                MarkupECClassHelper.Property_Ext_User3, m_user3);
            SetUpUserDefinedControls(this.user4Label, this.user4ComboBox, this.user4TextBox,
                MarkupECClassHelper.Property_Ext_User4, m_user4);

            // Markup File read only indicates the user can edit no values
            if (m_readonly)
            {
                // The review model, file name, creator, creation date and location boxes are
                // already ReadOnly from the designer, so only the editable controls are disabled
                // here.
                nameTextBox.Enabled = false;
                descriptionTextBox.Enabled = false;
                statusComboBox.Enabled = false;
                priorityComboBox.Enabled = false;
                assignedToTextBox.Enabled = false;
                dueDatePicker.Enabled = false;
                reviewedByTextBox.Enabled = false;
                approvedByTextBox.Enabled = false;
                user1ComboBox.Enabled = false;
                user2ComboBox.Enabled = false;
                user3ComboBox.Enabled = false;
                user4ComboBox.Enabled = false;
                user1TextBox.Enabled = false;
                user2TextBox.Enabled = false;
                user3TextBox.Enabled = false;
                user4TextBox.Enabled = false;
            }
            else if (!m_controller.IsMarkupEditingAllowedOnActive() ||
                !m_controller.IsMarkupEditingAllowedOnFile(strFileName))
            {
                // When editing is not allowed on the active model or on the file, only the name
                // and description are locked. Status, priority, people, due date and custom fields
                // stay editable.
                nameTextBox.Enabled = false;
                descriptionTextBox.Enabled = false;
            }

            // The controller's Closing event lets okButton_Click veto the close that the OK
            // button's DialogResult triggers when validation fails.
            m_controller.Closing += new CancelEventHandler(HandleDialogClosing);
        }

        /// <summary>
        /// Sets the text of the given combo box, and if it is a custom value not in the valid value list,
        /// sets the drop style to DropDown.
        /// </summary>
        /// <param name="comboBox">The combo box to set text on and drop down style on.</param>
        /// <param name="propertyName">Name of the Markup ECProperty that has a value list.</param>
        /// <param name="currentValue">The current value of the ECProperty.</param>
        private void SetUpMarkupConfigPropertyCombo(ComboBox comboBox, string propertyName, string currentValue)
        {
            // Get the property value for the given ECProperty. Don't know what to do if there is no value;
            IMarkupConfiguration config = m_controller.MarkupConfiguration;
            if (null == config)
            {
                throw new System.ApplicationException("The controller must provide an IMarkupConfiguration instance");
            }

            var values = config.GetValuesForProperty(propertyName);

            if ((null == values) || (0 == values.Length))
            {
                // With no value list the combo keeps its designer state and holds only the stored
                // value, if any. SetUpUserDefinedControls then shows the text box instead.
                if (!string.IsNullOrEmpty(currentValue))
                {
                    comboBox.Items.Add(currentValue);
                    comboBox.Text = currentValue;
                }
                return;
            }

            // Clear the combo box and add in the new values, including the current value.
            comboBox.Items.Clear();
            comboBox.Items.AddRange(values);
            // A stored value missing from the configured list is appended, so a DropDownList can
            // still show it. For example, with the list {"Open", "Closed"} and a stored value
            // "Deferred", the box holds three items.
            if (!string.IsNullOrEmpty(currentValue) && (comboBox.FindStringExact(currentValue) < 0))
            {
                // Add the current value if it is "custom" and not in the value list.
                comboBox.Items.Add(currentValue);
            }

            comboBox.Text = currentValue;
            comboBox.SelectedText = currentValue;
            // The style is set last, after the text and items are in place. A constrained property
            // gets DropDownList, so only listed values can be picked. Otherwise DropDown allows
            // free text.
            comboBox.DropDownStyle =
                config.IsPropertyValueConstrainedToValueList(propertyName) ?
                    ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
        }

        /// <summary>
        /// Checks to see if the given ECProperty is part of the IMarkupConfiguration. If it is, the
        /// display label for the property is set as well as the value list for the combo box.
        /// </summary>
        /// <param name="label">Label control to set display label text on if a configuration is
        /// provided by the user.</param>
        /// <param name="comboBox">Combo box control to set values on.</param>
        /// <param name="textBox">Text box control to leave visible if no configuration is provided by
        /// the user.</param>
        /// <param name="propertyName">Name of the Markup ECProperty.</param>
        /// <param name="currentValue">Current value of the ECProperty.</param>
        private void SetUpUserDefinedControls(Label label, ComboBox comboBox, TextBox textBox,
            string propertyName, string currentValue)
        {
            // Talk to the view to get an IMarkupConfiguration instance.
            IMarkupConfiguration config = m_controller.MarkupConfiguration;
            if (config == null)
            {
                throw new System.ApplicationException("The controller must provide an IMarkupConfiguration instance");
            }

            // Fills the combo first, even if it ends up hidden, so an OK click can read whichever
            // control is visible.
            SetUpMarkupConfigPropertyCombo(comboBox, propertyName, currentValue);

            // If no value list is found, hide combo box and leave text box visible.
            bool showCombo = false;
            var values = config.GetValuesForProperty(propertyName);
            if ((null == values) || (0 == values.Length))
            {
                showCombo = true;
            }

            textBox.Visible = showCombo;
            comboBox.Visible = !showCombo;
            if (showCombo)
            {
                textBox.Text = currentValue;
            }

            // The label is changed only when the configuration gives a non-empty display label.
            // Otherwise the designer text stays.
            ChangeLabel(label, config.GetDisplayLableForProperty(propertyName));
        }

        /// <summary>
        /// Changes the text on the label control, adding in ":" to the text and changing the location of
        /// the label control when the label text is changed.
        /// </summary>
        /// <param name="labelControl">Label control who's text will be changed.</param>
        /// <param name="labelText">The text label to set on the label.</param>
        private void ChangeLabel(Label labelControl, string labelText)
        {
            if ((null == labelControl) || string.IsNullOrEmpty(labelText))
            {
                return;
            }

            // A label such as "Phase" becomes "Phase:". A label already ending in a colon is left
            // as it is.
            if (!labelText.EndsWith(":"))
            {
                // Add in a colon at the end if one is not provided by the developer.
                labelText = labelText + ":";
            }

            // Adjust the location of the label so the colons match up. This assumes the labels are
            // right justified.
            int labelWidth = labelControl.Width;
            labelControl.Text = labelText;
            labelControl.Left = labelControl.Left + (labelWidth - labelControl.Width);
        }

        /// <summary>
        /// Checks the combo box and text box to see which one is visible. Visible text box means no
        /// IMarkupConfiguration was served up for the ECProperty. Returns the value on browse textbox,
        /// or the combo value otherwise.
        /// </summary>
        /// <param name="comboBox">Combo box to check to see if it is visible.</param>
        /// <param name="textBox">Text box to check to see if it is visible.</param>
        /// <returns>The value from the visible control.</returns>
        private string GetUserDefinedControlText(ComboBox comboBox, TextBox textBox)
        {
            // Visible reports false while any parent is hidden, so this gives a useful answer only
            // while the dialog is shown. If neither control is visible, the result is an empty
            // string.
            if (comboBox.Visible)
            {
                return comboBox.Text;
            }

            else if (textBox.Visible)
            {
                return textBox.Text;
            }

            return string.Empty;
        }

        private void HandleDialogClosing(object sender, CancelEventArgs e)
        {
            // Cancels the close only when okButton_Click rejected the name. The flag is then
            // cleared so the next close, for example from Cancel, goes through.
            e.Cancel = m_cancel;
            m_cancel = false; // Reset the flag
        }

        private void okButton_Click(object sender, System.EventArgs e)
        {
            // Check to see if this is modeless and readonly before continuing. If is modeless and readonly, just close.
            if (m_readonly)
            {
                // In read-only mode OK writes nothing back and simply closes.
                m_controller.CloseDialog();
                return;
            }

            // Set the name to m_name on the Markup Data if user's entry is valid.
            // Check the name first then everything else.
            string strName = nameTextBox.Text.Trim();
            // string.Equals is ordinal and case-sensitive, so a change of case alone counts as a
            // rename and is validated.
            if (!m_name.Equals(strName))
            {
                // Name must be valid.
                if (!m_controller.IsValidMarkupName(strName))
                {
                    MessageBox.Show(MarkupManagerCoreControl.GetLocalizedStringFromResourceManager("ERR_MarkupNotValid"),
                        MarkupManagerCoreControl.GetLocalizedStringFromResourceManager("STR_Error"),
                        MessageBoxButtons.OK);
                    // Keeps the dialog open after the message so the user can correct the name. No
                    // field has been written to the instance at this point.
                    m_cancel = true;
                    return;
                }

                // Name must be unique.
                if (!m_controller.IsUniqueMarkupName(m_fileName, strName))
                {
                    MessageBox.Show(MarkupManagerCoreControl.GetLocalizedStringFromResourceManager("ERR_MarkupNotUnique"),
                        MarkupManagerCoreControl.GetLocalizedStringFromResourceManager("STR_Error"),
                        MessageBoxButtons.OK);
                    m_cancel = true;
                    return;
                }
            }

            // Now check for updates to the other fields. If none, just close the dialog.
            bool shouldUpdateData = false;
            // Each field is written only if its text differs ordinally from the value loaded in
            // the constructor, so untouched fields keep their stored values.
            if (!m_description.Equals(descriptionTextBox.Text))
            {
                MarkupDataInstanceHelper.SetStringECValue(m_markupDataInstance, MarkupECClassHelper.Property_Description, 
                    descriptionTextBox.Text);
                shouldUpdateData = true;
            }

            if (!m_status.Equals(statusComboBox.Text))
            {
                MarkupDataInstanceHelper.SetStringECValue(m_markupDataInstance, MarkupECClassHelper.Property_Status, 
                    statusComboBox.Text);
                shouldUpdateData = true;
            }

            if (!m_priority.Equals(priorityComboBox.Text))
            {
                MarkupDataInstanceHelper.SetStringECValue(m_markupDataInstance, MarkupECClassHelper.Property_Priority, 
                    priorityComboBox.Text);
                shouldUpdateData = true;
            }

            if (!m_assignedTo.Equals(assignedToTextBox.Text))
            {
                MarkupDataInstanceHelper.SetStringECValue(m_markupDataInstance, MarkupECClassHelper.Property_AssignedTo, 
                    assignedToTextBox.Text);
                shouldUpdateData = true;
            }

            if (!m_reviewedBy.Equals(reviewedByTextBox.Text))
            {
                MarkupDataInstanceHelper.SetStringECValue(m_markupDataInstance, MarkupECClassHelper.Property_Ext_ReviewedBy, 
                    reviewedByTextBox.Text);
                shouldUpdateData = true;
            }

            if (!m_approvedBy.Equals(approvedByTextBox.Text))
            {
                MarkupDataInstanceHelper.SetStringECValue(m_markupDataInstance, MarkupECClassHelper.Property_ApprovedBy, 
                    approvedByTextBox.Text);
                shouldUpdateData = true;
            }
            
            if (this.HandleDueDateAfterOkButtonClick())
            {
                shouldUpdateData = true;
            }

            string text = GetUserDefinedControlText(user1ComboBox, user1TextBox);
            if (!m_user1.Equals(text))
            {
                MarkupDataInstanceHelper.SetStringECValue(m_markupDataInstance, MarkupECClassHelper.Property_Ext_User1, 
                    text);
                shouldUpdateData = true;
            }

            text = GetUserDefinedControlText(user2ComboBox, user2TextBox);
            if (!m_user2.Equals(text))
            {
                MarkupDataInstanceHelper.SetStringECValue(m_markupDataInstance, MarkupECClassHelper.Property_Ext_User2, 
                    text);
                shouldUpdateData = true;
            }

            text = GetUserDefinedControlText(user3ComboBox, user3TextBox);
            if (!m_user3.Equals(text))
            {
                MarkupDataInstanceHelper.SetStringECValue(m_markupDataInstance, MarkupECClassHelper.Property_Ext_User3, 
                    text);
                shouldUpdateData = true;
            }

            text = GetUserDefinedControlText(user4ComboBox, user4TextBox);
            if (!m_user4.Equals(text))
            {
                MarkupDataInstanceHelper.SetStringECValue(m_markupDataInstance, MarkupECClassHelper.Property_Ext_User4, 
                    text);
                shouldUpdateData = true;
            }

            // The rename is done before UpdateData, because UpdateData addresses the markup by the
            // new name strName. A rename with no other change calls only RenameMarkup.
            if (!m_name.Equals(strName))
            {
                m_controller.RenameMarkup(m_fileName, m_name, strName);
            }

            // Write the final data instance back IF there were updates.
            if (shouldUpdateData)
            {
                // The instance loaded in the constructor is edited in place and handed back whole.
                m_controller.UpdateData(m_fileName, strName, m_markupDataInstance);
            }

            // close the form and return
            m_controller.CloseDialog();
        }

        /// <summary>
        /// Check the date stuff. If the checkbox is checked and the date is different then set the date.
        /// If the checkbox is no longer checked, then clear the old date if it was there.
        /// </summary>
        /// <returns>Returns true if the due date was updated, otherwise returns false.</returns>
        private bool HandleDueDateAfterOkButtonClick()
        {
            bool shouldUpdateData = false;

            // The checkbox to enable editing of the dueDatePicker must be checked or there is no value
            // to update.
            if (dueDatePicker.Checked)
            {
                // If the m_boxedDueDate is null we know we have a new date to set. Always set that.
                if (null == m_boxedDueDate)
                {
                    MarkupDataInstanceHelper.SetDateECValue(m_markupDataInstance, 
                        MarkupECClassHelper.Property_Ext_DueDate, dueDatePicker.Value);
                    // Any checked date is new when none was stored, so it is always written.
                    shouldUpdateData = true;
                }
                else
                {
                    // Check to see if the current date is different.
                    System.DateTime currentDueDate = (System.DateTime)m_boxedDueDate;
                    // DateTime.Equals compares the full value, including the time of day. An
                    // untouched picker holds the value loaded from m_boxedDueDate, so it compares
                    // equal and nothing is written.
                    if (!currentDueDate.Equals(dueDatePicker.Value))
                    {
                        MarkupDataInstanceHelper.SetDateECValue(m_markupDataInstance, 
                            MarkupECClassHelper.Property_Ext_DueDate, dueDatePicker.Value);
                        shouldUpdateData = true;
                    }
                }
            }
            else if (null != m_boxedDueDate)
            {
                // Yank the date
                MarkupDataInstanceHelper.SetDateECValue(m_markupDataInstance, 
                    MarkupECClassHelper.Property_Ext_DueDate, System.DateTime.MinValue);
                shouldUpdateData = true;
            }

            return shouldUpdateData;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(MarkupEditControl));
            this.nameLabel = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.reviewModelLabel = new System.Windows.Forms.Label();
            this.reviewModelTextBox = new System.Windows.Forms.TextBox();
            this.createdByTextBox = new System.Windows.Forms.TextBox();
            this.createdByLabel = new System.Windows.Forms.Label();
            this.dateCreatedLabel = new System.Windows.Forms.Label();
            this.statusLabel = new System.Windows.Forms.Label();
            this.statusComboBox = new System.Windows.Forms.ComboBox();
            this.descriptionTextBox = new System.Windows.Forms.TextBox();
            this.dateCreatedTextBox = new System.Windows.Forms.TextBox();
            this.assignedToTextBox = new System.Windows.Forms.TextBox();
            this.assignedToLabel = new System.Windows.Forms.Label();
            this.approvedByTextBox = new System.Windows.Forms.TextBox();
            this.approvedByLabel = new System.Windows.Forms.Label();
            this.priorityComboBox = new System.Windows.Forms.ComboBox();
            this.priorityLabel = new System.Windows.Forms.Label();
            this.fileNameTextBox = new System.Windows.Forms.TextBox();
            this.fileNameLabel = new System.Windows.Forms.Label();
            this.dueDatePicker = new System.Windows.Forms.DateTimePicker();
            this.dueDateLabel = new System.Windows.Forms.Label();
            this.reviewedByLabel = new System.Windows.Forms.Label();
            this.reviewedByTextBox = new System.Windows.Forms.TextBox();
            this.locationTextBox = new System.Windows.Forms.TextBox();
            this.locationLabel = new System.Windows.Forms.Label();
            this.user1Label = new System.Windows.Forms.Label();
            this.user1ComboBox = new System.Windows.Forms.ComboBox();
            this.user1ComboBox = new System.Windows.Forms.ComboBox();
            this.user1TextBox = new System.Windows.Forms.TextBox();
            this.user2Label = new System.Windows.Forms.Label();
            this.user2ComboBox = new System.Windows.Forms.ComboBox();
            this.user2TextBox = new System.Windows.Forms.TextBox();
            this.user3Label = new System.Windows.Forms.Label();
            this.user3ComboBox = new System.Windows.Forms.ComboBox();
            this.user3TextBox = new System.Windows.Forms.TextBox();
            this.user4Label = new System.Windows.Forms.Label();
            this.user4ComboBox = new System.Windows.Forms.ComboBox();
            this.user4TextBox = new System.Windows.Forms.TextBox();
            System.Windows.Forms.Label templateLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // templateLabel
            // 
            resources.ApplyResources(templateLabel, "templateLabel");
            templateLabel.Name = "templateLabel";
            // 
            // nameLabel
            // 
            resources.ApplyResources(this.nameLabel, "nameLabel");
            this.nameLabel.Name = "nameLabel";
            // 
            // nameTextBox
            // 
            resources.ApplyResources(this.nameTextBox, "nameTextBox");
            this.nameTextBox.Name = "nameTextBox";
            // 
            // descriptionLabel
            // 
            resources.ApplyResources(this.descriptionLabel, "descriptionLabel");
            this.descriptionLabel.Name = "descriptionLabel";
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // reviewModelLabel
            // 
            resources.ApplyResources(this.reviewModelLabel, "reviewModelLabel");
            this.reviewModelLabel.Name = "reviewModelLabel";
            // 
            // reviewModelTextBox
            // 
            resources.ApplyResources(this.reviewModelTextBox, "reviewModelTextBox");
            this.reviewModelTextBox.Name = "reviewModelTextBox";
            this.reviewModelTextBox.ReadOnly = true;
            this.reviewModelTextBox.TabStop = false;
            // 
            // createdByTextBox
            // 
            resources.ApplyResources(this.createdByTextBox, "createdByTextBox");
            this.createdByTextBox.Name = "createdByTextBox";
            this.createdByTextBox.ReadOnly = true;
            this.createdByTextBox.TabStop = false;
            // 
            // createdByLabel
            // 
            resources.ApplyResources(this.createdByLabel, "createdByLabel");
            this.createdByLabel.Name = "createdByLabel";
            // 
            // dateCreatedLabel
            // 
            resources.ApplyResources(this.dateCreatedLabel, "dateCreatedLabel");
            this.dateCreatedLabel.Name = "dateCreatedLabel";
            // 
            // statusLabel
            // 
            resources.ApplyResources(this.statusLabel, "statusLabel");
            this.statusLabel.Name = "statusLabel";
            // 
            // statusComboBox
            // 
            this.statusComboBox.AllowDrop = true;
            this.statusComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.statusComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.statusComboBox, "statusComboBox");
            this.statusComboBox.Name = "statusComboBox";
            // 
            // descriptionTextBox
            // 
            resources.ApplyResources(this.descriptionTextBox, "descriptionTextBox");
            this.descriptionTextBox.Name = "descriptionTextBox";
            // 
            // dateCreatedTextBox
            // 
            resources.ApplyResources(this.dateCreatedTextBox, "dateCreatedTextBox");
            this.dateCreatedTextBox.Name = "dateCreatedTextBox";
            this.dateCreatedTextBox.ReadOnly = true;
            this.dateCreatedTextBox.TabStop = false;
            // 
            // assignedToTextBox
            // 
            resources.ApplyResources(this.assignedToTextBox, "assignedToTextBox");
            this.assignedToTextBox.Name = "assignedToTextBox";
            // 
            // assignedToLabel
            // 
            resources.ApplyResources(this.assignedToLabel, "assignedToLabel");
            this.assignedToLabel.Name = "assignedToLabel";
            // 
            // approvedByTextBox
            // 
            resources.ApplyResources(this.approvedByTextBox, "approvedByTextBox");
            this.approvedByTextBox.Name = "approvedByTextBox";
            // 
            // approvedByLabel
            // 
            resources.ApplyResources(this.approvedByLabel, "approvedByLabel");
            this.approvedByLabel.Name = "approvedByLabel";
            // 
            // priorityComboBox
            // 
            this.priorityComboBox.AllowDrop = true;
            this.priorityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.priorityComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.priorityComboBox, "priorityComboBox");
            this.priorityComboBox.Name = "priorityComboBox";
            // 
            // priorityLabel
            // 
            resources.ApplyResources(this.priorityLabel, "priorityLabel");
            this.priorityLabel.Name = "priorityLabel";
            // 
            // fileNameTextBox
            // 
            resources.ApplyResources(this.fileNameTextBox, "fileNameTextBox");
            this.fileNameTextBox.Name = "fileNameTextBox";
            this.fileNameTextBox.ReadOnly = true;
            this.fileNameTextBox.TabStop = false;
            // 
            // fileNameLabel
            // 
            resources.ApplyResources(this.fileNameLabel, "fileNameLabel");
            this.fileNameLabel.Name = "fileNameLabel";
            // 
            // dueDatePicker
            // 
            this.dueDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.dueDatePicker, "dueDatePicker");
            this.dueDatePicker.Name = "dueDatePicker";
            this.dueDatePicker.ShowCheckBox = true;
            // 
            // dueDateLabel
            // 
            resources.ApplyResources(this.dueDateLabel, "dueDateLabel");
            this.dueDateLabel.Name = "dueDateLabel";
            // 
            // reviewedByLabel
            // 
            resources.ApplyResources(this.reviewedByLabel, "reviewedByLabel");
            this.reviewedByLabel.Name = "reviewedByLabel";
            // 
            // reviewedByTextBox
            // 
            resources.ApplyResources(this.reviewedByTextBox, "reviewedByTextBox");
            this.reviewedByTextBox.Name = "reviewedByTextBox";
            // 
            // locationTextBox
            // 
            resources.ApplyResources(this.locationTextBox, "locationTextBox");
            this.locationTextBox.Name = "locationTextBox";
            this.locationTextBox.ReadOnly = true;
            this.locationTextBox.TabStop = false;
            // 
            // locationLabel
            // 
            resources.ApplyResources(this.locationLabel, "locationLabel");
            this.locationLabel.Name = "locationLabel";
            // 
            // user1Label
            // 
            resources.ApplyResources(this.user1Label, "user1Label");
            this.user1Label.Name = "user1Label";
            // 
            // user1ComboBox
            // 
            this.user1ComboBox.AllowDrop = true;
            this.user1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.user1ComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.user1ComboBox, "user1ComboBox");
            this.user1ComboBox.Name = "user1ComboBox";
            // 
            // user1TextBox
            // 
            resources.ApplyResources(this.user1TextBox, "user1TextBox");
            this.user1TextBox.Name = "user1TextBox";
            // 
            // user2Label
            // 
            resources.ApplyResources(this.user2Label, "user2Label");
            this.user2Label.Name = "user2Label";
            // 
            // user2ComboBox
            // 
            this.user2ComboBox.AllowDrop = true;
            this.user2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.user2ComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.user2ComboBox, "user2ComboBox");
            this.user2ComboBox.Name = "user2ComboBox";
            // 
            // user2TextBox
            // 
            resources.ApplyResources(this.user2TextBox, "user2TextBox");
            this.user2TextBox.Name = "user2TextBox";
            // 
            // user3Label
            // 
            resources.ApplyResources(this.user3Label, "user3Label");
            this.user3Label.Name = "user3Label";
            // 
            // user3ComboBox
            // 
            this.user3ComboBox.AllowDrop = true;
            this.user3ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.user3ComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.user3ComboBox, "user3ComboBox");
            this.user3ComboBox.Name = "user3ComboBox";
            // 
            // user3TextBox
            // 
            resources.ApplyResources(this.user3TextBox, "user3TextBox");
            this.user3TextBox.Name = "user3TextBox";
            // 
            // user4Label
            // 
            resources.ApplyResources(this.user4Label, "user4Label");
            this.user4Label.Name = "user4Label";
            // 
            // user4ComboBox
            // 
            this.user4ComboBox.AllowDrop = true;
            this.user4ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.user4ComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.user4ComboBox, "user4ComboBox");
            this.user4ComboBox.Name = "user4ComboBox";
            // 
            // user4TextBox
            // 
            resources.ApplyResources(this.user4TextBox, "user4TextBox");
            this.user4TextBox.Name = "user4TextBox";
            // 
            // MarkupEditControl
            //
            m_controller.SetAcceptButton(this.okButton);
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            m_controller.SetCancelButton(this.cancelButton);
            this.Controls.Add(this.dueDateLabel);
            this.Controls.Add(this.dueDatePicker);
            this.Controls.Add(templateLabel);
            this.Controls.Add(this.fileNameTextBox);
            this.Controls.Add(this.fileNameLabel);
            this.Controls.Add(this.user4ComboBox);
            this.Controls.Add(this.user3ComboBox);
            this.Controls.Add(this.user2ComboBox);
            this.Controls.Add(this.user1ComboBox);
            this.Controls.Add(this.priorityComboBox);
            this.Controls.Add(this.priorityLabel);
            this.Controls.Add(this.approvedByTextBox);
            this.Controls.Add(this.approvedByLabel);
            this.Controls.Add(this.user4TextBox);
            this.Controls.Add(this.user3TextBox);
            this.Controls.Add(this.user2TextBox);
            this.Controls.Add(this.user1TextBox);
            this.Controls.Add(this.reviewedByTextBox);
            this.Controls.Add(this.reviewedByLabel);
            this.Controls.Add(this.assignedToTextBox);
            this.Controls.Add(this.assignedToLabel);
            this.Controls.Add(this.locationTextBox);
            this.Controls.Add(this.dateCreatedTextBox);
            this.Controls.Add(this.descriptionTextBox);
            this.Controls.Add(this.statusComboBox);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.dateCreatedLabel);
            this.Controls.Add(this.createdByTextBox);
            this.Controls.Add(this.user4Label);
            this.Controls.Add(this.user3Label);
            this.Controls.Add(this.user2Label);
            this.Controls.Add(this.user1Label);
            this.Controls.Add(this.locationLabel);
            this.Controls.Add(this.createdByLabel);
            this.Controls.Add(this.reviewModelTextBox);
            this.Controls.Add(this.reviewModelLabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.nameLabel);
        }

        #endregion

        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;

        private System.Windows.Forms.Label reviewModelLabel;
        private System.Windows.Forms.TextBox reviewModelTextBox;
        private System.Windows.Forms.TextBox createdByTextBox;
        private System.Windows.Forms.Label createdByLabel;
        private System.Windows.Forms.Label dateCreatedLabel;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.ComboBox statusComboBox;
        private System.Windows.Forms.TextBox descriptionTextBox;
        private System.Windows.Forms.TextBox dateCreatedTextBox;
        private System.Windows.Forms.Label assignedToLabel;
        private System.Windows.Forms.TextBox assignedToTextBox;
        private System.Windows.Forms.Label approvedByLabel;
        private System.Windows.Forms.TextBox approvedByTextBox;
        private System.Windows.Forms.ComboBox priorityComboBox;
        private System.Windows.Forms.Label priorityLabel;
        private System.Windows.Forms.TextBox fileNameTextBox;
        private System.Windows.Forms.Label fileNameLabel;
        private System.Windows.Forms.DateTimePicker dueDatePicker;
        private System.Windows.Forms.Label dueDateLabel;
        private System.Windows.Forms.Label reviewedByLabel;
        private System.Windows.Forms.TextBox reviewedByTextBox;
        private System.Windows.Forms.TextBox locationTextBox;
        private System.Windows.Forms.Label locationLabel;
        private System.Windows.Forms.Label user1Label;
        private System.Windows.Forms.Label user2Label;
        private System.Windows.Forms.Label user3Label;
        private System.Windows.Forms.Label user4Label;
        private System.Windows.Forms.ComboBox user1ComboBox;
        private System.Windows.Forms.ComboBox user2ComboBox;
        private System.Windows.Forms.ComboBox user3ComboBox;
        private System.Windows.Forms.ComboBox user4ComboBox;
        private System.Windows.Forms.TextBox user1TextBox;
        private System.Windows.Forms.TextBox user2TextBox;
        private System.Windows.Forms.TextBox user3TextBox;
        private System.Windows.Forms.TextBox user4TextBox;

        //Required designer variable.
        private System.ComponentModel.IContainer components;
    }
}
