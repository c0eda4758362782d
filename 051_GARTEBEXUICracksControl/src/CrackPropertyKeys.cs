/*
 * Defines fixed Guid values, one per crack property, each parsed from its string literal by the
 * Guid constructor when the class is first initialized, so that code can identify a crack property
 * by value rather than by name.
 */
namespace GARTEBEX.UI.CracksControl
{
  public class CrackPropertyKeys  // This class contains the GUIDs used
  // to identify the crack element properties.
  {
    /// <summary>
    /// Guids compare by value, so editing any of these strings changes which key a property
    /// carries.
    /// </summary>
    public static System.Guid Crack_Layer = new System.Guid("E6ED82DE-EDA3-4DB2-A741-05918720EEFC");
    public static System.Guid Crack_Name = new System.Guid("8584D1AD-4474-4f06-B85A-E82B173CE8A8");
    public static System.Guid Crack_Length = new System.Guid("E4011931-B33B-4661-B115-B98B8AF08949");
    public static System.Guid Crack_AverageWidth = new System.Guid("4D270292-9E4A-47DF-BBEF-1383181A27E3");
    public static System.Guid Crack_MaximumWidth = new System.Guid("46AECD97-A7C6-4CB5-8875-422333F460A5");
    public static System.Guid Crack_MinimumWidth = new System.Guid("F12FFA1B-F2C8-452D-9A72-8F293F5B625A");
    public static System.Guid Crack_ImageStation = new System.Guid("AE943F42-EEE0-4036-8304-8ABE41F1761B");
    public static System.Guid Crack_ReferencedImage = new System.Guid("F5B314F3-250E-4194-85AF-3E54466HDH35");
  }
}
