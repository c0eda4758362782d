/*
 * Public struct of a Name plus three double fields: Radial, Vertical and Tape.
 */
namespace Brimeto.MGISSDK.Utilities
{
  public struct MeasurementMethod
  {
    public string Name;
    public double Radial;
    public double Vertical;
    public double Tape;
  }
}
