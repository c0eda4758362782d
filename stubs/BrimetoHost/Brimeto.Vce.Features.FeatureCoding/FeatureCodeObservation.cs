// Stand-in for Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.FeatureCoding;

namespace Brimeto.Vce.Features.FeatureCoding
{
    /// <summary>A feature code string split into its codes (one node per code), each with its attributes.</summary>
    [Serializable]
    public class FeatureCodeObservation
    {
        private readonly IProject project;

        public FeatureCodeObservation() { }
        public FeatureCodeObservation(IProject project) { this.project = project; }

        public List<FeatureNode> FeatureNodeList { get; private set; } = new List<FeatureNode>();

        /// <summary>The codes joined by spaces.</summary>
        public string RawString => string.Join(" ", FeatureNodeList.Select(n => n.FeatureCode));

        public void UpdateFeatureCode(string rawString)
        {
            FeatureNodeList = (rawString ?? string.Empty).Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(code => new FeatureNode { FeatureCode = code }).ToList();
        }

        public void Populate(IFeatureCodeHost host) => UpdateFeatureCode(host?.FeatureCode);

        public void ReplaceFeatureNodes(List<FeatureNode> nodes) => FeatureNodeList = nodes.ToList();

        /// <summary>Writes the codes to the member with the serial number.</summary>
        public void ApplyTo(uint serialNumber, IProject project)
        {
            if (((IProjectInternals)project).Concordance.Lookup(serialNumber) is IFeatureCodeHost host)
                host.FeatureCode = RawString;
        }

        public bool Compare(FeatureCodeObservation other) => other != null && RawString == other.RawString;

        public static void SetDefaultAttributeValues(FeatureCodeObservation observation)
        {
            foreach (var attribute in observation.FeatureNodeList.SelectMany(n => n.Attributes).Where(a => a.Value == null))
                attribute.Value = string.Empty;
        }

        public override string ToString() => RawString;

        [Serializable]
        public class FeatureNode
        {
            public string FeatureCode { get; set; }
            public List<Attribute> Attributes { get; } = new List<Attribute>();
        }

        [Serializable]
        public class Attribute
        {
            public string Name { get; set; }
            public string AttributeType { get; set; }
            public object Value { get; set; }
        }
    }
}
