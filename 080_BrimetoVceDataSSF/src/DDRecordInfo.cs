/*
 * Pairs a record type code with its raw byte payload, keeping the array reference it was given.
 */
namespace Brimeto.Vce.Data.SSF
{
    internal class DDRecordInfo
    {
        internal ushort recordType;
        internal byte[] recordData;

        internal DDRecordInfo(ushort type, byte[] data)
        {
            recordType = type;
            recordData = data;
        }
    }
}
