using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Geometry.PolySeg;

namespace Takeoff.Reports
{
  //
  // A class to implement an IPolyseg interface
  //

  public class PadPolyseg : IPolyseg, IHorizontalPolyseg, IVerticalPolyseg
  {
    private PolySeg polySegH;
    private PolySeg polySegV;
    
    //
    // Simple constructor
    //

    public PadPolyseg(PolySeg psH, PolySeg psV)
    {
      polySegH = psH;
      polySegV = psV;
    }
    
    //
    // Return the polyseg
    //
    
    public PolySeg ComputePolySeg()
    {
      return polySegH;
    }
    
    //
    // Return the polyseg
    //
    
    public PolySeg ComputePolySeg(ICoordinateSystemDefinition csd)
    {
      return polySegH;
    }
    
    //
    // Return the vertical polyseg
    //
    
    public PolySeg ComputeVerticalPolySeg()
    {
      return polySegV;
    }
  }
}
