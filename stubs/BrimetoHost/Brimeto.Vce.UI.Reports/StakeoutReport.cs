// Stand-in for Brimeto.Vce.UI.Reports.StakeoutReport of the host application's SDK: the host's stakeout report: the selected points that were staked out (none are in the stand-in's data).
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.ReportEngine;

namespace Brimeto.Vce.UI.Reports
{
    [Report]
    [Guid("6C1B5E0A-3F0D-4C52-9B7E-0A4D2C8E1F03")]
    public class StakeoutReport : ReportBase
    {
        public StakeoutReport(Project project) : base(project) { }

        /// <summary>No record of the stand-in's data is a stakeout: the report is never available.</summary>
        public override bool IsAvailable(bool promptUser, IReportDataFilter filter) => false;
    }
}
