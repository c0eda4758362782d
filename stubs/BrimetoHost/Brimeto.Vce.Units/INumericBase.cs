// Stand-in for Brimeto.Vce.Units.INumericBase of the host application's SDK: formats and parses values of a unit.
namespace Brimeto.Vce.Units
{
    public interface INumericBase<TUnitType, TValue>
    {
        string Format(TValue value, FormatProperties properties);
        TValue Parse(string text);
    }
}
