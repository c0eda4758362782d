// Stand-in for Brimeto.Vce.Interfaces.Units.IUnit of the host application's SDK: a unit that formats values of its kind.
namespace Brimeto.Vce.Interfaces.Units
{
    public interface IUnit<TType, TValue>
    {
        string Format(TValue value);
    }
}
