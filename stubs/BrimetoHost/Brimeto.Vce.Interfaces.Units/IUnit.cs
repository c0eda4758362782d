// Stand-in for Brimeto.Vce.Interfaces.Units.IUnit of the host application's SDK: a unit shown in a display type.
using Brimeto.Vce.Units;

namespace Brimeto.Vce.Interfaces.Units
{
    public interface IUnit<TUnitType, TValue> : IUnitBase, INumericBase<TUnitType, TValue>
    {
        TUnitType DisplayType { get; set; }
        string Format(TValue value);
    }
}
