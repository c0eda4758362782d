// Stand-in for Brimeto.Sdk.Interfaces.IFeature of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Sdk.Interfaces
{
    /// <summary>A feature built on a host member.</summary>
    public interface IFeature
    {
        uint SerialNumber { get; }
        CreationMethods CreationMethod { get; }
        void UpdateStatus(FeatureStatus status);
        FeatureStatus Status { get; }
        IFeatureDefinition Definition { get; }
        IDictionary<string, object> Attributes { get; }
        /// <summary>The member the feature is built on.</summary>
        object Host { get; }
    }
}
