// Stand-in for Brimeto.Sdk.Interfaces.IFeatureHost of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.FeatureCoding;

namespace Brimeto.Sdk.Interfaces
{
    /// <summary>A member features can be built on.</summary>
    public interface IFeatureHost : Brimeto.Vce.Interfaces.SnapIn.IUnique
    {
        bool IsHosting { get; }
        IFeature Provide();
        void DeleteFeatureAndUnhost();
    }
}
