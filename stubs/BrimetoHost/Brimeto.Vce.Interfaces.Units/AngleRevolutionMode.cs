// Stand-in for Brimeto.Vce.Interfaces.Units.AngleRevolutionMode of the host application's SDK: how an angle within one revolution is
// written (its number is what the edit controls' SingleRevolutionMode holds).
namespace Brimeto.Vce.Interfaces.Units
{
    public enum AngleRevolutionMode
    {
        Signed = 1,
        Positive = 2,
    }
}
