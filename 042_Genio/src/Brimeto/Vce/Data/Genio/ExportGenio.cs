using System;
using System.IO;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Xml.Xsl;
using System.Runtime.InteropServices;
using Brimeto.Properties;
using Brimeto.Vce.Corridor;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Interfaces;
using System.Globalization;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Data.LandXML;
using Brimeto.DiskIO;
using Brimeto.Vce.Data.RXL;


namespace Brimeto.Vce.Data.Genio
{

  #region ExportGenio class

  #region Export extension attribute

  /// <summary>
  /// Export Extension Attribute for ExportGenio.cs
  /// </summary>
  [ExportAtttributeAttribute()]
  [Guid("3471EC27-FF4C-4780-AA36-3F4674AFDC27")]
  #endregion

  /// <summary>
  /// This class Export To Genio
  /// </summary>
  public partial class ExportGenio : IExporter, IExporterExtendedData
  {
    #region enum ExportFormats
    /// <summary>
    /// Supported formats
    /// </summary>
    public enum ExportFormats
    {
      /// <summary>
      /// Genio
      /// </summary>
      Genio = 0,

      /// <summary>
      /// LandXml
      /// </summary>
      LandXML = 1,
    }
    #endregion

    #region class ExporterSettings
    /// <summary>
    /// Exporter settings
    /// </summary>
    public class ExporterSettings : PropertyGridObject, IExporterSettings, IExporterSettingsExtensionModified
    {
      private ExportFormats m_Format;
      private bool m_EnableModifiedProperty;
      private string m_InputFileName;

      /// <summary>
      /// Default constructor
      /// </summary>
      public ExporterSettings()
      {
        m_Format = ExportFormats.LandXML;
        m_Format = (ExportFormats)OptionsManager.GetInt(StringTable.RegistryExportFormat, 1);

        m_EnableModifiedProperty = false;
      }

      /// <summary>
      /// Property With Path Name for export file
      /// </summary>
      [Browsable(false)]
      public string FileName
      {
        get
        {
          return m_InputFileName;
        }
        set
        {
          m_InputFileName = value;
        }
      }

      #region Format
      /// <summary>
      /// format
      /// </summary>
      [Category("")]
      [DefaultValue(1)]
      [TypeConverter(typeof(FormatConverter))]
      [PropertyRank(0)]
      public ExportFormats Format
      {
        get
        {
          return m_Format;
        }

        set
        {
          if (value != m_Format)
          {
            m_Format = value;
            m_EnableModifiedProperty = true;
          }
        }
      }
      #endregion

      #region IExporterSettingsExtensionModified Members
      /// <summary>
      /// Does this extension modify the data being exported.
      /// </summary>
      [Browsable(false)]
      public bool ExtensionModified
      {
        get
        {
          return m_EnableModifiedProperty;
        }

        set
        {
          m_EnableModifiedProperty = value;
        }
      }

      #endregion

      /// <summary>
      /// Read options for export dialog box
      /// </summary>
      /// <param name="iProject">The project that will have this exporter done.</param>
      public void SetDefaultValues(IProject iProject)
      {
        Format = (ExportFormats)OptionsManager.GetInt(StringTable.RegistryExportFormat, 1);
      }

      /// <summary>
      ///  save options for export dialog box
      /// </summary>
      public void SaveDefaultValues()
      {
        OptionsManager.SetValue(StringTable.RegistryExportFormat,
                                (int)Format);
      }
    }
    #endregion class ExporterSettings

    #region  ExporterSettings.FormatConverter

    /// <summary>
    /// TypeConverter for export format.
    /// </summary>
    public class FormatConverter : EnumConverter
    {
      readonly string[] m_NiceNames;
      readonly ExportFormats[] m_ExportFormat;
      readonly List<ExportFormats> m_StandardList;

      /// <summary>
      /// Constructor.
      /// </summary>
      public FormatConverter(Type type) : base(type)
      {
        m_ExportFormat = new[] { ExportFormats.Genio, ExportFormats.LandXML };
        m_StandardList = new List<ExportFormats>();
        m_NiceNames = new string[m_ExportFormat.Length];

        foreach (ExportFormats format in m_ExportFormat)
        {
          m_StandardList.Add(format);
          switch (format)
          {
            case ExportFormats.Genio:
              m_NiceNames[0] = StringTable.ExportFormat_Genio;
              break;
            case ExportFormats.LandXML:
              m_NiceNames[1] = StringTable.ExportFormat_LandXML;
              break;
          }
        }
      }

