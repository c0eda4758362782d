// Stand-in for Brimeto.Vce.Interfaces.FeatureCoding.FeatureCode of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Collections.Generic;
using System.Linq;
using Brimeto.Sdk.Interfaces;

namespace Brimeto.Vce.Interfaces.FeatureCoding
{
    /// <summary>A feature code and its attributes (name and value), as the host keeps them.</summary>
    public class FeatureCode : IFeatureCode
    {
        private readonly List<IAttributeBase> attributes = new List<IAttributeBase>();

        public FeatureCode(string code) { Code = code; }

        public string Code { get; }
        public IAttributeBase[] Attributes => attributes.ToArray();

        public FeatureCode WithAttribute(string name, string value)
        {
            attributes.Add(new Attribute(name, value));
            return this;
        }

        private class Attribute : IAttributeBase
        {
            private readonly string value;
            public Attribute(string name, string value) { Name = name; this.value = value; }
            public string Name { get; }
            public string GetFormattedValue() => value;
        }
    }
}
