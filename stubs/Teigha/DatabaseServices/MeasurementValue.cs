// Stand-in for the CAD library's Teigha.DatabaseServices.MeasurementValue: the drawing's unit system.
using System;
using System.Collections.Generic;
using Teigha.Geometry;
using Teigha.Runtime;
using Exception = Teigha.Runtime.Exception;

namespace Teigha.DatabaseServices
{
    public enum MeasurementValue
    {
        English = 0,
        Metric = 1
    }
}
