/*
 * Raw input format codes; the zero default is ASHTECH, not UNKNOWN.
 */
namespace GppProxyEx
{
  public enum RawDataType
  {
    ASHTECH,
    RINEX,
    ATOM,
    QUARK,
    SIRF,
    T02,
    RINEX_210,
    RINEX_211,
    RINEX_211_OPUS,
    RINEX_212,
    RINEX_300,
    RINEX_301,
    RINEX_302,
    RINEX_303,
    RINEX_304,
    UNKNOWN,
  }
}
