using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.SDE.ExporterTdx;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.ScanningCommands.Properties;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.ScanningCommands
{
    /// <summary>
    /// Command for Exporting Scans to a TDX
    /// </summary>
    [CommandSubControlAttribute]
    [ToolboxItem(false)]
    [Guid("DD0131E1-862B-41B8-954D-E73818A3C31B")]
    public partial class TDXExportData : UserControl, ICommandSubControl
    {
        public TDXExportData()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initial population of comboboxes
        /// </summary>
        /// <param name="e">not used</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // if Brimeto Office is running then populate the export options
            if (BrimetoOffice.Initialized)
            {
                Initialize();
            }
        }

        /// <summary>
        /// Initializes combobox containing TDX export options.
        /// </summary>
        private void Initialize()
        {
            Dictionary<ExportMode, string> exportModeDictionary = TdxExportInputData.GetExportNameDictionary();

            foreach (var keyValuePair in exportModeDictionary)
            {
                this.tdxModeSelect.Items.Add(keyValuePair.Value);
            }

            this.tdxModeSelect.SelectedIndex = 1;
        }

        /// <summary>
        /// Change displayed description information when the selected index changes
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="eventArgs">Data for new event.</param>
        private void tdxModeSelect_SelectedIndexChanged(object sender, EventArgs eventArgs)
        {
            Dictionary<ExportMode, string> exportDetailDictionary = TdxExportInputData.GetExportDetailDictionary();

            tdxModeDetails.Text = exportDetailDictionary[(ExportMode)this.tdxModeSelect.SelectedIndex];
        }

        #region ICommandSubControl Members

        /// <summary>
        /// Retrieves the IExportInputData used to initialized the TDX Exporter
        /// </summary>
        public IExportInputData SubControlData
        {
            get
            {
                var inputData = new TdxExportInputData((ExportMode)this.tdxModeSelect.SelectedIndex);
                return (inputData);
            }
        }

        /// <summary>
        /// Displays a warning MessageBox when Errors are encountered in the TDXExportData Form.
        /// </summary>
        /// <param name="errorList">Dictionary of errors encountered in the BatchExportForm</param>
        public void SetErrors(IDictionary errorList)
        {
            if (errorList != null)
            {
                if (errorList.Contains(ExportInputData.InputDataError))
                {
                    string caption = StrongTypedStringTable.Tdx_Error;
                    VceMessageBox.Show((string)errorList[ExportInputData.InputDataError], caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        #endregion

        #region Cleanup

        /// <summary>
        /// Dispose of this controls resources.
        /// </summary>
        /// <param name="disposing">True if the form is being closed</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
