// Stand-in for Brimeto.Vce.Interfaces.Units.SymphonyConstants of the host application's SDK: the single-revolution mode of directions
// written within plus or minus 180 degrees, as the number of the units' SingleRevolutionMode.
namespace Brimeto.Vce.Interfaces.Units
{
    public enum SymphonyConstants
    {
        Single_180 = (int)Brimeto.Vce.Units.SingleRevolutionMode.Signed
    }
}
