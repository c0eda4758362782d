/*
 * One GIS record: its table name, integer and string ids, linked graphic ids, deleted status, ETag
 * and the list of typed field values.
 */
using System.Collections.Generic;
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Model.Gis
{
    public class GisRecordModel
    {
        public string TableName { get; set; }
        /// <summary>
        /// Integer id, while SolvarixGuid is kept as a string.
        /// </summary>
        public int SolvarixId { get; set; }
        /// <summary>
        /// Null until assigned, as is the value list below.
        /// </summary>
        public List<int> SolvarixGraphicIdList { get; set; }
        public GisStatusModes SolvarixDeleted { get; set; }
        public string SolvarixGuid { get; set; }
        public string SolvarixETag { get; set; }
        public List<GisRecordValueModel> GisRecordValueList { get; set; }
    }
}
