// Stand-in for Brimeto.Vce.Data.RawData.InstrumentType of the host application's SDK: the kind of instrument a station's
// images come from (Unknown where it is not told).
namespace Brimeto.Vce.Data.RawData
{
    public enum InstrumentType
    {
        Unknown,
        PhotoCamera,
        MobileMapping,
        /// <summary>An instrument of no particular make.</summary>
        Generic,
        MMS7
    }
}
