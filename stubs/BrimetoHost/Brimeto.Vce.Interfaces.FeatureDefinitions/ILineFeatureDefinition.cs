// Stand-in for Brimeto.Vce.Interfaces.FeatureDefinitions.ILineFeatureDefinition of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.FeatureDefinitions
{
    /// <summary>How line features of a code are made.</summary>
    public interface ILineFeatureDefinition
    {
        string Name { get; }
        uint DefaultLineDefinition { get; }
        System.Drawing.Color Color { get; }
        uint Layer { get; }
    }
}
