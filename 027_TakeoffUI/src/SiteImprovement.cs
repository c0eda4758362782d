/*
 * A modal dialog that lets the user choose which site improvement material, if any, is attached to
 * one takeoff layer, and shows the total thickness that material adds. The caller sets
 * MaterialLayer before showing it. On load, the combo box is filled with a none entry plus the
 * project's site improvement materials, each keyed by serial number, and the layer's current
 * material is selected. Every selection change runs updateThickness, which looks the material up
 * by serial number and shows or hides the thickness fields. OK writes the chosen material back to
 * the layer inside one command-level transaction, and the site manager button opens the material
 * manager and then rebuilds the list.
 */
using Infragistics.Win;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Diagnostics.CodeAnalysis;
using Brimeto.Sdk.Construction;
using Brimeto.Sdk.Construction.Groups;
using Brimeto.Sdk.Construction.Materials;
using Brimeto.Sdk.Construction.PavementDesign;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.Units;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Components.Collections;
using Brimeto.Vce.Data.Construction.Materials;
using Brimeto.Vce.Gem;
using Brimeto.Vce.GraphicsEngine.Extensions;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Construction;
using Brimeto.Vce.Math;
using Brimeto.Vce.Scripting;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.Commands;
using Brimeto.Vce.UI.Construction;
using Brimeto.Vce.UI.ConstructionCommands.MaterialSiteManager;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.DesignView;
using Brimeto.Vce.UI.Controls.SceneView;
using Brimeto.Vce.UI.Controls.VolumeDisplay;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.Wpf;
using Brimeto.Vce.UIUtils;
using Brimeto.Vce.Utilities;
using ICommand = Brimeto.Vce.UI.Interfaces.ICommand;
using Project = Brimeto.Vce.Core.Components.Project;

namespace Takeoff.UI
{
    /// <summary>
    /// UI for setting site improvement properties.
    /// </summary>
    public class SiteImprovement : Form
    {
        /// <summary>
        /// Serial number of the layer being edited, set through MaterialLayer. It stays 0 until the
        /// caller sets it, and with 0 the OK handler writes nothing.
        /// </summary>
        private uint m_LayerSN;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button m_CancelButton;
        private System.Windows.Forms.Button m_OkButton;
        private System.Windows.Forms.Label m_LayerLabel;
        private System.Windows.Forms.Label m_MaterialLabel;
        private System.Windows.Forms.Label m_Thickness;
        private Brimeto.Vce.UI.Controls.DistanceEdit m_MaterialThickness;
        private System.Windows.Forms.ComboBox m_SiteImprovement;
        private System.Windows.Forms.Label m_PreviewPicture;
        private System.Windows.Forms.Button m_SiteManager;
        private Brimeto.Vce.UI.Controls.IndependentZHelpProvider m_HelpP2;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public SiteImprovement()
        {
            InitializeComponent();

            // The dialog takes its window icon from the material site manager command's small
            // image, found in the command list by its key.
            ICommand command = BrimetoOffice.TheOffice.CommandProcessor.CommandList["CtbiBrimeto.Vce.UI.ConstructionCommands.MaterialSiteManager.MaterialSiteManagerCommand"] as ICommand;
            Icon = Icon.FromHandle(command.ImageSmall.ToBitmap(false).GetHicon());
        }

        /// <summary>
        /// Serial nuymber of the layer to be changed.
        /// </summary>
        public uint MaterialLayer
        {
            set { m_LayerSN = value; }
        }

        private Project m_VceProject
        {
            // Read again from the current project on every access, so no project reference is
            // cached in the form.
            get { return BrimetoOffice.TheOffice.CurrentProject.VceCoreProject; }
        }

