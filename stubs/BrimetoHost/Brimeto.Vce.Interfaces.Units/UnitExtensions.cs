// Stand-in for the host SDK's unit helpers: the number of decimals a unit shows in a project.
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Units;

namespace Brimeto.Vce.Interfaces.Units
{
    public static class UnitExtensions
    {
        public static int NumberOfDecimals<TUnitType>(this IUnit<TUnitType, double> unit, IProject project, TUnitType type)
            => (unit?.Properties as FormatProperties)?.NumberOfDecimals ?? 3;
    }
}
