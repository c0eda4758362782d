// Stand-in for the host application's SDK feature built on a member (point, line or polygon): a plain in-memory version with only the members the parts call.
using System.Collections.Generic;
using Brimeto.Sdk.Interfaces;
using Brimeto.Vce.Interfaces.FeatureDefinitions;

namespace Brimeto.Vce.Features
{
    /// <summary>A feature of a definition hosted by a project member; its attributes (by name) start without values.</summary>
    public class HostedFeature : ILineFeature, IPolygonFeature
    {
        public HostedFeature(uint serialNumber, Brimeto.Sdk.Interfaces.IFeatureDefinition definition, object host)
        {
            SerialNumber = serialNumber;
            Definition = definition;
            Host = host;
            if (definition is Brimeto.Vce.Core.Features.FeatureDefinitions.FeatureDefinition full)
                foreach (var attribute in full.Attributes)
                    Attributes[attribute.Name] = new HostedFeatureAttribute(attribute, (attribute as Brimeto.Vce.Core.Features.FeatureDefinitions.AttributeDefinition)?.Type.ToString());
        }

        public uint SerialNumber { get; }
        public CreationMethods CreationMethod => CreationMethods.Manual;
        public FeatureStatus Status { get; private set; }
        public void UpdateStatus(FeatureStatus status) => Status = status;
        public Brimeto.Sdk.Interfaces.IFeatureDefinition Definition { get; }
        public IDictionary<string, object> Attributes { get; } = new Dictionary<string, object>();
        public object Host { get; }
    }
}
