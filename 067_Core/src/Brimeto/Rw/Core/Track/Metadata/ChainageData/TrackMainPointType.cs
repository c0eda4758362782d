/*
 * Names track main points by signed integer codes: seven negative members, NONE at zero, and
 * positive members up to 200 with gaps.
 */
namespace Brimeto.Rw.Core.Track.Metadata.ChainageData
{
  /// <summary>
  /// The type of a track main point.
  /// </summary>
  public enum TrackMainPointType
  {
    /// <summary>
    /// All negative members lie below NONE, so a sign test on the underlying value separates them
    /// from the rest.
    /// </summary>
    UNBEKANNT = -7,
    UEENDE = -6,
    UEBEGINN = -5,
    GRADENDE = -4,
    GRADBEGINN = -3,
    ACHSENDE = -2,
    ACHSBEGINN = -1,
    NONE = 0,
    BA = 1,
    BE = 2,
    UA = 3,
    UE = 4,
    UAB = 5,
    UEB = 6,
    RP = 7,
    KS = 8,
    UAS = 9,
    UES = 10,
    UAC = 11,
    UEC = 12,
    BW = 13,
    AA = 14,
    AE = 15,
    NW = 16,
    RA = 17,
    RE = 18,
    RAB = 19,
    REB = 20,
    UAss = 21,
    UEss = 22,
    /// <summary>
    /// No member has value 23; casting 23 to this enum yields an undefined value.
    /// </summary>
    RAss = 24,
    REss = 25,
    UAs = 26,
    UEs = 27,
    RAs = 28,
    REs = 29,
    UAwb = 30,
    UEwb = 31,
    RAwb = 32,
    REwb = 33,
    UAbs = 41,
    UEbs = 42,
    RAbs = 43,
    REbs = 44,
    RAsins = 45,
    REsins = 46,
    RAcoss = 47,
    REcoss = 48,
    NWoA = 194,
    BasisW = 195,
    Schere = 196,
    UAcp = 197,
    UEcp = 198,
    UAwc = 199,
    UEwc = 200,
  }
}
