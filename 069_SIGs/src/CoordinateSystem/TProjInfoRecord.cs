using System.Runtime.InteropServices;

namespace CoordinateSystem
{
    /// <summary>
    /// Pack = 1 lays the fields out with no padding, so the record size is the sum of its field
    /// sizes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TProjInfoRecord
    {
        // Project 'Type' Wild Card
        public char ProjType;

        // Project Name
        public Brimeto.Core.CSD.csdRecordTypes ProjName;
    }
}
