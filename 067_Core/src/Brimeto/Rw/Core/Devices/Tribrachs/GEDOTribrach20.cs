/*
 * Tribrach preset with lower height 0.048, upper height 0.117 and linear correction coefficient
 * 0.4756.
 */
namespace Brimeto.Rw.Core.Devices.Tribrachs
{
  public class GEDOTribrach20 : GEDOTribrach20Base
  {
    public GEDOTribrach20()
      : base(0.048, 0.117, 0.0, 0.0, 0.4756)
    {
    }
  }
}
