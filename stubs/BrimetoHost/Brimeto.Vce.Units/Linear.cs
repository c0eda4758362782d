// Stand-in for Brimeto.Vce.Units.Linear of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core.UnitServices;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Units
{
    /// <summary>The project's length units, each found by its type.</summary>
    public class Linear : LinearUnits
    {
        public ILinearUnit Find(LinearType type) => new LinearUnit(type == LinearType.Display || type == LinearType.None ? DisplayType : type, Decimals);

        public IDictionary<LinearType, ILinearUnit> Units =>
            Enum.GetValues(typeof(LinearType)).Cast<LinearType>().Distinct().ToDictionary(t => t, Find);
    }
}
