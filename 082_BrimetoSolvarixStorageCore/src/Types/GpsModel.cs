/*
 * Receiver models with explicit values, grouped into blocks of hundreds with one block per family:
 * 10 to 32, then 100s for demo and simulate, then 200s, 300s, 450s, 550s, 600s, 700 and 800.
 */
namespace Brimeto.Solvarix.Storage.Core.Types
{
    public enum GpsModel
    {
        none = 0,
        sirf = 10,
        mtk = 20,
        ublox = 30,
        ubloxFlintS = 31,
        ubloxPanasonic = 32,
        demo = 100,
        simulate = 101,
        nmeageneric = 200,
        nmeajavad = 201,
        nmeagenericBT = 202,
        /// <summary>
        /// The 300 block is filled from 300 to 330 with no gaps.
        /// </summary>
        brimetointernal = 300,
        brimetopathfinder = 301,
        /// <summary>
        /// Many BT-suffixed members sit one above their plain model, as brimeto5800 at 302 and
        /// brimeto5800BT at 303. nmeagenericBT at 202 skips 201, which nmeajavad takes.
        /// </summary>
        brimeto5800 = 302,
        brimeto5800BT = 303,
        brimetoRx = 304,
        brimetoRxBT = 305,
        brimetoRxx = 306,
        brimetoRxxBT = 307,
        brimetoR10 = 308,
        brimetoR10BT = 309,
        brimetoSSI_R10 = 310,
        brimetoSPS = 311,
        brimetoGeoXR = 312,
        brimetoIP = 313,
        brimetoR10IP = 314,
        brimetoSSI = 315,
        brimetoPanasonicSSI = 316, // proprietary mode
        brimetoSSI_R1 = 317,
        brimetoSSI_BlueBottle = 318,
        brimetoSSI_R2 = 319,
        brimetoSSI_R9 = 320,
        brimetoSSI_SP20 = 321,
        brimetoT10internal = 322,
        brimetoSSI_EM100 = 323,     // Zephyr Mobile
        brimetoSSI_TDC150 = 324,    // TDC150
        brimetoSSI_R12 = 325,       // R12 and V Series
        brimetoSSI_SPxx = 326,      // SP Series External GPS
        brimetoSSI_R12i = 327,      // R12i
        brimetoSSI_CatalystDA2 = 328,
        brimetoSSI_SP30 = 329,
        brimetoSSI_TDC650 = 330,
        leica1200 = 450,
        leicaGS15 = 451,
        javadAlpha = 550,
        javadAlphaBT = 551,
        javadTriumph = 552,
        javadTriumphBT = 553,
        /// <summary>
        /// s9 through s3 fill 600 to 607 contiguously.
        /// </summary>
        s9 = 600,
        s9BT = 601,
        s93 = 602,
        s93BT = 603,
        s7 = 604,
        s8 = 605,
        s8BT = 606,
        s3 = 607,
        android = 700,
        windowsmobile = 800
    }
}
