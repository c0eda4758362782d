/*
 * Numeric codes for attribute value kinds and for the order of date fields.
 */
namespace Brimeto.Vce.Data.SSF
{
  enum AttributeTypes
  {
    AT_INT  = 0,
    AT_STRING  = 1,
    AT_DOUBLE  = 2,
    AT_FLOAT  = 3,
    AT_SHORT  = 4,
    AT_ANGLE  = 5,
    AT_DISTANCE  = 6,
    AT_BLOB = 7,
    AT_MENU = 8,
    AT_BOOL = 9,
    AT_DATETIME = 10
    ,
    /// <summary>
    /// Aliases reuse existing codes, so Value and Double are both 2, while None at -1 lies outside
    /// them.
    /// </summary>
    None = -1, Int = AT_INT, String = AT_STRING, Double = AT_DOUBLE, Float = AT_FLOAT, Value = AT_DOUBLE
  };

  enum DateFormatType
  {
    DD_MM_YY = 0,
    MM_DD_YY = 1,
    YY_MM_DD = 2

  };
}