      /// <summary>
      /// Whether standard values are supported
      /// </summary>
      public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
      {
        return true;
      }

      /// <summary>
      /// <see cref="TypeConverter.GetStandardValues(System.ComponentModel.ITypeDescriptorContext)"/>
      /// </summary>
      public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
      {
        return new StandardValuesCollection(m_ExportFormat);
      }

      /// <summary>
      /// Convert a value from the specified string
      /// </summary>
      public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
      {
        if (value == null)
        {
          return null;
        }

        if (value is string)
        {
          string niceName = (string)value;
          if (niceName == m_NiceNames[0])
          {
            return ExportFormats.Genio;
          }
          if (niceName == m_NiceNames[1])
          {
            return ExportFormats.LandXML;
          }

          throw new InvalidOperationException(StringTable.ExporterSettingsConverter_InvalidFormat);
        }

        return base.ConvertFrom(context, culture, value);
      }

      /// <summary>
      /// <see cref="TypeConverter.ConvertTo(System.ComponentModel.ITypeDescriptorContext,System.Globalization.CultureInfo,object,System.Type)"/>
      /// </summary>
      public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
      {
        if (destinationType == typeof(string))
        {
          int index = m_StandardList.IndexOf((ExportFormats)value);
          return m_NiceNames[index];
        }

        return base.ConvertTo(context, culture, value, destinationType);
      }
    }
    #endregion ExporterSettings.FormatConverter

    #region Member variables and constructors
    /// <summary>Generic set of parameters for controlling an exporter.</summary>
    protected ExporterSettings m_ExporterSettings;

    /// <summary>
    /// Default constructor.
    /// </summary>
    public ExportGenio()
    {
      m_ExporterSettings = new ExporterSettings();
    }
    #endregion Member variables and constructors

    #region IExporter interface
    #region IExporter implementation

    /// <summary>
    /// get a description for this extension.
    /// </summary>
    public virtual string Description
    {
      get
      {
        return StringTable.ExporterDescription;
      }
    }

    /// <summary>
    /// Default extension for this exporter.
    /// </summary>
    public string DefaultFileExtension
    {
      get
      {
        // Get default file extension. First option is Genio, 
        // the second one is LandXml
        if (m_ExporterSettings.Format != ExportFormats.LandXML)
        {
          return StringTable.ExporterSettingsDefaultGenioExtension;
        }
        return StringTable.ExporterSettingsDefaultLandXmlExtension;
      }
    }

    /// <summary>
    /// Start the export of the &#x60;iProject&#x60; using @defaults for the current exporter, and @inputData for filter information.
    /// </summary>
    public void Export(IProject iProject, IExportInputData inputData, string fileName)
    {
      HorizontalAlignment myHorizontalAlignment = null;
      ProfileView myProfileView = null;

      foreach (ISnapIn iSnapIn in inputData.Selection)
      {
        if (iSnapIn is CorridorSurface)
        {
          Corridor.Corridor myCorridor = (iSnapIn as CorridorSurface).MyCorridor;

          myProfileView =
            (iProject as Project).Concordance[myCorridor.HorizontalAlignmentSerialNumber] as ProfileView;

          myHorizontalAlignment = myProfileView.HorizontalAlignment;

          if (null != myHorizontalAlignment)
          {
            break;
          }
        }
      }

      if (null == myHorizontalAlignment)
      {
        return;
      }

      //Get the selected collection of entities
      List<ISnapIn> allEntities = new List<ISnapIn>();

      foreach (ISnapIn selectedItem in inputData.Selection)
      {
        allEntities.Add(selectedItem);
      }

      // Add the HorizontalAlignment to the set of items being exported, without
      //  this, an all or nothing export of surfaces will fail.
      // UpdateExport etc works on selected items, so add the HorizontalAlignment to the list.
      allEntities.Add(myProfileView);

      MyInputData myInputData = new MyInputData(new SelectionCollection(allEntities));
      myInputData.FileName = inputData.FileName;
      LandXmlExporter exporter = new LandXmlExporter();

      // unique option that has to be forced before exporting.
      (exporter.Settings as LandXmlExporterSettings).SurfaceDescription = LandXmlExporterSettings.SurfaceExportType.PointCode;

      string tempFileName = TemporalDirectory.GetTempFileName(null, string.Empty);
      IPreProcessedExport preProcessedData = exporter.PreProcess(iProject, myInputData, tempFileName);

      object[] data = (object[])((IExportInputDataExt)inputData).Data;

      if (m_ExporterSettings.Format == ExportFormats.Genio)
      {
        exporter.Export(iProject, (IExportInputData)preProcessedData, tempFileName, (double)data[1], (double)data[2]);

        Project project = iProject as Project;

        double beginningPoint = project.Units.Linear.Convert(LinearType.Meter, (double)data[1], project.Units.Linear.DisplayType);
        double origin = project.Units.Linear.Convert(LinearType.Meter, (double)data[2], project.Units.Linear.DisplayType);

        double stationIncrement = CorridorProjectSettings.GetUniqueInstance(project).MaximumNodeSpacing;
        stationIncrement = project.Units.Linear.Convert(LinearType.Meter, stationIncrement, project.Units.Linear.DisplayType);

        TransformToGenio(tempFileName, fileName,
                        myHorizontalAlignment.Name,
                        (string)data[3],
                        (string)data[9],
                        beginningPoint,
                        origin,
                        stationIncrement);

        return;
      }

      exporter.Export(iProject, (IExportInputData)preProcessedData, fileName, (double)data[1], (double)data[2]);
    }

