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

        /// <summary>All the block holds: its records and the members it made.</summary>
        public IEnumerable<object> AllObjects => System.Linq.Enumerable.Distinct(System.Linq.Enumerable.Concat(RawData, System.Linq.Enumerable.Cast<object>(this)));
    }
}
