/*
 * Keeps two numeric settings for the network adjustment report: they are stored in ReportSettings
 * and shown for editing as property-grid entries. The NetWorkAdjustSettings constructor seeds any
 * missing setting with a default, and CreatePropertyList later builds the two editable entries and
 * hooks their change and validation events. Edits mark the collection dirty, Save copies the
 * edited values back into ReportSettings, and the ConstA and ConstB getters read the live entry
 * when it exists and the stored setting otherwise. NetWorkAdjustVisibilitySettings keeps the
 * owning report and a set of namespaced key strings for the report's section options.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Brimeto.Properties;
using Brimeto.Sdk;
using Brimeto.Sdk.Client;
using Brimeto.Sdk.Core;
using Brimeto.Sdk.Coordinates;
using Brimeto.Sdk.Data;
using Brimeto.Sdk.Diskio;
using Brimeto.Sdk.Feature;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.Interfaces.Client;
using Brimeto.Sdk.Math;
using Brimeto.Sdk.Primitives;
using Brimeto.Sdk.RawData;
using Brimeto.Sdk.Results;
using Brimeto.Sdk.Units;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UI.Forms;
using Brimeto.Sdk.Properties;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.DataProvider;
using Brimeto.Vce.Core.Visibility;
using Brimeto.Vce.Data;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.ProjectSettings;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.Reports;
using Brimeto.Vce.Units;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.DisplaySettings;
using Brimeto.Vce.UI.Dlgs;
using Brimeto.Vce.UI.Plots;
using Brimeto.Vce.UI.ReportVisibility;
using Brimeto.Vce.UI.ReportVisibility.Shared;
using Brimeto.Vce.UI.ReportVisibility.Sheets;
using Brimeto.Vce.UI.SimpleTable;
using Brimeto.Vce.UI.Wrapper;

namespace Brimeto.Vce.UI.ReportsChina
{
	public partial class CtrlNetworkAdjust : ReportBase
	{
       
		#region RProperties Code

		public partial class NetWorkAdjustSettings : PGObjectCollection
		{

            /// <summary>
            /// Makes sure both setting keys exist, so that the getters and Save can rely on them.
            /// Stored values are kept, and only a missing key gets its Const default.
            /// </summary>
            public NetWorkAdjustSettings(ReportSettings settings)
                : base(null)
            {
				mSettings = settings;
                // This stays null until CreatePropertyList supplies it. LinearChangedEvent
                // dereferences it, but that handler is only subscribed after the assignment.
                mReportProperties = null;

                if (mSettings.IsMemberDefined(NetworkConstA) == false)
                {
                    mSettings.Add(NetworkConstA, Const.DefaultConstA);
                }

                if (mSettings.IsMemberDefined(NetworkConstB) == false)
                {
                    mSettings.Add(NetworkConstB, Const.DefaultConstB);
                }
            }

            /// <summary>
            /// Each call builds new entries for both settings, replaces the stored references and
            /// subscribes one more handler to the project's linear-unit event.
            /// SetupValueChangeEvent and the getters only see these entries after this has run.
            /// </summary>
            internal void CreatePropertyList(ReportProperties rProperties, Project project)
            {
                this.mReportProperties = rProperties;

                List<Attribute> linearAttributes;
                List<Attribute> unitlessDoubleAttributes;
                List<PGObjectData> propertyObjectData;

                // The ConstA entry shows its value through the linear-value converter and the
                // ConstB entry through the unitless converter. Both lists carry the project so the
                // converters can reach its settings.
                linearAttributes = new List<Attribute>();
                linearAttributes.Add(new TypeConverterAttribute(typeof(Brimeto.Vce.UI.Wrapper.TypeConverters.LinearValueConverter)));
                linearAttributes.Add(new Brimeto.Properties.ProjectContainerAttribute(project));
                unitlessDoubleAttributes = new List<Attribute>();
                unitlessDoubleAttributes.Add(new TypeConverterAttribute(typeof(Brimeto.Vce.UI.Wrapper.TypeConverters.UnitlessDoubleValueConverter)));
                unitlessDoubleAttributes.Add(new Brimeto.Properties.ProjectContainerAttribute(project));

                propertyObjectData = new List<PGObjectData>();

                this.mSettingsData = new PGObjectData(ConstA, AssemblyContext.GetResourceString(StaticResources.ConstANotOrtho), AssemblyContext.GetResourceString(StaticResources.DescriptionConstA), "", linearAttributes);
                
                // Any edit marks the collection dirty, so that Save is called later. The validator
                // returns false for NaN or for a value below Const.MinConstA.
                this.mSettingsData.ValueChangeEvent += OnValueChanged;
                this.mSettingsData.ValidateValueEvent += new PGObjectData.ValidateValueEventDelegate(ValidateConstAValue);
                
                propertyObjectData.Add(this.mSettingsData);

                this.mOptionsData = new PGObjectData(ConstB, AssemblyContext.GetResourceString(StaticResources.ConstBOrtho_mm), AssemblyContext.GetResourceString(StaticResources.DescriptionConstBOrtho), "", unitlessDoubleAttributes);
                this.mOptionsData.ValueChangeEvent += OnValueChanged;
                this.mOptionsData.ValidateValueEvent += new PGObjectData.ValidateValueEventDelegate(ValidateConstAValue);
                propertyObjectData.Add(this.mOptionsData);

                // When the project's linear unit changes, the grid is refreshed so that displayed
                // values are redrawn.
                project.Units.Linear.LinearUnitChangeEvent += LinearChangedEvent;

                this.AddPropertyObjects(propertyObjectData);
            }

            /// <summary>
            /// Lets the owner also listen to edits. An entry that CreatePropertyList has not yet
            /// created is skipped, so calling this earlier attaches nothing.
            /// </summary>
            internal void SetupValueChangeEvent(PGObjectData.ValueChangeEventDelegate valChangeEvent)
            {
                if (this.mSettingsData != null)
                {
                    this.mSettingsData.ValueChangeEvent += valChangeEvent;
                }

                if (this.mOptionsData != null)
                {
                    this.mOptionsData.ValueChangeEvent += valChangeEvent;
                }
            }

            private void OnValueChanged(object sender)
			{
				SetDirty();
			}

            /// <summary>
            /// Runs the base save first and then writes both grid values under the same keys the
            /// constructor seeds. Each cast expects Value to hold a boxed double, and the method
            /// reports success unconditionally.
            /// </summary>
            protected override bool Save()
			{
				base.Save();
				
				mSettings.Add(NetworkConstB, (double)mOptionsData.Value);
				mSettings.Add(NetworkConstA, (double)mSettingsData.Value);
		
				return true;
			}

            /// <summary>
            /// Rejects NaN and anything below Const.MinConstA, while a value equal to the minimum
            /// passes. For example, with a minimum of 0, the value -0.5 returns false and 0 returns
            /// true. The cast throws if newValue is not a double.
            /// </summary>
            private bool ValidateConstAValue(object sender, object newValue)
            {
                if (Double.IsNaN((Double)newValue))
                {
                    return false;
                }
                else if ((Double)newValue < Const.MinConstA)
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Only reachable after CreatePropertyList, because that method subscribes this handler
            /// right after setting mReportProperties.
            /// </summary>
            private void LinearChangedEvent(object sender)
            {
                this.mReportProperties.Refresh();
            }

            /// <summary>
            /// Before CreatePropertyList runs, this falls back to the stored setting, which the
            /// constructor guarantees exists. After that it returns the possibly unsaved value
            /// being edited.
            /// </summary>
            public double ConstA
            {
                get
                {
                    if (this.mSettingsData != null)
                    {
                        return (double)this.mSettingsData.Value;
                    }
                    return this.mSettings.GetDouble(NetworkConstA);
                }
            }

            /// <summary>
            /// Follows the same rule as ConstA: the live entry if it has been built, otherwise the
            /// stored setting.
            /// </summary>
            public double ConstB
            {
                get
                {
                    if (this.mOptionsData != null)
                    {
                        return (double)this.mOptionsData.Value;
                    }
                    return this.mSettings.GetDouble(NetworkConstB);
                }
            }

        }


        public partial class NetWorkAdjustVisibilitySettings : PGObjectCollection
        {
            private CtrlNetworkAdjust m_report = null;
            /// <summary>
            /// The keys are prefixed with the namespace and class, which keeps them distinct from
            /// keys used by other reports.
            /// </summary>
            private const string m_ThreeDBaselineVectorTABLE = "Brimeto.Vce.UI.ReportsChina:CtrlNetworkAdjust:ThreeDBaselineVectorTable";
            private const string m_AdjustECEFCoordinatePt = "Brimeto.Vce.UI.ReportsChina:CtrlNetworkAdjust:AdjustECEFCoordinate";
            private const string m_ThreeDBaselineVectorRESIDUAL = "Brimeto.Vce.UI.ReportsChina:CtrlNetworkAdjust:ThreeDBaselineVectorResidual";
            private const string m_Stability = "Brimeto.Vce.UI.ReportsChina:CtrlNetworkAdjust:ThreeDBaselineVectorStablility";
            private const string m_AdjustedDistancePrecisionPt = "Brimeto.Vce.UI.ReportsChina:CtrlNetworkAdjust:AdjustedDistancePrecision";
            private const string m_GeodeticCoordGridCoordKEY = "Brimeto.Vce.UI.ReportsChina:CtrlNetworkAdjust:GeodeticCoordGridCoord";
            private const string m_BaselineIDKEY = "Brimeto.Vce.UI.ReportsChina:CtrlNetworkAdjust:BaselineID";
            private PGObjectData m_ThreeDBaselineVector;
            private PGObjectData m_AdjustECEFCoordinate;
            private PGObjectData m_ThreeDBaselineVectorResidual;
            private PGObjectData m_ThreeDBaselineVectorStablility;
            private PGObjectData m_AdjustedDistancePrecision;
            private PGObjectData m_GeodeticCoordGridCoord;
            private PGObjectData m_BaselineID;

            /// <summary>
            /// Only stores the owning report, and the base receives null just as the settings
            /// collection does.
            /// </summary>
            public NetWorkAdjustVisibilitySettings(CtrlNetworkAdjust report)
                : base(null)
            {

                m_report = report;
            }
            

        }
		#endregion
	}

}
