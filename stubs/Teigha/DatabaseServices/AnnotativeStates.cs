// Stand-in for the CAD library's Teigha.DatabaseServices.AnnotativeStates: whether an object is annotative.
using System;
using System.Collections.Generic;
using Teigha.Geometry;
using Teigha.Runtime;
using Exception = Teigha.Runtime.Exception;

namespace Teigha.DatabaseServices
{
    public enum AnnotativeStates
    {
        NotApplicable = 0,
        False = 1,
        True = 2
    }
}
