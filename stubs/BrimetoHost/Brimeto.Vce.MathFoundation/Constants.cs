// Stand-in for Brimeto.Vce.MathFoundation.Constants of the host application's SDK: numeric constants.
namespace Brimeto.Vce.MathFoundation
{
    public static class Constants
    {
        public const double DoubleZero = 0.0;
    }
}
