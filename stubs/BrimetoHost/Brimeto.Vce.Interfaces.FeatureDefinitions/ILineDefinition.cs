// Stand-in for Brimeto.Vce.Interfaces.FeatureDefinitions.ILineDefinition of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.FeatureDefinitions
{
    /// <summary>A line style definition.</summary>
    public interface ILineDefinition
    {
        uint SerialNumber { get; }
        string Name { get; }
        System.Drawing.Color Color { get; }
    }
}
