// Stand-in for Brimeto.Vce.Interfaces.FeatureDefinitions.IPolygonFeatureDefinition of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.FeatureDefinitions
{
    /// <summary>How polygon features of a code are made.</summary>
    public interface IPolygonFeatureDefinition
    {
        string Name { get; }
        uint Layer { get; }
        byte FillTransparency { get; }
        System.Drawing.Color BorderColor { get; }
        System.Drawing.Color FillColor { get; }
    }
}