        #region Property changed methods.
        /// <summary>
        /// OnLoad method.
        /// </summary>
        /// <param name="e">EventArgs.</param>
        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises the Load event, so DialogLoad and UpdateSelections run before the
            // help settings below are applied.
            base.OnLoad(e);
            // The help file path comes from the running application, which is skipped in the
            // designer.
            if (!DesignMode)
            {
                m_HelpP2.HelpNamespace = BrimetoOffice.TheOffice.HelpFile;
            }
            m_HelpP2.SetHelpNavigator(this, HelpNavigator.Topic);
            m_HelpP2.SetHelpKeyword(this, "ClassicUI/Dialog_Boxes/Assembly_Properties2/Assembly_Properties2.htm");
        }

        /// <summary>
        /// Load dialog form event handler.
        /// </summary>
        /// <param name="sender">Object that fired event.</param>
        /// <param name="e">EventArgs.</param>
        private void DialogLoad(object sender, EventArgs e)
        {
            UpdateSelections();
        }

        /// <summary>
        /// Finds the material or category with the serial number requested.
        /// </summary>
        /// <param name="serialNumber">Serial nuymber to look for.</param>
        /// <returns>The matching item, the first item if none matches, or null if the list is empty.</returns>
        private ValueListItem Find(uint serialNumber)
        {
            ValueListItem matchingItem = null;
            if ((m_SiteImprovement != null) && (m_SiteImprovement.Items.Count >= 1))
            {
                foreach (ValueListItem item in m_SiteImprovement.Items)
                {
                    // The cast below unboxes DataValue as an exact uint, so items holding any
                    // other type are skipped rather than compared.
                    if (item.DataValue.GetType() != typeof(uint))
                    {
                        continue;
                    }

                    if ((uint)item.DataValue == serialNumber)
                    {
                        matchingItem = item;
                        break;
                    }
                }

                // If no serial number matches, the fallback is whatever item sits at index 0; the
                // combo box is Sorted, so that is the first item in sorted order, not necessarily
                // the first one added.
                return matchingItem == null ? m_SiteImprovement.Items[0] as ValueListItem : matchingItem;
            }

            return null;
        }

