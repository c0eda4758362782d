using System;
using System.Collections.Generic;
using System.ComponentModel;

using Brimeto.Vce.Interfaces.ProjectSettings;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.Reports;
using Brimeto.Vce.ReportEngine;

namespace Brimeto.Vce.InSphere.Reports
{
  public partial class SCQIRTReport : ReportBase, IReportContext
  {
    private partial class ObservationRecord
    {
      #region Properties

      public string TimeStamp
      {
        get { return noteText; }
        set { noteText = value; }
      }

      public string OrientationID
      {
        get { return noteCode; }
        set { noteCode = value; }
      }

      public string FirstBacksightID
      {
        get { return firstBacksightId; }
        set { firstBacksightId = value; }
      }

      public int Status
      {
        get { return pointCount; }
        set { pointCount = value; }
      }

      public string ToPointID
      {
        get { return targetLabel; }
        set { targetLabel = value; }
      }

      public double HorizontalCircle
      {
        get { return horizontalCircle; }
        set { horizontalCircle = value; }
      }

      public double VerticalCircle
      {
        get { return targetNorthing; }
        set { targetNorthing = value; }
      }

      public double RawSlopeDistance
      {
        get { return rawSlopeDistance; }
        set { rawSlopeDistance = value; }
      }

      public string Face
      {
        get { return face; }
        set { face = value; }
      }

      public double HorizontalAngle
      {
        get { return backsightAzimuth; }
        set { backsightAzimuth = value; }
      }

      public double VerticalAngle
      {
        get { return backsightDistance; }
        set { backsightDistance = value; }
      }

      public string Azimuth
      {
        get { return azimuth; }
        set { azimuth = value; }
      }

      public double RawSlopeDistanceAccurcy
      {
        get { return deltaEasting; }
        set { deltaEasting = value; }
      }

      public double HorizontalDistance
      {
        get { return deltaNorthing; }
        set { deltaNorthing = value; }
      }

      public double VerticalDistance
      {
        get { return deltaHeight; }
        set { deltaHeight = value; }
      }
      
      public double RawTargetHeight
      {
        get { return rawTargetHeight; }
        set { rawTargetHeight = value; }
      }

      public double TrueTargetHeight
      {
        get { return residualNorthing; }
        set { residualNorthing = value; }
      }
      
      public string TargetMethod
      {
        get { return residualLabel; }
        set { residualLabel = value; }
      }

      public double PrismConstant
      {
        get { return prismConstant; }
        set { prismConstant = value; }
      }

      public int PrismType
      {
        get { return prismType; }
        set { prismType = value; }
      }

      public bool Backsight
      {
        get { return backsight; }
        set { backsight = value; }
      }

      public double MagneticDeclination
      {
        get { return magneticDeclination; }
        set { magneticDeclination = value; }
      }

      public double HorizontalPrecision
      {
        get { return horizontalPrecision; }
        set { horizontalPrecision = value; }
      }

      public double VerticalPrecision
      {
        get { return varianceValue; }
        set { varianceValue = value; }
      }

      #endregion

      public void Write(IReportNode parent, IReportRenderingContext context)
      {
        IReportNode node = parent.CreateChildNode("RawObs");

        node.AddAttribute("SerialNumber", SerialNumber);
        node.AddAttribute("ObservationID", ObservationID);
        node.Add("FeatureCode", FeatureCode);
        node.Add("StationID", StationID);
        node.Add("FromPointID", FromPointID);
        node.Add("RawInstHeight", RawInstrumentHeight);
        node.Add("TrueInstHeight", TrueInstrumentHeight);
        node.Add("InstMethod", InstrumentMethod);
        node.Add("InstModel", InstrumentModel);
        node.Add("HzAngleAccuracy", HorizontalAngleAccuracy);
        node.Add("VAngleAccuracy", VerticalAngleAccuracy);
        node.Add("TimeStamp", TimeStamp);
        node.Add("OrientationID", OrientationID);
        node.Add("FirstBacksightID", FirstBacksightID);
        node.Add("Status", Status);
        node.Add("ToPointID", ToPointID);
        node.Add("HzCircleValue", HorizontalCircle);
        node.Add("VCircleValue", VerticalCircle);
        node.Add("RawSD", RawSlopeDistance);
        node.Add("Face", Face);
        node.Add("HzAngle", HorizontalAngle);
        node.Add("VAngle", VerticalAngle);
        node.Add("Azimuth", Azimuth);
        node.Add("RawSDAccuracy", RawSlopeDistanceAccurcy);
        node.Add("HD", HorizontalDistance);
        node.Add("VD", VerticalDistance);
        node.Add("RawTargetHeight", RawTargetHeight);
        node.Add("TrueTargetHeight", TrueTargetHeight);
        node.Add("TargetMethod", TargetMethod);
        node.Add("PrismConstant", PrismConstant);
        node.Add("PrismType", PrismType);
        node.Add("Backsight", Backsight);
        node.Add("MagneticDeclination", MagneticDeclination);
        node.Add("HzPrecision", HorizontalPrecision);
        node.Add("VPrecision", VerticalPrecision);
      }
    }

