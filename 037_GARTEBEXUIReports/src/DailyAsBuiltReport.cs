/*
 * Defines a report, keyed by its Guid and limited to Excel output, that holds the inputs a
 * DailyAsBuiltReportCreator is built from: company and measurer names, a design surface serial
 * number, target points and tolerance settings. InitializeSettings loads the two names from the
 * non-customized report definition. The nested property grid class shows those names for editing,
 * and its handlers pass edits through private setters that write and save them in the definition.
 * Rendering by the engine is cancelled in ReportRenderingBegin, which launches the output
 * folder/file entry subcommand instead. CreateReport then runs the creator's Compute and, only if
 * that succeeds, its Output on a background task.
 */
using GARTEBEX.ViewModel.Interfaces;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Entity;
using Brimeto.Vce.Data.Classes;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.ProjectSettings;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.License;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.Utilities;
using Brimeto.Vce.Utilities.Flo;
using DATASOURCE = Brimeto.Vce.Data;
using ENGINE = Brimeto.Vce.ReportEngine;
using UIC = Brimeto.Vce.UI.Controls;

namespace GARTEBEX.UI.Reports
{
  #region Report Definition

  /// <summary>
  /// Daily As Built Report
  /// </summary>
  [Report]
  [Guid("A230C5E5-4986-4DD8-9A3D-E8056EBFCB66")]
  public class DailyAsBuiltReport : ENGINE.ReportBase, IDailyAsBuiltReport
  {

    public string EarthworkTypeText { get; set; }

    public string TypeText { get; set; }

    #region Private members

    /// <summary>
    /// Custom property grid
    /// </summary>
    private DailyAsBuiltReportProperties m_ReportSettings;

    /// <summary>
    /// Stored setting keys are the prefix plus these names, e.g. "DailyAsBuiltReport_" +
    /// "CompanyName" gives "DailyAsBuiltReport_CompanyName".
    /// </summary>
    private const string s_DefSettingsKeyCompany = "CompanyName";
    private const string s_DefSettingsKeyMeasurer = "Surveyor";
    // The report's key (its Guid, as the location report keys itself) and the prefix of its stored settings.
    private const string KEY = "{A230C5E5-4986-4DD8-9A3D-E8056EBFCB66}";
    private const string Report_Daily_BaseString = "DailyAsBuiltReport_";

    #endregion

    #region Input Variables

    /// <summary>
    /// Loaded in InitializeSettings; the property grid's Save also writes this field directly,
    /// bypassing the saving setter.
    /// </summary>
    private string m_CompanyName;

    private string m_MeasurerName;
    private UInt32 m_DesignSurfaceSerialNumber;
    private List<IDailyAsBuiltPoint> m_DailyAsBuiltPointsList;
    private List<IToleranceSettings> m_DailyAsBuiltToleranceList;

    public string CompanyName
    {
      get
      {
        return m_CompanyName;
      }

      private set
      {
        {
          // An unchanged value returns early, so the definition is not written and saved again for
          // a no-op edit.
          if (value.Equals(m_CompanyName)) return;
          // The field changes only after the setting is saved, so if SetValue or SaveSettings
          // throws, the property keeps its old value.
          ReportDefinition.SetValue(Report_Daily_BaseString + s_DefSettingsKeyCompany, value);
          ReportDefinition.SaveSettings();
          m_CompanyName = value;
        }
      }
    }
    public string MeasurerName
    {
      get
      {
        return m_MeasurerName;
      }

      private set
      {
        {
          // Same early return and save-then-assign order as CompanyName, under the measurer key.
          if (value.Equals(m_MeasurerName)) return;
          ReportDefinition.SetValue(Report_Daily_BaseString + s_DefSettingsKeyMeasurer, value);
          ReportDefinition.SaveSettings();
          m_MeasurerName = value;
        }
      }
    }
    /// <summary>
    /// Each empty name falls back to the project's user info, and the separator is added only when
    /// both parts are non-empty. For company "A" and measurer "B" the result is "A" + WhiteSpace +
    /// "B". For company "" with no fallback and measurer "B" it is just "B", with no leading
    /// separator.
    /// </summary>
    public string CompanyAndMeasurerNames
    {
      get
      {
        string strCompany = CompanyName;
        string strMeasurer = MeasurerName;

        if (string.IsNullOrEmpty(strCompany))
        {
          // If Project is not a Project, the cast gives null and the name falls back to an empty
          // string.
          strCompany = (Project as Project)?.UserInfo.CompanyName ?? string.Empty;
        }

        if (string.IsNullOrEmpty(strMeasurer))
        {
          strMeasurer = (Project as Project)?.UserInfo.FieldOperatorName ?? string.Empty;
        }

        string strFinal = strCompany;
        if (!string.IsNullOrEmpty(strFinal) && !string.IsNullOrEmpty(strMeasurer))
          strFinal += StrongTypedStringTable.WhiteSpace;
        return strFinal + strMeasurer;
      }
    }

    

