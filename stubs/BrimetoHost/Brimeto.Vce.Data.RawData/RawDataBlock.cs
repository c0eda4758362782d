// Stand-in for Brimeto.Vce.Data.RawData.RawDataBlock of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Collections.Generic;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Interfaces;

namespace Brimeto.Vce.Data.RawData
{
    /// <summary>What one imported file brought: its properties, its raw records (its members) and the serial numbers of the members it made.</summary>
    public class RawDataBlock : EntityContainerBase, IImportedFile, IHasFileProperties
    {
        public RawDataBlock(uint serialNumber) : base(serialNumber) { }

        public FileProperties FileProperties { get; } = new FileProperties();
        public new List<uint> Members { get; } = new List<uint>();
        /// <summary>A hash of the file's contents, so a re-import of the same data is recognised.</summary>
        public uint UniqueID { get; set; }
        public string ProjectName { get; set; }

        /// <summary>Marks the block's records read: here they are already members.</summary>
        public bool Processed { get; private set; }
        public void Process() => Processed = true;
        /// <summary>The members made from this file (point cloud containers, ...).</summary>
        public RelatedObjectList RelatedObjects { get; } = new RelatedObjectList();

        /// <summary>Adds a coordinate record of that point name to the block (its type is given by GUID: a coordinate record).</summary>
        public RDPoint CreateRawDataCoordinate(string name, System.Guid type)
        {
            var record = Add<RDCoordinate>();
            record.PointID = name;
            Members.Add(record.SerialNumber);
            return record;
        }

        /// <summary>The name of the job the block was imported from.</summary>
        public string JobName { get; set; } = string.Empty;

        /// <summary>The block's raw data records.</summary>
        public IEnumerable<object> RawData => System.Linq.Enumerable.ToList(System.Linq.Enumerable.Where(System.Linq.Enumerable.Select(Members, m => (object)Concordance?.Lookup(m)), o => o != null));

        /// <summary>Creates a raw data record of the type with the given GUID: a member of the block, or (for a record that is no member) a plain object.</summary>
        public object CreateRawData(System.Guid type)
        {
            var recordType = System.Linq.Enumerable.FirstOrDefault(typeof(RawDataBlock).Assembly.GetTypes(), t => t.IsClass && !t.IsAbstract && t.GUID == type);
            if (recordType == null)
                throw new System.ArgumentException("No raw data record type has the GUID " + type);
            if (!typeof(Brimeto.Vce.Interfaces.SnapIn.ISnapIn).IsAssignableFrom(recordType))
                return System.Activator.CreateInstance(recordType);
            var record = Add(recordType);
            Members.Add(record.SerialNumber);
            if (record is RDGenericObs obs)
                obs.RawDataBlock = this;
            return record;
        }

        /// <summary>Creates an observation of the type with the given GUID from the station to the named point.</summary>
        public object CreateRawDataObs(RDStation station, System.Guid type, string pointId)
        {
            var obs = (RDGenericObs)CreateRawData(type);
            obs.Station = station;
            obs.PointID = pointId;
            if (obs is RDTSObservation ts && station is RDTotalStation total)
                ts.TSStation = total;
            return obs;
        }

        /// <summary>All the block holds: its records and the members it made.</summary>
        public IEnumerable<object> AllObjects => System.Linq.Enumerable.Distinct(System.Linq.Enumerable.Concat(RawData, System.Linq.Enumerable.Cast<object>(this)));
    }
}
