/*
 * Exposes the Network Adjustment report's table and measurement visibility switches as yes/no
 * entries in a property grid and writes them back to the report definition. CreatePropertyList
 * must run first: it builds one PGObjectData per switch, seeded from the matching property. Each
 * entry gets a handler that marks the settings dirty. SetupValueChangeEvent can then attach an
 * outside handler to the same entries. Save reads every entry's current Value and stores it under
 * a fixed key before persisting the definition.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Brimeto.Vce.Interfaces.ProjectSettings;
using Brimeto.Vce.ReportEngine;

namespace Brimeto.Vce.UI.ReportsChina
{
    public partial class CtrlNetworkAdjust : ReportBase
    {
        /// <summary>
        /// Define the property grid object for NetworkAdjustment Report according to the API - PGObjectCollection
        /// </summary>
        public partial class NetWorkAdjustVisibilitySettings : PGObjectCollection
        {
            /// <summary>
            /// Reports the baseline vector table switch, using the grid entry once it exists and
            /// otherwise the stored definition value.
            /// </summary>
            public bool ThreeDBaselineVectorTable
            {
                get => m_ThreeDBaselineVector != null ? (bool)(object)m_ThreeDBaselineVector.Value : m_report.ReportDefinition.GetBool(m_ThreeDBaselineVectorTABLE);
            }

            /// <summary>
            /// Define the PGObjectData so that it could be customized in the property grid
            /// </summary>
            internal void CreatePropertyList()
            {
                // All seven entries share this one attribute list, so anything added here applies
                // to every switch.
                List<Attribute> pgAttributes = new List<Attribute>();

                // The converter shows the boolean values in the grid as show/hide choices rather
                // than true/false.
                pgAttributes.Add(new TypeConverterAttribute(typeof(Brimeto.Properties.ShowHide_BooleanConverter)));

                // Baseline Output
                m_ThreeDBaselineVector = new PGObjectData(ThreeDBaselineVectorTable, "@rptBaselineVectorTable", "@msgBaselineVectorTable", string.Empty, pgAttributes);
                // Subscribing internally means any edit in the grid calls SetDirty, whether or not
                // SetupValueChangeEvent is ever called.
                m_ThreeDBaselineVector.ValueChangeEvent += ValueChanged;

                // Network output measurements and precision
                m_AdjustECEFCoordinate = new PGObjectData(AdjustECEFCoordinate, "@rptAdjustECEFCoordinate", "@msgAdjustECEFCoordinate", string.Empty, pgAttributes);
                m_AdjustECEFCoordinate.ValueChangeEvent += ValueChanged;

                m_ThreeDBaselineVectorResidual = new PGObjectData(ThreeDBaselineVectorResidual, "@rptBaselineVectorResidual", "@msgBaselineVectorResidual", string.Empty, pgAttributes);
                m_ThreeDBaselineVectorResidual.ValueChangeEvent += ValueChanged;

                m_ThreeDBaselineVectorStablility = new PGObjectData(ThreeDBaselineVectorStablility, "@rptBaselineVectorStability", "@msgBaselineVectorStability", string.Empty, pgAttributes);
                m_ThreeDBaselineVectorStablility.ValueChangeEvent += ValueChanged;

                m_AdjustedDistancePrecision = new PGObjectData(AdjustedDistancePrecision, "@rptAdjustedDistancePrecision", "@msgAdjustedDistancePrecision", string.Empty, pgAttributes);
                m_AdjustedDistancePrecision.ValueChangeEvent += ValueChanged;

                m_GeodeticCoordGridCoord = new PGObjectData(GeodeticCoordGridCoord, "@rptGeodeticCoordGridCoord", "@msgGeodeticCoordGridCoord", string.Empty, pgAttributes);
                m_GeodeticCoordGridCoord.ValueChangeEvent += ValueChanged;

                m_BaselineID = new PGObjectData(BaselineID, "@rptBaselineID_Distance", "@msgBaselineID_Distance", string.Empty, pgAttributes);
                m_BaselineID.ValueChangeEvent += ValueChanged;

                // Each entry is registered with the collection only through this list. An entry
                // built above but left out of it would not be added by AddPropertyObjects.
                List<IPGObject> pgObjectList = new List<IPGObject>();

                // Output Reports
                pgObjectList.Add(m_ThreeDBaselineVector);

                // Output Measurements
                pgObjectList.Add(m_AdjustECEFCoordinate);
                pgObjectList.Add(m_ThreeDBaselineVectorResidual);
                pgObjectList.Add(m_ThreeDBaselineVectorStablility);
                pgObjectList.Add(m_AdjustedDistancePrecision);
                pgObjectList.Add(m_GeodeticCoordGridCoord);
                pgObjectList.Add(m_BaselineID);
                // AddPropertyObjects receives the entries in the order they were added above, with
                // the baseline vector table first.
                AddPropertyObjects(pgObjectList);
            }

            /// <summary>
            /// Adds the property objects to the list of ones that should raise the IsDirty event
            /// when they are changed.
            /// </summary>
            /// <param name="valueChanged">The event handler to invoke when a property changes.</param>
            internal void SetupValueChangeEvent(PGObjectData.ValueChangeEventDelegate valueChanged)
            {
                // Each entry is checked for null, so calling this before CreatePropertyList
                // attaches nothing and raises no error. The handler is added on top of the
                // internal ValueChanged subscription rather than replacing it. Calling this twice
                // attaches the handler twice.
                if (m_ThreeDBaselineVector != null)
                {
                    m_ThreeDBaselineVector.ValueChangeEvent += valueChanged;
                }
                if (m_AdjustECEFCoordinate != null)
                {
                    m_AdjustECEFCoordinate.ValueChangeEvent += valueChanged;
                }
                if (m_ThreeDBaselineVectorResidual != null)
                {
                    m_ThreeDBaselineVectorResidual.ValueChangeEvent += valueChanged;
                }
                if (m_ThreeDBaselineVectorStablility != null)
                {
                    m_ThreeDBaselineVectorStablility.ValueChangeEvent += valueChanged;
                }
                if (m_AdjustedDistancePrecision != null)
                {
                    m_AdjustedDistancePrecision.ValueChangeEvent += valueChanged;
                }
                if (m_GeodeticCoordGridCoord != null)
                {
                    m_GeodeticCoordGridCoord.ValueChangeEvent += valueChanged;
                }
                if (m_BaselineID != null)
                {
                    m_BaselineID.ValueChangeEvent += valueChanged;
                }
            }

            /// <summary>
            /// Sets the IsDirty property of ReportsSettings to true when the
            /// ValueChangedEvent is raised.
            /// </summary>
            /// <param name="controlType">The value of the control property that has changed.</param>
            private void ValueChanged(object controlType)
            {
                // The changed value is ignored; any change to any entry marks the whole collection
                // dirty.
                SetDirty();
            }

            /// <summary>
            /// Persist the report settings
            /// </summary>
            /// <returns></returns>
            protected override bool Save()
            {
                // The base collection saves its own state before this class writes its switches.
                base.Save();

                // Each entry's Value is cast to bool, which relies on CreatePropertyList having
                // built every entry. Only this switch uses the key held in
                // m_ThreeDBaselineVectorTABLE. The other six use literal keys under
                // ChinaReports:NetworkAdjustReport.
                m_report.ReportDefinition.SetValue(m_ThreeDBaselineVectorTABLE, (bool)m_ThreeDBaselineVector.Value);
                m_report.ReportDefinition.SetValue("ChinaReports:NetworkAdjustReport:AdjustECEFCoordinate", (bool)m_AdjustECEFCoordinate.Value);
                m_report.ReportDefinition.SetValue("ChinaReports:NetworkAdjustReport:ThreeDBaselineVectorResidual", (bool)m_ThreeDBaselineVectorResidual.Value);
                m_report.ReportDefinition.SetValue("ChinaReports:NetworkAdjustReport:ThreeDBaselineVectorStablility", (bool)m_ThreeDBaselineVectorStablility.Value);
                m_report.ReportDefinition.SetValue("ChinaReports:NetworkAdjustReport:AdjustedDistancePrecision", (bool)m_AdjustedDistancePrecision.Value);
                m_report.ReportDefinition.SetValue("ChinaReports:NetworkAdjustReport:GeodeticCoordGridCoord", (bool)m_GeodeticCoordGridCoord.Value);
                m_report.ReportDefinition.SetValue("ChinaReports:NetworkAdjustReport:BaselineID", (bool)m_BaselineID.Value);
                // The SetValue calls above only change the in-memory definition; SaveSettings is
                // the step that persists them.
                m_report.ReportDefinition.SaveSettings();

                // Returns true unconditionally, ignoring the result of base.Save.
                return true;
            }
        }
    }
}
