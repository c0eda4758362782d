// Stand-in for the CAD library's Teigha.DatabaseServices.HatchLoopTypes.
using System;

namespace Teigha.DatabaseServices
{
    [Flags]
    public enum HatchLoopTypes
    {
        Default = 0,
        External = 1,
        Polyline = 2,
        Derived = 4,
        Textbox = 8,
        Outermost = 16
    }
}