    public UInt32 DesignSurfaceSerialNumber
    {
      get
      {
        return m_DesignSurfaceSerialNumber;
      }
      set
      {
        m_DesignSurfaceSerialNumber = value;
      }
    }

    public List<IDailyAsBuiltPoint> TargetPointsList
    {
      get
      {
        return m_DailyAsBuiltPointsList;
      }
      set
      {
        m_DailyAsBuiltPointsList = value;
      }
    }

    public List<IToleranceSettings> ToleranceSettingsList
    {
      get
      {
        return m_DailyAsBuiltToleranceList;
      }
      set
      {
        m_DailyAsBuiltToleranceList = value;
      }
    }

    #endregion

    /// <summary>
    /// Both messages are cleared at the start of each CreateReport; ErrorMessage is set when the
    /// Excel check fails.
    /// </summary>
    public string ErrorMessage { get; internal set; } = string.Empty;
    public string InformationMessage { get; internal set; } = string.Empty;

    #region ReportBase implementation

    /// <inheritdoc/>
    public DailyAsBuiltReport(Brimeto.Vce.Core.Components.Project project)
      : base(project)
    {
      m_Name = StrongTypedStringTable.DailyAsBuiltReport_Name;
      m_Description = StrongTypedStringTable.DailyAsBuiltReport_Description;
    }
    /// <inheritdoc/>
    public override string Key
    {
      get
      {
        return KEY;
      }
    }

    /// <inheritdoc/>
    public override Feature[] LicenseCodes
    {
      get
      {
        // The report requires this single license feature.
        return new Feature[] { Feature.VCE_F2AB_REPORT_GENERATION };
      }
    }

    /// <summary>
    /// Gets the supported report formats
    /// </summary>
    public override ReportFormat SupportedReportFormats
    {
      get
      {
        return ReportFormat.Excel;
      }
    }

    /// <inheritdoc/>
    public override void InitializeSettings(IReportDefinition definition)
    {
      base.InitializeSettings(definition);

      // The passed definition is swapped for the non-customized definition with the same report
      // Guid, when one exists, so the stored names are read from the base definition and not a
      // customer copy. base.InitializeSettings has already received the original definition.
      definition = ReportHelper.GetDefaultDefenition(Project as Project, definition);
      // A missing key yields an empty string, which CompanyAndMeasurerNames then replaces with the
      // project's user info.
      m_CompanyName = definition.GetString(Report_Daily_BaseString + s_DefSettingsKeyCompany, string.Empty); 
      m_MeasurerName = definition.GetString(Report_Daily_BaseString + s_DefSettingsKeyMeasurer, string.Empty);
    }

    /// <inheritdoc/>
    public override bool IsAvailable(bool promptUser, IReportDataFilter filter)
    {
      // Availability depends only on a project being present; promptUser and filter are not used.
      return Project != null;
    }

    /// <inheritdoc/>
    public override void ReportRenderingBegin(Brimeto.Vce.ReportEngine.ReportRenderingBeginArgs e)
    {
      // The engine's own rendering is cancelled. Output is driven through the subcommand instead,
      // which receives the report definition as its argument when one is set.
      e.Cancel = true;
      if (m_ReportDefinition != null)
        InputSettings.CommandLauncher.Launch(StrongTypedStringTable.Report_Subcommand_OutputFolderFileEntry, null, new object[] { ReportDefinition });
      else
        InputSettings.CommandLauncher.Launch(StrongTypedStringTable.Report_Subcommand_OutputFolderFileEntry, null);
    }

    ///<inheritdoc/>
    public override void ShowReport(IReportRenderingContext context)
    {
      return;
    }

    ///<inheritdoc/>
    public override void Write(IReportStream stream, IReportRenderingContext context)
    {
      return;
    }

    /// <summary>
    /// Gets the properties for the report
    /// </summary>
    /// <returns>List of report properties.  If none, return an empty PGObjectCollection.</returns>
    public override PGObjectCollection GetProperties()
    {
      // The property object is created once and reused, so its grid entries and their change
      // handlers persist across calls.
      if (m_ReportSettings == null)
      {
        m_ReportSettings = new(this);
      }
      return m_ReportSettings;
    }

    /// <summary>
    /// Validate Excel writability. Show an appropriate error message if it fails.
    /// </summary>
    /// <returns></returns>
    public bool ValidateExcelReportAvailability()
    {
      // When Excel cannot be written, ErrorMessage is set for the caller to show, and false is
      // returned.
      if (!ExcelReportWriter.IsWritableExcel())
      {
        ErrorMessage = StrongTypedStringTable.FinishedSurfaceReport_Error_CannotWriteExcel;
        return false;
      }
      return true;
    }
    #endregion

