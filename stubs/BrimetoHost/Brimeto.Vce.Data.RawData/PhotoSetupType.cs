// Stand-in for Brimeto.Vce.Data.RawData.PhotoSetupType of the host application's SDK: how a photo (or scan) station was set
// up; the stand-in's stations keep their setup as an RDTSPositionType, so these are its names.
using Brimeto.Vce.Interfaces.RawData;

namespace Brimeto.Vce.Data.RawData
{
    public static class PhotoSetupType
    {
        public const RDTSPositionType ControlledSetup = RDTSPositionType.ControlledSetup;
    }
}
