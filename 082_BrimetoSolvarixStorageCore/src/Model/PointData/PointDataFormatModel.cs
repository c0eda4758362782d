/*
 * Point number format data: current, original and replaced formats, two update flags, and the
 * point data records, which stay null until assigned.
 */
using System.Collections.Generic;
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Model.PointData
{
    public class PointDataFormatModel
    {
        public PtnoFormat Format { get; set; }
        public PtnoFormat OriginalFormat { get; set; }
        public PtnoFormat ReplacedFormat { get; set; }
        public bool UpdateP7ToP8 { get; set; }
        public bool UpdateFromLegacy { get; set; }
        public List<PointDataRecordModel> PointDataRecordModelList { get; set; }
    }
}