    #region Custom Framework Options
    private class ProjectPropertyCollection : ReportProperties
    {
      /// <summary>
      /// Sessions
      /// </summary>
      private PGObjectData sessionsData;

      /// <summary>
      /// Report settings
      /// </summary>
      private PGObjectData settingsData;

      public ProjectPropertyCollection(ReportBase report)
        : base(report)
      {
        // remove these basic entities
        this.Remove(m_PGOAutomaticDisplayOptions);
        this.Remove(m_PGOReportHeader);
        this.Remove(m_PGOReportFormat);
        this.Remove(m_PGOReportFooter);

        // populate the property objects
        List<IPGObject> propObjs = new List<IPGObject>();
        List<Attribute> attrList = new List<Attribute>();

        attrList.Add(new TypeConverterAttribute(typeof(Brimeto.Properties.SimpleExpandableObjectConverter)));

        ((SCQIRTReport)m_Report).ScqirtSettings.CreatePropertyList((Brimeto.Vce.Core.Components.Project)report.Project);

        settingsData = new PGObjectData(((SCQIRTReport)m_Report).ScqirtSettings, global::Brimeto.Vce.InSphere.Reports.StringTable.Brimeto_Vce_InSphere_Reports_Settings_Name, "", "", attrList, false);

        sessionsData = new PGObjectData(((SCQIRTReport)m_Report).GeneralSettings, global::Brimeto.Vce.InSphere.Reports.StringTable.Brimeto_Vce_InSphere_Reports_Sessions_Name, "", "", attrList, false);
        propObjs.Add(sessionsData);

        propObjs.Add(settingsData);

        settingsData.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(OnValueChanged);
        sessionsData.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(OnValueChanged);

        this.AddPropertyObjects(propObjs); // add to hosted collection!!
      }

      /// <summary>
      /// This method must release all resources that this object is using
      /// and it must remove everything from the base collection.
      /// </summary>
      public void Dispose()
      {
        if (sessionsData != null)
        {
          this.Remove(sessionsData);
        }
        sessionsData = null;

        if (this.settingsData != null)
        {
          this.Remove(this.settingsData);
        }
        this.settingsData = null;
      }

      void OnValueChanged(object sender)
      {
        base.SetDirty();
      }

      /// <summary>
      /// Delegates saving to the PGOData Save() method.  This is required as we are
      /// just relaying the property values to the other place for storage, and it 
      /// is expected the prj that stores us stores the actual container only (us)
      /// and not the original PGData objects.
      /// </summary>
      /// <returns></returns>
      protected override bool Save()
      {
        ((SCQIRTReport)m_Report).GeneralSettings.SaveData();
        ((SCQIRTReport)m_Report).ScqirtSettings.SaveData();
        return base.Save();
      }
    }
    #endregion

    private partial class HeaderSection : PGObjectCollection, IReportEntity
    {
        private Brimeto.Vce.Reports.ReportSettings reportSettings;

        /// <summary>
        /// Dictionary of basic options for each section of the report.
        /// </summary>
        protected Dictionary<string, SectionOption> m_SectionOptions = new Dictionary<string, SectionOption>();

      #region Keys

      protected virtual string OptionsBaseKey { get { return "Brimeto.Vce.InSphere.Reports.Settings."; } }

