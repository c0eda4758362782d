// Stand-in for Brimeto.Vce.Units.Area of the host application's SDK: the project's area unit (see AreaUnits for the arithmetic).
using System.Globalization;
using Brimeto.Vce.Core.UnitServices;

namespace Brimeto.Vce.Units
{
    public class Area : AreaUnits, Brimeto.Vce.Interfaces.Units.IArea
    {
        public Area(CultureInfo culture) { Culture = culture; }
        public CultureInfo Culture { get; }
        public event UnitChangeEventHandler UnitChangeEvent;
        public void OnUnitChanged() => UnitChangeEvent?.Invoke(this);
    }
}
