/*
 * Writes a project's coordinate system definition as a report: Write creates a root node on the
 * stream and passes it, with the CSD the container supplies for the context's project, to the base
 * class's WriteChildren. Availability depends on a resource integer, and a static helper maps
 * three state values to negative codes.
 */
using Brimeto.Vce.UI.Reports;
using System;
using System.Runtime.InteropServices;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.Core;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;

namespace Brimeto.Vce.InSphere.Reports
{
    [global::Brimeto.Vce.ReportEngine.ReportAttribute]
    [Guid("B4CA4B62-F571-48B4-8144-B09D0B48B15A")]
    public class CoordinateSystemReport : CSComparisonReport
    {
        public CoordinateSystemReport(Project project) : base(project)
        {
            // Set after the base constructor runs, so these values are in place once construction
            // finishes.
            m_Name = StringTable.Brimeto_Vce_InSphere_Reports_CoordinateSystemReport_Name;
            m_Description = StringTable.Brimeto_Vce_InSphere_Reports_CoordinateSystemReport_Description;
        }

        public override string Key
        {
            get
            {
                return StringDecryptor.DecryptString("", 62413);
            }
        }

        public override void Write(IReportStream stream, IReportRenderingContext context)
        {
            base.WriteChildren(stream.CreateRootNode(StringDecryptor.DecryptString("", 59678)), CSDContainer.ProvideCSDContainer(context.Project).CSD);
        }

        public override bool IsAvailable(bool promptUser, IReportDataFilter filter)
        {
            // Both arguments are ignored; the report is available only when resource entry 0 is
            // nonzero.
            return global::ResourceData.GetInt(0) != 0;
        }

        internal static int MapStateToCode(int state)
        {
            // Example: 27 gives -54, 32 gives -51, 34 gives -49, and any other state, such as 33,
            // gives -1.
            if (state == 27)
                return -54;
            switch (state)
            {
                case 32:
                    return -51;
                case 34:
                    return -49;
                default:
                    return -1;
            }
        }
    }
}
