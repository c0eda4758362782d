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
            public bool ThreeDBaselineVectorTable
            {
                get => m_pgBaselineVectorTable != null ? (bool)(object)m_pgBaselineVectorTable.Value : m_networkAdjust.ReportDefinition.GetBool(ThreeDBaselineVectorTableProperty);
            }

            /// <summary>
            /// Define the PGObjectData so that it could be customized in the property grid
            /// </summary>
            internal void CreatePropertyList()
            {
                List<Attribute> pgAttributes = new List<Attribute>();

                pgAttributes.Add(new TypeConverterAttribute(typeof(Brimeto.Properties.ShowHide_BooleanConverter)));

                // Baseline Output
                m_pgBaselineVectorTable = new PGObjectData(ThreeDBaselineVectorTable, "@rptBaselineVectorTable", "@msgBaselineVectorTable", string.Empty, pgAttributes);
                m_pgBaselineVectorTable.ValueChangeEvent += ValueChanged;

                // Network output measurements and precision
                m_pgAdjustECEFCoordinate = new PGObjectData(AdjustECEFCoordinate, "@rptAdjustECEFCoordinate", "@msgAdjustECEFCoordinate", string.Empty, pgAttributes);
                m_pgAdjustECEFCoordinate.ValueChangeEvent += ValueChanged;

                m_pgBaselineVectorResidual = new PGObjectData(ThreeDBaselineVectorResidual, "@rptBaselineVectorResidual", "@msgBaselineVectorResidual", string.Empty, pgAttributes);
                m_pgBaselineVectorResidual.ValueChangeEvent += ValueChanged;

                m_pgBaselineVectorStability = new PGObjectData(ThreeDBaselineVectorStablility, "@rptBaselineVectorStability", "@msgBaselineVectorStability", string.Empty, pgAttributes);
                m_pgBaselineVectorStability.ValueChangeEvent += ValueChanged;

                m_pgAdjustedDistancePrecision = new PGObjectData(AdjustedDistancePrecision, "@rptAdjustedDistancePrecision", "@msgAdjustedDistancePrecision", string.Empty, pgAttributes);
                m_pgAdjustedDistancePrecision.ValueChangeEvent += ValueChanged;

                m_pgGeodeticCoordGridCoord = new PGObjectData(GeodeticCoordGridCoord, "@rptGeodeticCoordGridCoord", "@msgGeodeticCoordGridCoord", string.Empty, pgAttributes);
                m_pgGeodeticCoordGridCoord.ValueChangeEvent += ValueChanged;

                m_pgBaselineID_Distance = new PGObjectData(BaselineID, "@rptBaselineID_Distance", "@msgBaselineID_Distance", string.Empty, pgAttributes);
                m_pgBaselineID_Distance.ValueChangeEvent += ValueChanged;

                List<IPGObject> pgObjectList = new List<IPGObject>();

                // Output Reports
                pgObjectList.Add(m_pgBaselineVectorTable);

                // Output Measurements
                pgObjectList.Add(m_pgAdjustECEFCoordinate);
                pgObjectList.Add(m_pgBaselineVectorResidual);
                pgObjectList.Add(m_pgBaselineVectorStability);
                pgObjectList.Add(m_pgAdjustedDistancePrecision);
                pgObjectList.Add(m_pgGeodeticCoordGridCoord);
                pgObjectList.Add(m_pgBaselineID_Distance);
                AddPropertyObjects(pgObjectList);
            }

            /// <summary>
            /// Adds the property objects to the list of ones that should raise the IsDirty event
            /// when they are changed.
            /// </summary>
            /// <param name="valueChanged">The event handler to invoke when a property changes.</param>
            internal void SetupValueChangeEvent(PGObjectData.ValueChangeEventDelegate valueChanged)
            {
                if (m_pgBaselineVectorTable != null)
                {
                    m_pgBaselineVectorTable.ValueChangeEvent += valueChanged;
                }
                if (m_pgAdjustECEFCoordinate != null)
                {
                    m_pgAdjustECEFCoordinate.ValueChangeEvent += valueChanged;
                }
                if (m_pgBaselineVectorResidual != null)
                {
                    m_pgBaselineVectorResidual.ValueChangeEvent += valueChanged;
                }
                if (m_pgBaselineVectorStability != null)
                {
                    m_pgBaselineVectorStability.ValueChangeEvent += valueChanged;
                }
                if (m_pgAdjustedDistancePrecision != null)
                {
                    m_pgAdjustedDistancePrecision.ValueChangeEvent += valueChanged;
                }
                if (m_pgGeodeticCoordGridCoord != null)
                {
                    m_pgGeodeticCoordGridCoord.ValueChangeEvent += valueChanged;
                }
                if (m_pgBaselineID_Distance != null)
                {
                    m_pgBaselineID_Distance.ValueChangeEvent += valueChanged;
                }
            }

            /// <summary>
            /// Sets the IsDirty property of ReportsSettings to true when the
            /// ValueChangedEvent is raised.
            /// </summary>
            /// <param name="controlType">The value of the control property that has changed.</param>
            private void ValueChanged(object controlType)
            {
                SetDirty();
            }

            /// <summary>
            /// Persist the report settings
            /// </summary>
            /// <returns></returns>
            protected override bool Save()
            {
                base.Save();

                m_networkAdjust.ReportDefinition.SetValue("DrawThreeDBaselineVectorTable", (bool)m_pgBaselineVectorTable.Value);
                m_networkAdjust.ReportDefinition.SetValue("DrawECEF", (bool)m_pgAdjustECEFCoordinate.Value);
                m_networkAdjust.ReportDefinition.SetValue("DrawResidualVector", (bool)m_pgBaselineVectorResidual.Value);
                m_networkAdjust.ReportDefinition.SetValue("DrawStabilityVector", (bool)m_pgBaselineVectorStability.Value);
                m_networkAdjust.ReportDefinition.SetValue("DrawAdjustedDistance", (bool)m_pgAdjustedDistancePrecision.Value);
                m_networkAdjust.ReportDefinition.SetValue("DrawGridCoordinate", (bool)m_pgGeodeticCoordGridCoord.Value);
                m_networkAdjust.ReportDefinition.SetValue("DrawID", (bool)m_pgBaselineID_Distance.Value);
                m_networkAdjust.ReportDefinition.SaveSettings();

                return true;
            }
        }
    }
}