      /// <summary>
      /// Key for Summary option.
      /// </summary>
      public string Key_Summary { get { return OptionsBaseKey + "Summary"; } }
      /// <summary>
      /// Key for Point Listing option.
      /// </summary>
      public string Key_PointListing { get { return OptionsBaseKey + "PointListing"; } }
      /// <summary>
      /// Key for Coordinate System Details option.
      /// </summary>
      public string Key_CoordinateSystemDetails { get { return OptionsBaseKey + "CoordinateSystemDetails"; } }
      /// <summary>
      /// Key for Site Calibration option.
      /// </summary>
      public string Key_SiteCalc { get { return OptionsBaseKey + "SiteCalc"; } }
      /// <summary>
      /// Key for Vectors option.
      /// </summary>
      public string Key_Vectors { get { return OptionsBaseKey + "Vectors"; } }
      /// <summary>
      /// Key for Point Derivations option.
      /// </summary>
      public string Key_PointDerivations { get { return OptionsBaseKey + "PointDerivations"; } }
      /// <summary>
      /// Key for Observations option.
      /// </summary>
      public string Key_Observations { get { return OptionsBaseKey + "Observations"; } }
      /// <summary>
      /// Key for Survey Point Information option.
      /// </summary>
      public string Key_SurveyPointQCPrecision { get { return OptionsBaseKey + "SurveyPointQCPrecision"; } }
      /// <summary>
      /// Key for Topo Point Information option.
      /// </summary>
      public string Key_TopoPointQCPrecision { get { return OptionsBaseKey + "TopoPointQCPrecision"; } }
      /// <summary>
      /// Key for Raw Observations option.
      /// </summary>
      public string Key_RawObservations { get { return OptionsBaseKey + "RawObservations"; } }
      /// <summary>
      /// Key for Calc Point option.
      /// </summary>
      public string Key_CalcPoint { get { return OptionsBaseKey + "CalcPoint"; } }
      /// <summary>
      /// Key for Traverse Adjustment option.
      /// </summary>
      public string Key_TraverseAdj { get { return OptionsBaseKey + "TraverseAdj"; } }
      /// <summary>
      /// Key for Tie Check option.
      /// </summary>
      public string Key_TieCheck { get { return OptionsBaseKey + "TieCheck"; } }
      /// <summary>
      /// Key for Proximity Check option.
      /// </summary>
      public string Key_ProximityCheck { get { return OptionsBaseKey + "ProximityCheck"; } }
      /// <summary>
      /// Key for Stakeout option.
      /// </summary>
      public string Key_Stakeout { get { return OptionsBaseKey + "Stakeout"; } }
      /// <summary>
      /// Key for Base Info option.
      /// </summary>
      public string Key_BaseInfo { get { return OptionsBaseKey + "BaseInfo"; } }
      /// <summary>
      /// Key for Feature Code option.
      /// </summary>
      public string Key_FeatureCode { get { return OptionsBaseKey + "FeatureCode"; } }
      /// <summary>
      /// Key for Notes option.
      /// </summary>
      public string Key_Notes { get { return OptionsBaseKey + "Notes"; } }
      /// <summary>
      /// Key for Messages option.
      /// </summary>
      public string Key_Messages { get { return OptionsBaseKey + "Messages"; } }
      #endregion


      /// <summary>
      ///  A hashtable with keys from above with values to the PGOData instances
      /// </summary>
      private System.Collections.Hashtable objectValues = new System.Collections.Hashtable();

      /// <summary>
      /// Constructor that sets all of the internal option references to
      /// their current saved values using the OptionsBaseKey key.
      /// </summary>
      /// <param name="settings"></param>
      public HeaderSection(Brimeto.Vce.Reports.ReportSettings settings) : base(null)
      {
        reportSettings = settings;

        InitializeSections();

        // populate the property objects
        List<IPGObject> propObjs = new List<IPGObject>();
        List<Attribute> attrList = new List<Attribute>();

        attrList.Add(new TypeConverterAttribute(typeof(Brimeto.Properties.ShowHide_BooleanConverter)));

        foreach (KeyValuePair<string, SectionOption> m_SectionOption in m_SectionOptions)
        {
          PGObjectData data = new PGObjectData(this.GetValue(m_SectionOption.Key), m_SectionOption.Value.Name, m_SectionOption.Value.Description, "", attrList, false);
          propObjs.Add(data);
          data.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(OnSettingChanged);
          objectValues[m_SectionOption.Key] = data;
        }
        this.AddPropertyObjects(propObjs); // add to hosted collection!!
      }

      public void Write(IReportNode node, IReportContext context)
      {
        foreach (KeyValuePair<string, SectionOption> m_SectionOption in m_SectionOptions)
        {
          // Add the options data for all subelements
          node.Add(m_SectionOption.Key.Split(Seperator)[1], GetValue(m_SectionOption.Key));
        }
      }

      /// <summary>
      /// Returns null always as we don't have any xml schema information.
      /// </summary>
      public System.Xml.XmlNode Schema { get { return null; } }

      /// <summary>
      /// One of the "Reports.???" identification types.
      /// </summary>
      public string TypeName { get { return "Reports.Options"; } }
    }
  }
}
