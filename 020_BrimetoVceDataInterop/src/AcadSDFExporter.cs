/*
 * An SDF exporter in the CAD exporter group that hands both validation and export to
 * AcadExporterBase. The base class reports progress through the overridden ReportProgress, which
 * passes each percentage on to subscribers of the Progress event. ValidateData clears
 * ProblemDescription before it runs the shared validation. The exporter has no settings of its
 * own.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Data.Interop
{
  [Guid("AF4DA6C0-D42A-495A-9738-A82682A20E11")]
  public class AcadSDFExporter : AcadExporterBase, IExporter
  {
    #region Exporter Properties

    string problemDescription;
    public string DefaultFileExtension
    {
      get { return ".SDF"; }
    }

    public string Description
    {
      get { return StrongStringTable.AcFeatureOptions_SDF; }

    }
    public FileType ExportType
    {
      get { return FileType.Sdf; }
    }

    public ExporterGroup Group
    {
      get { return ExporterGroup.Cad; }
    }

    public string ProblemDescription
    {

      set { this.problemDescription = value; }
      get { return problemDescription; }

    }

    public IExporterSettings Settings
    {
      get
      {
        // This exporter has no settings object, so null is returned here.
        return null;
      }
      // Assigned settings are thrown away, so a later get still returns null.
      set
      {
      }

    }
    #endregion

    #region Progress
    ProgressEventHandler ProgressRaiser;
    public event ProgressEventHandler Progress
    {
      add { ProgressRaiser += value; }
      remove { ProgressRaiser -= value; }
    }

    protected override void ReportProgress(int percent)
    {
      // The null-conditional call means progress is dropped quietly when nobody has subscribed.
      ProgressRaiser?.Invoke(this, new ProgressEventArgs() { ProgressPercentage = percent });
    }

    #endregion

    #region Export
    /// <summary>
    /// Implementation of IExporter.Export.
    /// </summary>
    public void Export(IProject iProject, IExportInputData inputData, string FileName)
    {
      DoExport(iProject, inputData, FileName);
    }

    
    #endregion


    #region Prepare Data For Export
    /// <summary>
    /// Implementation of IExporter.ValidateData.
    /// </summary>
    public ValidationResult ValidateData(IProject iProject, IExportInputData inputData,
          out IDictionary errorList, out string confirmMessage)
    {
      // Any description left over from an earlier call is cleared before the base validation runs.
      ProblemDescription = null;
      ValidationResult result = base.ValidateDataForExport(iProject, inputData, out errorList,out confirmMessage);

      return result;
    }

    #endregion
  }
}
