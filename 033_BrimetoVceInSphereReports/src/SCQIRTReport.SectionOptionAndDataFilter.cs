/*
 * Holds the report's settings output and two small helper types. The settings class resolves
 * whether control points are listed in point derivation, then writes that flag and its tolerance
 * and observation-count values onto a report node. SectionOption carries a name, description and
 * show flag. ProjectDataFilter passes a project and a collection of selected entities to the
 * report engine through IReportDataFilter. Write reads each property at the moment it is called,
 * so the node gets whatever values the properties return then.
 */
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.Reports;
using Brimeto.Vce.Data.JobXML;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Data.RawData;

using sdk=Brimeto.Sdk;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Transactions;
using Brimeto.Vce.Interfaces.ProjectSettings;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.InSphere.Reports
{
    public partial class SCQIRTReport : ReportBase, IReportContext
    {
        #region ReportSettings
        public partial class ScqirtReportSettings : PGObjectCollection
        {
            public bool ListControlPointsInPointDerivation
            {
                get
                {
                    // Uses listControlPointsData when that object exists, and the cast requires
                    // its Value to be a boxed bool. Without it, the flag comes from reportSettings
                    // under the key listControlPointsInPointDerivation.
                    return listControlPointsData != null
                        ? (bool)(listControlPointsData.Value)
                        : reportSettings.GetBoolean("listControlPointsInPointDerivation");
                }
            }

            /// <summary>
            /// Adds eleven entries, each keyed by the class name, an underscore and the property
            /// name, so code reading the node back must use exactly those keys.
            /// </summary>
            public void Write(Brimeto.Vce.Interfaces.Report.IReportNode node)
            {
                node.Add("ScqirtReportSettings_CtlPointHzPrecisionTolerance", CtlPointHzPrecisionTolerance);
                node.Add("ScqirtReportSettings_CtlPointVtPrecisionTolerance", CtlPointVtPrecisionTolerance);
                node.Add("ScqirtReportSettings_TopoPointHzPrecisionTolerance", TopoPointHzPrecisionTolerance);
                node.Add("ScqirtReportSettings_TopoPointVtPrecisionTolerance", TopoPointVtPrecisionTolerance);
                node.Add("ScqirtReportSettings_PDOPTolerance", PDOPTolerance);
                node.Add("ScqirtReportSettings_NumObsForCtlShot", NumObsForCtlShot);
                node.Add("ScqirtReportSettings_NumObsForCheckShot", NumObsForCheckShot);
                node.Add("ScqirtReportSettings_ProximityCheckTolerance", ProximityCheckTolerance);
                node.Add("ScqirtReportSettings_NumObsForTopoShot", NumObsForTopoShot);
                node.Add("ScqirtReportSettings_NumObsForRapidShot", NumObsForRapidShot);
                // Read through the property above, so the written value follows the same order of
                // sources.
                node.Add("ScqirtReportSettings_ListControlPointsInPointDerivation", ListControlPointsInPointDerivation);
            }
        }

        #endregion
        #region Helper Types
        /// <summary>
        /// Plain holder with no validation, so Name and Description stay null and Show stays false
        /// until they are set.
        /// </summary>
        private class SectionOption
        {
            private string nameValue;
            private string descriptionValue;
            private bool showValue;

            public string Name
            {
                get
                {
                    return this.nameValue;
                }

                set
                {
                    this.nameValue = value;
                }
            }

            public string Description
            {
                get
                {
                    return this.descriptionValue;
                }

                set
                {
                    this.descriptionValue = value;
                }
            }

            public bool Show
            {
                get
                {
                    return this.showValue;
                }

                set
                {
                    this.showValue = value;
                }
            }
        }

        private class ProjectDataFilter : IReportDataFilter
        {
            /// <summary>
            /// Stores both arguments as given, with no checks, so either may be null.
            /// </summary>
            public ProjectDataFilter(Brimeto.Vce.Core.Components.Project project, ICollectionOfEntities selections)
            {
                this.m_Project = project;
                this.selectedEntities = selections;
            }

            /// <summary>
            /// Derived types and code in the same assembly can read and replace this field, while
            /// Project gives read-only access.
            /// </summary>
            protected internal Brimeto.Vce.Core.Components.Project m_Project;


            public Brimeto.Vce.Core.Components.Project Project
            {
                get
                {
                    return this.m_Project;
                }
            }

            private ICollectionOfEntities selectedEntities;


            public ICollectionOfEntities Selections
            {
                get
                {
                    return this.selectedEntities;
                }
            }

            /// <summary>
            /// True whenever a selection collection was supplied, even an empty one, and false only
            /// when selections was null.
            /// </summary>
            public bool AllSelectedData => this.selectedEntities != null;
        }
        #endregion
    }
}
