/*
 * Shows a modal picker for where a schema is saved. The constructor validates its arguments,
 * appends the schema name to the title, fills a combo box with the locations and sizes its
 * drop-down to the widest entry. When type locations are allowed the combo box also accepts free
 * text, so SelectedLocation falls back to the typed text. OK refuses to close while the text is
 * empty, and Cancel closes through its designer-set DialogResult.Cancel without any handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;

using Bentley.Exceptions;
using Bentley.EC.ClassEditor;


namespace Bentley.EC.ClassEditor.Controls
    {
    /// <summary>
    /// Dialog to select the location where a schema is saved.
    /// </summary>
    public class FSaveSchema : Form
        {
        Button buttonCancel;
        Button buttonOK;
        Label labelSelectLocation;
        ComboBox comboBoxSelectLocation;
        private System.ComponentModel.Container components;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="schemaFullName">Full name of the schema</param>
        /// <param name="locationList">List of locations where the schema can be saved</param>
        /// <param name="allowType">Allow type locations</param>
        public FSaveSchema(String schemaFullName, string[] locationList, bool allowType)
        {

            if (locationList == null)
            {
                throw ThrowingPolicy.Apply(new ArgumentNullException ("locationList", Strings.ArgumentEmptyOrNull));
            }

            if(String.IsNullOrEmpty(schemaFullName))
            {
                throw ThrowingPolicy.Apply(new ArgumentException (Strings.ArgumentEmptyOrNull,"schemaFullName"));
            }

            // Required for Win Form Designer support

            InitializeComponent();

            // The name is added after whatever title the designer resources gave the form,
            // separated by a space.
            this.Text += string.Format(CultureInfo.InvariantCulture, " {0}", schemaFullName);

            // DropDown lets the user type a location that is not in the list, while DropDownList
            // restricts the choice to the given entries.
            if(allowType)
            {
                this.comboBoxSelectLocation.DropDownStyle = ComboBoxStyle.DropDown;
            }
            else
            {
                this.comboBoxSelectLocation.DropDownStyle = ComboBoxStyle.DropDownList;
            }

            // With no locations and no free typing the user could never pick anything, so the
            // half-built form is disposed before throwing.
            if (locationList.Length == 0 && allowType == false)
            {
                this.Dispose();
                throw ThrowingPolicy.Apply(new Bentley.Exceptions.ProgrammerException(Strings.NoLocationSpecified));
            }

            Graphics g = this.CreateGraphics();

            // Starts below any real measurement so the first location always sets the width; it
            // stays at int.MinValue only when the list is empty.
            int comboWidth = int.MinValue;

            foreach (string location in locationList)
            {
                //add location to list
                this.comboBoxSelectLocation.Items.Add(location);

                //calculate the width of the location in pixels and keep the highest value for resize the combo drop width property
                SizeF location_width_in_pixels = g.MeasureString(location, this.comboBoxSelectLocation.Font);

                if (location_width_in_pixels.Width > comboWidth)
                {
                    // Adds 10 pixels of padding: for measured widths 120.4 and 95, the first gives
                    // (int)120.4 + 10 = 130 and the second, not above 130, changes nothing.
                    comboWidth = (int)location_width_in_pixels.Width+10;
                }
            }

            g.Dispose();

            //resize the combo drop width
            if (comboWidth > 0)
            {
                // Only set when at least one location was measured, so an empty list keeps the
                // designer's drop-down width.
                this.comboBoxSelectLocation.DropDownWidth = comboWidth;
            }

            // Preselects the first location so OK works without touching the list; with no items,
            // typed text is the only input.
            if (this.comboBoxSelectLocation.Items.Count > 0)
            {
                comboBoxSelectLocation.SelectedIndex = 0;
            }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Property to get the selected location
        /// </summary>
        public string SelectedLocation
        {
            get
            {
                // SelectedItem is null when the user typed text instead of picking an entry, so
                // the raw text is returned.
                if (this.comboBoxSelectLocation.SelectedItem == null)
                {
                    return this.comboBoxSelectLocation.Text;
                }
                return this.comboBoxSelectLocation.SelectedItem.ToString();
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Bentley.EC.ClassEditor.Controls.FSaveSchema));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelSelectLocation = new System.Windows.Forms.Label();
            this.comboBoxSelectLocation = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            // 
            // labelSelectLocation
            // 
            resources.ApplyResources(this.labelSelectLocation, "labelSelectLocation");
            this.labelSelectLocation.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelSelectLocation.Name = "labelSelectLocation";
            // 
            // comboBoxSelectLocation
            // 
            resources.ApplyResources(this.comboBoxSelectLocation, "comboBoxSelectLocation");
            this.comboBoxSelectLocation.Name = "comboBoxSelectLocation";
            // 
            // FSaveSchema
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.comboBoxSelectLocation);
            this.Controls.Add(this.labelSelectLocation);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FSaveSchema";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);

        }
        #endregion

        #region Windows Form Event Handlers
        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            // An empty entry shows a warning and keeps the dialog open with its DialogResult
            // unchanged.
            if (this.comboBoxSelectLocation.Text.Length <= 0)
            {
                MessageBox.Show(this, Strings.PleaseTypeLocation, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        #endregion
        }
    }
