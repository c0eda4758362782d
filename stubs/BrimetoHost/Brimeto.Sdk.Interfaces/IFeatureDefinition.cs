// Stand-in for Brimeto.Sdk.Interfaces.IFeatureDefinition of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Sdk.Interfaces
{
    /// <summary>The definition a feature follows: its code.</summary>
    public interface IFeatureDefinition
    {
        string Code { get; }
        System.Drawing.Color Color { get; }
        Brimeto.Vce.Interfaces.FeatureDefinitions.GeometryTypes GeometryType { get; }
    }
}
