// Stand-in for Brimeto.Vce.Coordinates.Component of the host application's SDK: the kinds of component a coordinate can hold.
using System;
using System.Linq;

namespace Brimeto.Vce.Coordinates
{
    public static class Component
    {
        /// <summary>Every component kind.</summary>
        public static CoordComponentType[] CoordComponentTypes => Enum.GetValues(typeof(CoordComponentType)).Cast<CoordComponentType>().Distinct().ToArray();
    }
}
