// Stand-in for Brimeto.Vce.Interfaces.FeatureCoding.IFeatureCodeHost of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.FeatureCoding
{
    /// <summary>A member that carries a feature code string and the feature codes it holds.</summary>
    public interface IFeatureCodeHost : Brimeto.Vce.Interfaces.SnapIn.IUnique
    {
        string FeatureCode { get; set; }
        IFeatureCode[] FeatureCodes { get; }
        /// <summary>Whether the member holds feature codes.</summary>
        bool IsHosting { get; }
    }
}