        /// <summary>
        /// Insert the layers into the dialog.
        /// </summary>
        private void UpdateSelections()
        {
            // The thickness edit is display only; its value is set by updateThickness from the
            // selected material.
            m_MaterialThickness.Enabled = false;

            PopulateSiteImprovements();
            // Setting the index raises SelectedValueChanged, so updateThickness runs here and
            // again for each SelectedItem assignment below.
            m_SiteImprovement.SelectedIndex = 0;

            // pick up the material and display it.
            Brimeto.Vce.Core.Components.Layer selectedLayer = null;

            // The layer container is indexed by serial number. The label keeps its designer text
            // when the entry is missing or not a Layer.
            if (m_VceProject.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.Layers)[m_LayerSN] is Brimeto.Vce.Core.Components.Layer)
            {
                selectedLayer = m_VceProject.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.Layers)[m_LayerSN] as Brimeto.Vce.Core.Components.Layer;
            }
            if (selectedLayer != null)
            {
                m_MaterialLabel.Text = selectedLayer.Name;
            }

            // Configures the thickness edit's units and returns them, so the label text below can
            // name the same units the edit shows.
            var units = Brimeto.Vce.UI.Construction.ThicknessUtilities.SetThicknessUnits(m_VceProject, m_MaterialThickness);

            // Passes false for the last argument, whereas the OK handler passes true. A null
            // result, or a material with no site improvement, falls back to the none entry through
            // Find(0).
            var layerMaterial = Brimeto.Vce.Gem.TakeoffLayerMaterials.GetLayerMaterial(m_VceProject, m_LayerSN, false);

            var resourceString = AssemblyContext.GetResourceString("SiteImpDlgThickness", true);
            m_Thickness.Text = String.Format(resourceString, units);

            if (layerMaterial != null && layerMaterial.SiteImprovement != null)
            {
                m_SiteImprovement.SelectedItem = Find(((IUnique)layerMaterial.SiteImprovement).SerialNumber);
            }
            else
            {
                m_SiteImprovement.SelectedItem = Find(0);
            }
        }

        /// <summary>
        /// Fills the list with an empty choice and the project's site improvement materials.
        /// </summary>
        private void PopulateSiteImprovements()
        {
            // The list is rebuilt from scratch, so calling this again, as the site manager button
            // does, never duplicates entries.
            m_SiteImprovement.Items.Clear();

            SiteImprovementMaterialCollection siteImprovementMaterials = TakeoffSettings.ProvideSiteImprovementMaterialCollection(m_VceProject);

            string text = AssemblyContext.GetResourceString("SiteImpDlgNone", true);
            // The none entry carries serial 0, which GetMaterial maps to no material and Find(0)
            // uses as the default selection.
            ValueListItem item = new ValueListItem((uint)0, text);
            m_SiteImprovement.Items.Add(item);

            string defaultCategory = AssemblyContext.GetResourceString("SiteImpDlgNoCategory", true);

            foreach (ISnapIn snapIn in siteImprovementMaterials)
            {
                // Topsoil/landscape and nonspecific subgrade materials are left out of this list
                // even though the collection contains them.
                if (snapIn is TopsoilLandscape || snapIn is NonspecificSubgrade)
                {
                    continue;
                }

                MaterialBase material = snapIn as MaterialBase;
                // Snap-ins that are not MaterialBase get no entry, because the display text needs
                // a category and a name.
                if (material != null)
                {
                    string category = defaultCategory;
                    if (material.UserCategory.Length != 0)
                    {
                        category = material.UserCategory;
                    }

                    // For example, a material named Gravel with an empty UserCategory is shown as
                    // the no-category resource text, then " - Gravel".
                    text = String.Concat(category, " - ", material.Name);
                    item = new ValueListItem(material.SerialNumber, text);
                    m_SiteImprovement.Items.Add(item);
                }
            }
        }
        #endregion
        #region Support methods.

        /// <summary>
        /// Stores the selected site improvement material on the layer as one undoable change.
        /// </summary>
        private void m_OkButton_Click(object sender, EventArgs e)
        {
            // No layer was assigned through MaterialLayer, so there is nothing to update.
            if (m_LayerSN == 0)
            {
                return;
            }

            ValueListItem itemSelected = (ValueListItem)m_SiteImprovement.SelectedItem;
            if (itemSelected == null)
            {
                return;
            }

            // The none entry, or a serial number no longer in the collection, gives null here,
            // which clears the layer's site improvement.
            ISiteImprovementMaterial material = GetMaterial(itemSelected) as ISiteImprovementMaterial;
            Brimeto.Vce.Gem.TakeoffLayerMaterials layerMaterial = Brimeto.Vce.Gem.TakeoffLayerMaterials.GetLayerMaterial(m_VceProject, m_LayerSN, true);

            ISiteImprovementMaterial current = layerMaterial != null ? layerMaterial.SiteImprovement : null;
            // Compares references, so a transaction is recorded only when the selection really
            // differs from what the layer already holds.
            if (current != material)
            {
                ITransactionControl transactionManager = m_VceProject.TransactionManager;
                // The begin and end marks bracket the change as one command-level step named with
                // the dialog title. The finally block ensures the end mark is added even if the
                // assignment throws.
                transactionManager.AddBeginMark(CommandGranularity.Command, Text);
                try
                {
                    using (TransactMethodCall transaction = new TransactMethodCall((ITransactionCollector)transactionManager))
                    {
                        layerMaterial.SiteImprovement = material;
                        // Commit is called inside the using block, before the transaction object
                        // is disposed.
                        transaction.Commit();
                    }
                }
                finally
                {
                    transactionManager.AddEndMark(CommandGranularity.Command);
                }
            }
        }

        /// <summary>
        /// Calling the MaterialSiteManagerDlg. At exit, reload the list and select the material chosen there.
        /// </summary>
        private void m_SiteManager_Click(object sender, EventArgs e)
        {
            ValueListItem itemSelected = m_SiteImprovement.SelectedItem as ValueListItem;
            // The manager opens on the currently selected material, or on null when the none entry
            // is selected.
            MaterialSiteManagerDlg dlg = new MaterialSiteManagerDlg(GetMaterial(itemSelected) as MaterialBase);

            dlg.ShowDialog(BrimetoOffice.TheOffice.MainWindow);

            // Reloads the list, because materials may have been added, renamed or removed in the
            // manager. This also resets the selection to the layer's stored material.
            UpdateSelections();

            // Then overrides that selection with the serial number the manager reports; an unknown
            // serial number falls back to the first item, as Find does.
            m_SiteImprovement.SelectedItem = Find(dlg.SiteImprovement);
        }

        /// <summary>
        /// Finds the site improvement material whose serial number the item holds (if any).
        /// </summary>
        /// <param name="i">ValueListItem that should hold a serial number in its DataValue.</param>
        /// <returns>Returns the matching material or null if no matching one is found.</returns>
        private ISnapIn GetMaterial(ValueListItem i)
        {
            if (i != null)
            {
                SiteImprovementMaterialCollection siteImprovementMaterials = TakeoffSettings.ProvideSiteImprovementMaterialCollection(m_VceProject);
                if (siteImprovementMaterials != null)
                {
                    // A null or non-uint DataValue is treated as serial 0, the same as the none
                    // entry, so no lookup is made for it.
                    uint serialNumber = i.DataValue != null ? ((i.DataValue.GetType() != typeof(uint)) ? 0 : (uint)i.DataValue) : 0;
                    if (serialNumber > 0)
                    {
                        ISnapIn result = siteImprovementMaterials.Lookup(serialNumber);
                        if (result != null)
                        {
                            return result;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Updates thickness automatically when the site improvement layer is changed
        /// </summary>
        private void updateThickness(object sender, EventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;

            if (comboBox != null)
            {
                ValueListItem siItem = comboBox.SelectedItem as ValueListItem;

                if (siItem != null)
                {
                    ISnapIn siMaterial = GetMaterial(siItem);

                    // NaN marks a material that has no thickness to show; only MiscArea materials
                    // replace it with a number.
                    double thickness = double.NaN;
                    MiscArea siArea = siMaterial as MiscArea;
                    if (siArea != null)
                    {
                        // Adds the depth of each extra material layer to the base thickness, using
                        // 0 when the base thickness is invalid. For example, a base of 0.10 with
                        // layers of 0.05 and 0.20 shows 0.35.
                        thickness = siArea.IsThicknessValid ? siArea.Thickness : 0;
                        MiscAreaMaterialLayer[] mALayers = siArea.MaterialLayers;

                        for (int i = 0; i < mALayers.Length; i++)
                        {
                            MiscAreaMaterialLayer additionalLayer = mALayers[i];
                            thickness += additionalLayer.Depth;
                        }
                    }

                    // The none entry and non-MiscArea materials leave thickness as NaN, which
                    // hides both the label and the edit.
                    if (!Double.IsNaN(thickness))
                    {
                        m_Thickness.Visible = true;
                        m_MaterialThickness.Visible = true;

                        m_MaterialThickness.SetDistance(thickness, m_VceProject);
                    }
                    else
                    {
                        m_Thickness.Visible = false;
                        m_MaterialThickness.Visible = false;
                    }
                }
            }
            else
            {
                m_Thickness.Visible = false;
                m_MaterialThickness.Visible = false;
            }
        }
        #endregion
        #region Component Designer generated code.
        /// <summary>
        /// Releases any resources.
        /// </summary>
        /// <param name="disposing">Whether to release.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when disposing is true; base.Dispose then
            // releases the form itself.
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
        /// Initializes this instance.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(SiteImprovement));
            this.m_CancelButton = new System.Windows.Forms.Button();
            this.m_OkButton = new System.Windows.Forms.Button();
            this.m_LayerLabel = new System.Windows.Forms.Label();
            this.m_MaterialLabel = new System.Windows.Forms.Label();
            this.m_Thickness = new System.Windows.Forms.Label();
            this.m_MaterialThickness = new Brimeto.Vce.UI.Controls.DistanceEdit();
            this.m_SiteImprovement = new System.Windows.Forms.ComboBox();
            this.m_PreviewPicture = new System.Windows.Forms.Label();
            this.m_SiteManager = new System.Windows.Forms.Button();
            this.m_HelpP2 = new Brimeto.Vce.UI.Controls.IndependentZHelpProvider();
            this.SuspendLayout();
            // 
            // m_CancelButton
            // 
            resources.ApplyResources(this.m_CancelButton, "m_CancelButton");
            this.m_CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_CancelButton.Name = "m_CancelButton";
            this.m_CancelButton.UseVisualStyleBackColor = true;
            // 
            // m_OkButton
            // 
            resources.ApplyResources(this.m_OkButton, "m_OkButton");
            this.m_OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_OkButton.Name = "m_OkButton";
            this.m_OkButton.UseVisualStyleBackColor = true;
            this.m_OkButton.Click += new System.EventHandler(this.m_OkButton_Click);
            // 
            // m_LayerLabel
            // 
            resources.ApplyResources(this.m_LayerLabel, "m_LayerLabel");
            this.m_LayerLabel.Name = "m_LayerLabel";
            // 
            // m_MaterialLabel
            // 
            resources.ApplyResources(this.m_MaterialLabel, "m_MaterialLabel");
            this.m_MaterialLabel.Name = "m_MaterialLabel";
            this.m_MaterialLabel.UseMnemonic = false;
            // 
            // m_Thickness
            // 
            resources.ApplyResources(this.m_Thickness, "m_Thickness");
            this.m_Thickness.Name = "m_Thickness";
            // 
            // m_MaterialThickness
            // 
            this.m_MaterialThickness.AutoTabInGrid = false;
            this.m_MaterialThickness.BackColor = System.Drawing.Color.Transparent;
            this.m_MaterialThickness.CursorStyle = Brimeto.Sdk.UI.CursorStyle.SketchArrow;
            this.m_MaterialThickness.DistanceMin = 0D;
            resources.ApplyResources(this.m_MaterialThickness, "m_MaterialThickness");
            this.m_MaterialThickness.Name = "m_MaterialThickness";
            this.m_MaterialThickness.ShowCircleCursor = false;
            this.m_MaterialThickness.TabsNeeded = 0;
            // 
            // m_SiteImprovement
            // 
            this.m_SiteImprovement.DropDownHeight = 350;
            this.m_SiteImprovement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_SiteImprovement.FormattingEnabled = true;
            resources.ApplyResources(this.m_SiteImprovement, "m_SiteImprovement");
            this.m_SiteImprovement.Name = "m_SiteImprovement";
            this.m_SiteImprovement.Sorted = true;
            this.m_SiteImprovement.SelectedValueChanged += new System.EventHandler(this.updateThickness);
            // 
            // m_PreviewPicture
            // 
            this.m_PreviewPicture.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_PreviewPicture, "m_PreviewPicture");
            this.m_PreviewPicture.Name = "m_PreviewPicture";
            // 
            // m_SiteManager
            // 
            resources.ApplyResources(this.m_SiteManager, "m_SiteManager");
            this.m_SiteManager.Name = "m_SiteManager";
            this.m_SiteManager.UseVisualStyleBackColor = true;
            this.m_SiteManager.Click += new System.EventHandler(this.m_SiteManager_Click);
            // 
            // SiteImprovement
            // 
            this.AcceptButton = this.m_OkButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_CancelButton;
            this.Controls.Add(this.m_SiteManager);
            this.Controls.Add(this.m_SiteImprovement);
            this.Controls.Add(this.m_PreviewPicture);
            this.Controls.Add(this.m_MaterialThickness);
            this.Controls.Add(this.m_Thickness);
            this.Controls.Add(this.m_MaterialLabel);
            this.Controls.Add(this.m_LayerLabel);
            this.Controls.Add(this.m_CancelButton);
            this.Controls.Add(this.m_OkButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SiteImprovement";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.DialogLoad);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
