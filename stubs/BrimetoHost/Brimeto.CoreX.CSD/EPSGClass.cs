// Stand-in for Brimeto.CoreX.CSD.EPSGClass of the host application's SDK: the EPSG writer: a record with a code is written EPSG::code, one without as an empty string.
namespace Brimeto.CoreX.CSD
{
    public class EPSGClass : IEPSG
    {
        public string Write(IRecord record, csdCoordinateSystemPart part)
        {
            return record == null || record.EpsgCode <= 0 ? string.Empty : "EPSG::" + record.EpsgCode;
        }
    }
}
