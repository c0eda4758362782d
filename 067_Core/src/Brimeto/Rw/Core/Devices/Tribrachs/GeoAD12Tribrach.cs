/*
 * Tribrach preset with lower height 0.162, upper height 0.0586 and only the quadratic correction
 * coefficient, 0.0039.
 */
namespace Brimeto.Rw.Core.Devices.Tribrachs
{
  public class GeoAD12Tribrach : GEDOTribrach20Base
  {
    public GeoAD12Tribrach()
      : base(0.162, 0.0586, 0.0, 0.0039, 0.0)
    {
    }
  }
}
