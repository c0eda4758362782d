// Stand-in for Brimeto.Vce.Epm.Reporting.BatchOutputDefinition of the host application's SDK: the definition of a batch report: the batch execution's output and what the header and footer show.
using Brimeto.Vce.MobileMapping.BatchProcessor;
using Brimeto.Vce.ReportEngine;

namespace Brimeto.Vce.Epm.Reporting
{
    public class BatchOutputDefinition : ReportDefinition
    {
        public BatchOutput BatchOutput { get; set; }

        public bool HeaderShowCoordinateSystemInformation { get; set; }
        public bool HeaderShowProjectFileData { get; set; }
        public bool FooterShowProjectName { get; set; }
    }
}
