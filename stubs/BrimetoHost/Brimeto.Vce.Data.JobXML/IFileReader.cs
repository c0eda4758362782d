// Stand-in for Brimeto.Vce.Data.JobXML.IFileReader of the host application's SDK: what a job file holds, read without a project.
using System.Collections.Generic;

namespace Brimeto.Vce.Data.JobXML
{
    public interface IFileReader
    {
        JobCoordinateSystem ReadCSD();
        IEnumerable<string> RelatedFiles { get; }
        IEnumerable<string> ScanFiles { get; }
        IList<string> ReadReductionPoints();
    }
}
