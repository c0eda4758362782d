// Stand-in for Brimeto.Vce.Interfaces.Units.NumericType of the host application's SDK: the kind of number a numeric edit box takes.
namespace Brimeto.Vce.Interfaces.Units
{
    public enum NumericType
    {
        NONE,
        Number,
        Count,
        UdtDecimal
    }
}
