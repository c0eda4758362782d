// Stand-in for the related-objects list of the host application's imported-file blocks: the members an import made, as members or by serial number.
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Data.RawData
{
    public class RelatedObjectList : List<ISnapIn>
    {
        private readonly List<uint> serialNumbers = new List<uint>();

        /// <summary>The serial numbers of the members recorded by number.</summary>
        public IReadOnlyList<uint> SerialNumbers => serialNumbers;

        public void Add(uint serialNumber) => serialNumbers.Add(serialNumber);

        /// <summary>Whether the member is recorded (by number or as itself).</summary>
        public bool Contains(uint serialNumber) => serialNumbers.Contains(serialNumber) || this.Exists(s => s.SerialNumber == serialNumber);
    }
}
