/*
 * Enumerates capture file kinds, numbered in declared order with Unknown as zero and therefore the
 * default value; some members carry a System.ComponentModel Description attribute holding a file
 * extension.
 */
using System.ComponentModel;

namespace MXDBInterface
{
    public enum CaptureFileType
    {
        Unknown = 0,
        ObnofenPosRawNavigation,
        ObnofenPosRealtimeNav,
        ObnofenPosRealtimeRms,
        ObnofenPosRealtimeVNav,
        ObnofenPosRealtimeVRms,
        ObnofenPosRealtimeEvt,
        /// <summary>
        /// Extensions repeat across members (.pgr, .sync, .rxp, .tmx), so an extension read from a
        /// Description alone does not identify one member.
        /// </summary>
        [Description(".pgr")] LadybugPgr,
        [Description(".sync")] LadybugSync,
        LadybugSyncEvt,
        LadybugSyncImg,
        LadybugSyncTrig,
        LadybugTxt,
        [Description(".mxips")] MvBlueCougarXMxips,
        [Description(".idx")] MvBlueCougarXIdx,
        [Description(".sync")] MvBlueCougarXSync,
        [Description(".rxp")] RieglRxp,
        [Description(".tmx")] TornadoTMX,
        Invalid,
        [Description(".pgr")] LadybugData6,
        [Description(".bin")] LadybugSync2,
        [Description(".rxp")] LaserScanRiegl,
        [Description(".tmx")] LaserScanTornado,
        ObliqueCamera,
        [Description(".rms")] ObliqueCameraSyncRms,
        [Description(".csv")] ObliqueCameraSyncCsv
    }
}
