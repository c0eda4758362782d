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

            public NetWorkAdjustSettings(ReportSettings settings)
                : base(null)
            {
				eh = settings;
                eg = null;

                if (eh.IsMemberDefined(BrimetoLib.StaticResources.ConstA) == false)
                {
                    eh.Add(BrimetoLib.StaticResources.ConstA, BrimetoLib.Const.DefaultConstA);
                }

                if (eh.IsMemberDefined(BrimetoLib.StaticResources.ConstB) == false)
                {
                    eh.Add(BrimetoLib.StaticResources.ConstB, BrimetoLib.Const.DefaultConstB);
                }
            }

            internal void CreatePropertyList(ReportProperties rProperties, Project project)
            {
                this.eg = rProperties;

                List<Attribute> linearAttributes;
                List<Attribute> unitlessDoubleAttributes;
                List<PGObjectData> propertyObjectData;

                linearAttributes = new List<Attribute>();
                linearAttributes.Add(new TypeConverterAttribute(typeof(LinearValueConverter)));
                linearAttributes.Add(new TypeConverters.ProjectContainerAttribute(project));
                unitlessDoubleAttributes = new List<Attribute>();
                unitlessDoubleAttributes.Add(new TypeConverterAttribute(typeof(UnitlessDoubleValueConverter)));
                unitlessDoubleAttributes.Add(new TypeConverters.ProjectContainerAttribute(project));

                propertyObjectData = new List<PGObjectData>();

                this.ei = new PGObjectData(ConstA, AssemblyContext.GetResourceString(StaticResources.ConstANotOrtho), AssemblyContext.GetResourceString(StaticResources.DescriptionConstA), "", linearAttributes);
                
                this.ei.ValueChangeEvent += OnValueChanged;
                this.ei.ValidateValueEvent += new PGObjectData.ValidateValueEventDelegate(ValidateConstAValue);
                
                propertyObjectData.Add(this.ei);

                this.d = new PGObjectData(ConstB, AssemblyContext.GetResourceString(StaticResources.ConstBOrtho_mm), AssemblyContext.GetResourceString(StaticResources.DescriptionConstBOrtho), "", unitlessDoubleAttributes);
                this.d.ValueChangeEvent += OnValueChanged;
                this.d.ValidateValueEvent += new PGObjectData.ValidateValueEventDelegate(ValidateConstAValue);
                propertyObjectData.Add(this.d);

                project.Units.Linear.LinearUnitChangeEvent += LinearChangedEvent;

                this.AddPropertyObjects(propertyObjectData);
            }

            internal void SetupValueChangeEvent(PGObjectData.ValueChangeEventDelegate valChangeEvent)
            {
                if (this.ei != null)
                {
                    this.ei.ValueChangeEvent += valChangeEvent;
                }

                if (this.d != null)
                {
                    this.d.ValueChangeEvent += valChangeEvent;
                }
            }

            private void OnValueChanged(object sender)
			{
				SetDirty();
			}

            protected override bool Save()
			{
				base.Save();
				
				eh.Add(BrimetoLib.StaticResources.ConstB, (double)d.Value);
				eh.Add(BrimetoLib.StaticResources.ConstA, (double)ei.Value);
		
				return true;
			}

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

            private void LinearChangedEvent(object sender)
            {
                this.eg.Refresh();
            }

            public double ConstA
            {
                get
                {
                    if (this.ei != null)
                    {
                        return (double)this.ei.Value;
                    }
                    return this.eh.GetDouble(BrimetoLib.StaticResources.ConstA);
                }
            }

            public double ConstB
            {
                get
                {
                    if (this.d != null)
                    {
                        return (double)this.d.Value;
                    }
                    return this.eh.GetDouble(BrimetoLib.StaticResources.ConstB);
                }
            }

        }


        public partial class NetWorkAdjustVisibilitySettings : PGObjectCollection
        {
            private CtrlNetworkAdjust m_report = null;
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

            public NetWorkAdjustVisibilitySettings(CtrlNetworkAdjust report)
                : base(null)
            {

                m_report = report;
            }
            

        }
		#endregion
	}

}
