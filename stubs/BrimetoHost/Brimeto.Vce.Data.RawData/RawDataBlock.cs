// Stand-in for Brimeto.Vce.Data.RawData.RawDataBlock of the host application's SDK: the raw data read from one file: its records are its members; the objects it created are listed as related.
using System.Collections.Generic;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Interfaces;

namespace Brimeto.Vce.Data.RawData
{
    public class RawDataBlock : EntityContainerBase, IImportedFile
    {
        public RawDataBlock(uint serialNumber) : base(serialNumber) { }

        public RawDataFileProperties FileProperties { get; } = new RawDataFileProperties();

        public uint UniqueID { get; set; }

        public string ProjectName { get; set; }

        /// <summary>Serial numbers of the members the import created from this block.</summary>
        public List<uint> RelatedObjects { get; } = new List<uint>();
    }
}