    /// <summary>
    /// Transform by parameters
    /// </summary>
    /// <param name="inputFileName">Input File Name; LandXml tmp File</param>
    /// <param name="outputFileName">Output Filename; Genio file</param>
    /// <param name="horizontalAlignmentName">Horizontal Alignment Name</param>
    /// <param name="descriptiveGeometryType">it can be the default name or an alternative one</param>
    /// <param name="unitType">units type</param>
    /// <param name="beginningPoint">beginning point in station value</param>
    /// <param name="origin">origin</param>
    /// <param name="stationIncrement">station Increment</param>
    private void TransformToGenio(string inputFileName, string outputFileName,
      string horizontalAlignmentName,
      string descriptiveGeometryType, string unitType,
      double beginningPoint,
      double origin,
      double stationIncrement)
    {
      #region Strings
      const string BeginningPointParameterName = "beginningPoint";
      const string OriginParameterName = "origine";
      const string ProjectUnitsParameterName = "projectUnits";
      const string AlternativeDescriptiveGeometryTypeParameterName = "descriptive_geometry_name";
      const string MaximumStationIncrementParameterName = "stationIncrement";
      #endregion Strings

      FileStream fileStream = null;

      try
      {
        XslCompiledTransform xsltFileLandXml2Genio = new XslCompiledTransform(false);

        XmlReader reader = GenerateReaderFromResource();

        xsltFileLandXml2Genio.Load(reader);

        XsltArgumentList xsltArgumentList = new XsltArgumentList();
        xsltArgumentList.AddParam("name", "", horizontalAlignmentName);
        xsltArgumentList.AddParam(AlternativeDescriptiveGeometryTypeParameterName, "", descriptiveGeometryType.ToUpper());
        xsltArgumentList.AddParam(ProjectUnitsParameterName, "", unitType.ToUpper());
        xsltArgumentList.AddParam(BeginningPointParameterName, "", beginningPoint);
        xsltArgumentList.AddParam(OriginParameterName, "", origin);
        xsltArgumentList.AddParam(MaximumStationIncrementParameterName, "", stationIncrement);

        fileStream = new FileStream(outputFileName, FileMode.Create);

        xsltFileLandXml2Genio.Transform(inputFileName, xsltArgumentList, fileStream);
      }
      catch (XmlException exception)
      {
        throw new ExporterFailureException(string.Format(StringTable.IOException, outputFileName), exception);
      }
      catch (XsltException exception)
      {
        throw new ExporterFailureException(string.Format(StringTable.IOException, outputFileName), exception);
      }
      catch (EncoderFallbackException)
      {
        throw new ExporterFailureException(StringTable.Export_ErrorMessage_AsciiOnly);
      }
      finally
      {
        if (fileStream != null)
        {
          fileStream.Close();
        }
      }
    }

