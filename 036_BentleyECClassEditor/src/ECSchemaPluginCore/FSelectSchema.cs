/*
 * Lets the user pick one schema from a list of loaded schemas. The caller assigns SchemasList
 * before showing the form. The Load handler then sets the window icon and fills a single-select
 * list view with one row per schema: full name, major version and minor version. On OK the
 * selected row's index reads the schema back from the same list, so rows and list entries must
 * stay in the same order. Cancel clears the result and closes with DialogResult.No.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Diagnostics;
using System.Globalization;
using System.Drawing;
using System.IO;
using System.Reflection;

using Bentley.EC.ClassEditor;
using Bentley.ECObjects.Schema;
using Bentley.Exceptions;

namespace ECSchemaPluginCore
    {
    public class FSelectSchema : Form
        {
        /// <summary>
        /// Constructor
        /// </summary>
        public FSelectSchema()
            {
            InitializeComponent ();
            }

        /// <summary>
        /// Sets the schemas loaded in memory
        /// </summary>
        public ArrayList SchemasList
            {
            set
                {
                // The list is only read when the form loads, so it must be set before the form is
                // shown; a null list leaves the view empty.
                this.m_schemasList = value;
                }
            }

        /// <summary>
        /// Gets the selected schema from the list
        /// </summary>
        public IECSchema SelectedSchema
            {
            get
                {
                return m_selectedSchema;
                }
            }

        #region Windows Form Event Handlers

        private void btnOk_Click(object sender, EventArgs e)
            {
            // MultiSelect is off, so there is either no selection or exactly one.
            if (this.listSchemas.SelectedItems.Count == 0)
                {
                MessageBox.Show (Bentley.EC.ClassEditor.Strings.SelectSchema, Application.ProductName,  MessageBoxButtons.OK,  MessageBoxIcon.Warning);
                return;
                }

            // Relies on row i of the list view having been built from element i of m_schemasList
            // in the Load handler.
            this.m_selectedSchema = (IECSchema)this.m_schemasList[this.listSchemas.SelectedIndices[0]];

            this.DialogResult = DialogResult.OK;
            this.Close ();
            }

        private void btnCancel_Click(object sender, EventArgs e)
            {
            this.m_selectedSchema = null;
            // Callers see DialogResult.No from this button, not Cancel.
            this.DialogResult = DialogResult.No;
            this.Close ();
            }

        #endregion

        /// <summary>
        /// Event handler for the form load event
        /// </summary>
        private void FSelectSchema_Load(object sender, EventArgs e)
            {
            try
                {
                // The icon is read from a manifest resource of the entry assembly. The listed load
                // and argument exceptions are swallowed so a missing icon does not stop the form
                // from loading, and only ArgumentNullException is traced.
                Assembly thisExe = Assembly.GetEntryAssembly();
                this.Icon = new System.Drawing.Icon(thisExe.GetManifestResourceStream("ClassEditor.ico"));
                }
            catch (ArgumentNullException exception)
                {
                Trace.WriteLine(exception.Message);
                Trace.WriteLine(exception.StackTrace);
                }
            catch (ArgumentException)
                {
                }
            catch (FileLoadException)
                {
                }
            catch (FileNotFoundException)
                {
                }
            catch (BadImageFormatException)
                {
                }
            if (null != this.m_schemasList)
                {
                // Each element is cast to IECSchema, so the list must hold only schemas.
                foreach (IECSchema schema in this.m_schemasList)
                    {
                    ListViewItem item = new ListViewItem(schema.FullName);
                    // Version numbers are formatted with the invariant culture, so they read the
                    // same in every locale.
                    item.SubItems.Add(schema.VersionMajor.ToString(CultureInfo.InvariantCulture));
                    item.SubItems.Add(schema.VersionMinor.ToString(CultureInfo.InvariantCulture));

                    this.listSchemas.Items.Add(item);
                    }
                }
            }

        private Button btnOk;

        private Button btnCancel;
        private System.Collections.ArrayList m_schemasList;
        private Bentley.ECObjects.Schema.IECSchema m_selectedSchema;
        private ListView listSchemas;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private Label label1;
        private System.ComponentModel.Container components;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
            {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ECSchemaPluginCore.FSelectSchema));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.listSchemas = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // listSchemas
            // 
            this.listSchemas.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listSchemas.FullRowSelect = true;
            resources.ApplyResources(this.listSchemas, "listSchemas");
            this.listSchemas.MultiSelect = false;
            this.listSchemas.Name = "listSchemas";
            this.listSchemas.UseCompatibleStateImageBehavior = false;
            this.listSchemas.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // FSelectSchema
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listSchemas);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.MaximizeBox = false;
            this.Name = "FSelectSchema";
            this.Load += new System.EventHandler(this.FSelectSchema_Load);
            this.ResumeLayout(false);

            }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
            {
            if (disposing)
                {
                if (components != null)
                    components.Dispose();
                }
            base.Dispose(disposing);
            }
        }
    }
