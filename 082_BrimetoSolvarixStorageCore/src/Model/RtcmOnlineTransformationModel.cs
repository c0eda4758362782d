/*
 * Pairs a transformation file name with a flag saying whether the RTCM online transformation is
 * used.
 */
namespace Brimeto.Solvarix.Storage.Core.Model
{
    public class RtcmOnlineTransformationModel
    {
        public string FileName { get; set; }
        public bool UseRtcmOnlineTransformation { get; set; }
    }
}