    /// <summary>Filetype for the export method.</summary>
    public FileType ExportType
    {
      get
      {
        return FileType.Text;
      }
    }

    /// <summary>
    /// Export group this exporter will be displayed within.
    /// </summary>
    public virtual ExporterGroup Group
    {
      get
      {
        return ExporterGroup.Variable;
      }
    }

    /// <summary>
    /// Return a string that gives additional information about why a call
    /// to ValidateData() failed.
    /// </summary>
    public string ProblemDescription
    {
      get { return null; }
    }

    /// <summary>Event that gets triggered to allow progress to be displayed in the UI.</summary>
    public event ProgressEventHandler Progress;

    /// <summary>Object containing generic properties that control an exporter.</summary>
    public virtual IExporterSettings Settings
    {
      get { return m_ExporterSettings; }
      set { m_ExporterSettings = (ExporterSettings)value; }
    }

    /// <summary>Validate the data passed in, return a combination of ValidationResult.ErrorList and ValidationResult.Success.</summary>
    public ValidationResult ValidateData(IProject iProject, IExportInputData inputData, out IDictionary errorList, out string confirmMessage)
    {
      bool hasHorizontalAlignment = false;
      confirmMessage = string.Empty;

      errorList = new SortedList();

      foreach (ISnapIn iSnapIn in inputData.Selection)
      {
        if (iSnapIn is CorridorSurface)
        {
          hasHorizontalAlignment = true;
          break;
        }
      }

      if (!hasHorizontalAlignment)
      {
        errorList.Add(ExporterValidateParameter.Selection, StringTable.NothingToExport);
        return ValidationResult.ErrorList;
      }

      double startChainage;
      double endChainage;

      startChainage = (double)((object[])((IExportInputDataExt)inputData).Data)[1];
      endChainage = (double)((object[])((IExportInputDataExt)inputData).Data)[2];
      if (!double.IsNaN(startChainage)
        && !double.IsNaN(endChainage)
        && startChainage > endChainage)
      {
        errorList.Add(ExporterValidateParameter.StartStation, StringTable.ExportMessage_BeginStationIsGreaterThanEndStation);
        return ValidationResult.ErrorList;
      }

      return ValidationResult.Success;
    }
    #endregion IExporter implementation
    #region IExporterExtendedData implementation
    /// <summary>The control driven by this object</summary>
    public virtual Guid CustomDataControl
    {
      get { return new Guid("1DF3C779-C3AC-4278-AC7A-A9F59C1C6E5E"); }
    }
    #endregion IExporterExtendedData implementation
    #endregion IExporter interface

  }
  #endregion ExportGenio nested class

  /// <summary>
  /// To use internally. Not for external use.
  /// </summary>
  class MyInputData : IExportInputData
  {
    #region Constructors

    public MyInputData(ICollectionOfEntities iSelection)
    {
      m_Selection = iSelection;
    }
    #endregion Constructors

    #region Get/Set Properties

    public string FileName
    {
      get { return m_FileName; }
      set { m_FileName = value; }
    }

    public ICollectionOfEntities Selection
    {
      get { return m_Selection; }
    }

    #endregion Get/Set Properties

    #region Member Variables

    private ICollectionOfEntities m_Selection;
    private string m_FileName;

    #endregion Member Variables
  }
  #region Export extension attribute

  /// <summary>
  /// Export Extension Attribute for ExportGenio.cs
  /// </summary>
  [ExportAtttributeAttribute()]
  [Guid("CFEE24BD-AF97-4E97-9D49-FF4CFC9E17C0")]
  #endregion

  /// <summary>
  /// This class Export To Genio
  /// </summary>
  public class GenioRoadExporter : ExportGenio
  {
    public GenioRoadExporter()
    {
      m_ExporterSettings.Format = ExportFormats.Genio;
    }

    public override string Description
    {
      get
      {
        return StringTable.GenioRoadExporterDescription;
      }
    }
    
    public override IExporterSettings Settings
    {
      get { return null; }

      set { }
    }

    /// <summary>
    /// Export group this exporter will be displayed within.
    /// </summary>
    public override ExporterGroup Group
    {
      get
      {
        return ExporterGroup.GenioRoad;
      }
    }

  }

}
