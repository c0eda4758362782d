// Stand-in for Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Features.FeatureCoding
{
    /// <summary>A feature code recorded with an observation: the code and its attributes.</summary>
    [Serializable]
    public class FeatureCodeObservation
    {
        public FeatureCodeObservation() { }
        public FeatureCodeObservation(string code) { Code = code; }
        public string Code { get; set; } = string.Empty;
        public Dictionary<string, string> Attributes { get; } = new Dictionary<string, string>();
        public override string ToString() => Code;
    }
}
