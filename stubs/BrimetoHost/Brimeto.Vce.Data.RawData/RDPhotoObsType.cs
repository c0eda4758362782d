// Stand-in for Brimeto.Vce.Data.RawData.RDPhotoObsType of the host application's SDK: how a photo or scan observation was
// measured (picked by hand, or found by the automatic target search).
namespace Brimeto.Vce.Data.RawData
{
    public enum RDPhotoObsType
    {
        Manual,
        Autoclaw
    }
}
