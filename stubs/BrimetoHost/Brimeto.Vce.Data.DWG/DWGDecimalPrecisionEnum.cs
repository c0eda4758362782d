// Stand-in for Brimeto.Vce.Data.DWG.DWGDecimalPrecisionEnum of the host application's SDK: how many decimals a drawing export keeps.
namespace Brimeto.Vce.Data.DWG
{
    public enum DWGDecimalPrecisionEnum
    {
        Zero,
        One,
        Two,
        Three,
        Four,
        Five,
        Six,
        Seven,
        Eight,
    }
}
