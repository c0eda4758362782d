/*
 * Report that lists crack renames collected while the report object lives. Callers obtain an entry
 * from CreateRenameCrackReportData, fill its serial number and old and new names, and pass it to
 * AddResults. IsAvailable is true only once at least one entry exists, and Write emits one node
 * per entry in the order added. ClearResults empties the list for the next run.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.ProjectSettings;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.License;
using Brimeto.Vce.ReportEngine;

namespace GARTEBEX.UI.CracksControl
{
    [Report]
    [Guid("8189CE5B-CA2C-4B07-B874-61E402973C6A")]
    public class RenameCrackReport : ReportBase
    {
        public RenameCrackReport(Project project) : base(project)
        {
            m_Name = StrongTypedStringTable.RenameCrackReport_Name;
            m_Description = StrongTypedStringTable.RenameCrackReport_Description;
        }

        /// <summary>
        /// The properties object is created on first call and the same instance is returned
        /// afterwards.
        /// </summary>
        public override PGObjectCollection GetProperties()
        {
            if ((this.PGOrenameCrackReportProperties is null))
            {
                this.PGOrenameCrackReportProperties = new ConstantSource(this);
            }

            return this.PGOrenameCrackReportProperties;
        }

        /// <summary>
        /// Holds only RenameCrackReportData entries, since AddResults is the only way to add to it;
        /// Write relies on this for its cast.
        /// </summary>
        private ArrayList Results_ = new ArrayList();

        private ConstantSource PGOrenameCrackReportProperties;

        /// <summary>
        /// Report settings with the selection, automatic display and place-on-menu entries removed
        /// from those the base class supplies.
        /// </summary>
        private class ConstantSource : ReportProperties
        {
            public ConstantSource(ReportBase rb) : base(rb)
            {
                base.Remove(m_PGOReportSelection);
                base.Remove(m_PGOAutomaticDisplayOptions);
                base.Remove(m_PGOPlaceOnMenu);
            }

            protected override bool Save()
            {
                return base.Save();
            }
        }
        /// <summary>
        /// A new two-element array is built on every read.
        /// </summary>
        public override Feature[] LicenseCodes
        {
            get
            {
                Feature[] features = new Feature[2];
                features[0] = Feature.UI;
                features[1] = Feature.SameAsKey;

                return features;
            }
        }
        public override string Key
        {
            get
            {
                return "CYRAREX_GARTEBEX_Cracks.Protected";
            }
        }
        /// <summary>
        /// Returns false for an empty list, so the report is offered only after at least one rename
        /// has been recorded; promptUser and filter are ignored.
        /// </summary>
        public override bool IsAvailable(bool promptUser, IReportDataFilter filter)
        {
            if ((this.Results_ is null) == false)
            {
                return this.Results_.Count > 0 ? true : false;
            }

            return false;
        }
        /// <summary>
        /// Output is a root node "GARTEBEX_Cracks" with one "Renamed_Crack_Station" child per
        /// entry; with three recorded renames the root gets three children, each holding three
        /// values.
        /// </summary>
        public override void Write(IReportStream stream, IReportRenderingContext context)
        {
            IReportNode parentNode = stream.CreateRootNode("GARTEBEX_Cracks");

            int count = Results_ is null ? 0 : Results_.Count;

            for (int i = 0; i < count; i++)
            {
                IReportNode node = parentNode.CreateChildNode("Renamed_Crack_Station");

                ((RenameCrackReportData)Results_[i]).Write(node);
            }
        }

        /// <summary>
        /// The entry constructor is internal, so code in other assemblies creates entries through
        /// this method.
        /// </summary>
        public RenameCrackReportData CreateRenameCrackReportData()
        {
            return new RenameCrackReportData();
        }

        public void AddResults(RenameCrackReportData data)
        {
            this.Results_.Add(data);
        }

        /// <summary>
        /// Entries otherwise accumulate across runs, as nothing else removes them.
        /// </summary>
        public void ClearResults()
        {
            this.Results_.Clear();
        }


        /// <summary>
        /// One rename record; all three values start as 0 or an empty string until the caller sets
        /// them.
        /// </summary>
        public class RenameCrackReportData
        {
            private uint SerialNumber_ = 0;
            private string NewCrackName_;
            private string OldCrackName_;

            internal RenameCrackReportData()
            {
                this.SerialNumber_ = 0;
                this.OldCrackName_ = string.Empty;
                this.NewCrackName_ = string.Empty;
            }

            public uint SerialNumber
            {
                get
                {
                    return this.SerialNumber_;
                }
                set
                {
                    this.SerialNumber_ = value;
                }
            }
            public string NewCrackName
            {
                get
                {
                    return this.NewCrackName_;
                }
                set
                {
                    this.NewCrackName_ = value;
                }
            }
            public string OldCrackName
            {
                get
                {
                    return this.OldCrackName_;
                }
                set
                {
                    this.OldCrackName_ = value;
                }
            }
            /// <summary>
            /// Writes the serial number, new name and old name in that order under the labels
            /// shown.
            /// </summary>
            public void Write(IReportNode reportNode)
            {
                reportNode.Add("Serial Number", this.SerialNumber_);
                reportNode.Add("New Name", this.NewCrackName_);
                reportNode.Add("Old Name", this.OldCrackName_);
            }
        }
        private const int ReportVersion = 1;
    }
}
