// Stand-in for Brimeto.Vce.Data.DWG.ACadExporter of the host application's SDK: the base of its DWG and DXF exporters, plain:
// no drawing library is here. It checks what it is given (something chosen, an existing folder) and reports progress.
using System.Collections;
using System.IO;
using System.Linq;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Data.DWG
{
    public abstract class ACadExporter
    {
        /// <summary>What the drawing exporters share: whether the plan's 2-D linework goes into the drawing.</summary>
        public class ACadExportSettings : IExporterSettings
        {
            public bool Export2DLinework { get; set; } = true;

            public virtual void SetDefaultValues(IProject project) => Export2DLinework = true;
        }

        public virtual IExporterSettings Settings { get; set; }

        /// <summary>The extension of the files the exporter writes (with its dot).</summary>
        public abstract string DefaultFileExtension { get; }

        public event ProgressEventHandler Progress;

        protected void OnProgress(int percentage, string description)
            => Progress?.Invoke(this, new ProgressEventArgs { ProgressPercentage = percentage, ProgressDescription = description });

        /// <summary>Checks what is to be written: something must be chosen ("ExportInput") and the file's folder must exist ("Export").</summary>
        public ValidationResult ValidateData(IProject project, ExportInputData inputData, out IDictionary validationErrors, out string errorMessage)
        {
            validationErrors = new Hashtable();
            errorMessage = string.Empty;
            if (inputData == null || !inputData.SelectedEntities.Any())
                validationErrors["ExportInput"] = "Nothing is chosen to export.";
            else if (!Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(inputData.FileName))))
                validationErrors["Export"] = "The folder of " + inputData.FileName + " does not exist.";
            if (validationErrors.Count == 0)
                return ValidationResult.Success;
            errorMessage = validationErrors.Values.Cast<object>().First().ToString();
            return ValidationResult.ErrorList;
        }

        public abstract void Export(IProject project, IExportInputData inputData, string fileName);
    }
}