    #region Report Creation

    public async Task<bool> CreateReport(string outputFilePath, IObserver<(string,ushort)> progressBar = null, CancellationToken cancellationToken = default)
    {
      ErrorMessage = string.Empty;
      InformationMessage = string.Empty;

      // The work runs on a thread-pool task; the caller awaits the bool result.
      return await Task.Run(() =>
      {
        bool success = false;
        try
        {

          DailyAsBuiltReportCreator reportCreator = new DailyAsBuiltReportCreator(this);

          // Output runs only after a successful Compute. It writes to outputFilePath using the
          // definition's active layout file, and progress and cancellation are passed to both
          // steps.
          success = reportCreator.Compute(progressBar, cancellationToken);

          if (success)
          {
            success = reportCreator.Output(ReportDefinition.ActiveLayoutFile, outputFilePath, progressBar, cancellationToken);
          }

        }
        catch (Exception ex)
        {
          // Any exception is shown in an error box and not rethrown, so the task returns false.
          VceMessageBox.ShowError(ex.Message);
        }
        return success;
      });
    }
    #endregion

    #region Report custom settings
    /// <summary>
    /// For Daily as built report
    /// </summary>
    private class DailyAsBuiltReportProperties : ReportProperties
    {
      private PGObjectData m_CompanyPGObject;
      private PGObjectData m_MeasurerPGObject;

      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="report"></param>
      public DailyAsBuiltReportProperties(ReportBase report) : base(report)
      {
        // The automatic display option is removed from the inherited grid entries, leaving only
        // options that apply to this report.
        Remove(m_PGOAutomaticDisplayOptions);

        List<PGObjectData> projectObjects = new List<PGObjectData>();
        Remove(m_PGOShowViewFloated);
        
        // The grid entry starts from the report's loaded field. Its edits reach the report through
        // OnChangeComponyNameValue.
        m_CompanyPGObject = new PGObjectData(((DailyAsBuiltReport)m_Report).m_CompanyName,
                                                    StrongTypedStringTable.DailyAsBuiltReport_Prop_CompanyName,
                                                    StrongTypedStringTable.DailyAsBuiltReport_Prop_CompanyNameDesc,
                                                    string.Empty, null, false);
        m_CompanyPGObject.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(OnChangeComponyNameValue);
        projectObjects.Add(m_CompanyPGObject);

        m_MeasurerPGObject = new PGObjectData(((DailyAsBuiltReport)m_Report).m_MeasurerName,
                                                    StrongTypedStringTable.DailyAsBuiltReport_Prop_MeasurerName,
                                                    StrongTypedStringTable.DailyAsBuiltReport_Prop_MeasurerNameDesc,
                                                    string.Empty, null, false);
        m_MeasurerPGObject.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(OnChangeMeasurerNameValue);
        projectObjects.Add(m_MeasurerPGObject);
        
        // Report selection, header and footer entries inherited from ReportProperties are removed
        // from the grid.
        Remove(m_PGOReportSelection);
        Remove(m_PGOReportHeader);
        Remove(m_PGOReportFooter);
        
        // The company and measurer entries are added together after the removals.
        AddPropertyObjects(projectObjects);
        Remove(m_PGOSaveReportDataToDisk);

      }

      /// <summary>
      /// Company name changed event handler. Change the value and save data.
      /// </summary>
      /// <param name="value"></param>
      private void OnChangeComponyNameValue(object value)
      {
        ((DailyAsBuiltReport)m_Report).CompanyName = (string)m_CompanyPGObject.Value;
        // By this point the setter has already saved the new name into the report definition.
        SetDirty();
      }

      /// <summary>
      /// Measurer name changed event handler. Change the value and save data.
      /// </summary>
      /// <param name="value"></param>
      private void OnChangeMeasurerNameValue(object value)
      {
        ((DailyAsBuiltReport)m_Report).MeasurerName = (string)m_MeasurerPGObject.Value;
        // As with the company name, the value has already been saved through the setter before the
        // grid is marked dirty.
        SetDirty();
      }

      /// <summary>
      /// Called when the user is closing the ReportDefinition.  Apply any changed settings to the Report.
      /// </summary>
      /// <returns>Returns bool</returns>
      protected override bool Save()
      {
        ((DailyAsBuiltReport)m_Report).m_CompanyName = (string)m_CompanyPGObject.Value;
        ((DailyAsBuiltReport)m_Report).m_MeasurerName = (string)m_MeasurerPGObject.Value;

        // The grid values are copied straight into the fields, bypassing the setters, so this step
        // does not call SaveSettings; the base result is returned.
        return base.Save();
      }
    }
    #endregion
  }

  #endregion

}
