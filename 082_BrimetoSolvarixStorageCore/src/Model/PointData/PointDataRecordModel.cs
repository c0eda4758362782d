/*
 * Data attached to one node by its index: point code and key, a list of strings, three notes, and
 * an id as a string and as a nullable long.
 */
using System.Collections.Generic;

namespace Brimeto.Solvarix.Storage.Core.Model.PointData
{
    public class PointDataRecordModel
    {
        public int NodeIndex { get; set; }
        public string PointCode { get; set; }
        public string PointKey { get; set; }
        public List<string> Strings { get; set; }
        public string Note1 { get; set; }
        public string Note2 { get; set; }
        public string Note3 { get; set; }
        public string IdString { get; set; }
        public long? Id { get; set; }
    }
}
