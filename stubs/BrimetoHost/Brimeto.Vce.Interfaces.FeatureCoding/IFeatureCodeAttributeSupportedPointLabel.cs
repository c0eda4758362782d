// Stand-in for Brimeto.Vce.Interfaces.FeatureCoding.IFeatureCodeAttributeSupportedPointLabel of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.FeatureCoding
{
    public interface IFeatureCodeAttributeSupportedPointLabel
    {
        /// <summary>Serial numbers of the attribute definitions whose values the point's label leaves out.</summary>
        uint[] IgnoredFeatureCodeAttributes { get; set; }
    }
}
