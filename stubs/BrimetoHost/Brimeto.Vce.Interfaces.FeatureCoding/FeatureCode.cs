// Stand-in for Brimeto.Vce.Interfaces.FeatureCoding.FeatureCode of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Sdk.Interfaces;

namespace Brimeto.Vce.Interfaces.FeatureCoding
{
    /// <summary>A feature code and its attributes (name and value), as the host keeps them.</summary>
    public class FeatureCode : IFeatureCode, IAttributeContainer
    {
        private readonly List<IAttributeBase> attributes = new List<IAttributeBase>();

        public FeatureCode(string code) { Code = code; }

        public string Code { get; set; }
        public IAttributeBase[] Attributes => attributes.ToArray();

        public FeatureCode WithAttribute(string name, string value)
        {
            attributes.Add(new Attribute(name, value));
            return this;
        }

        /// <summary>Adds an attribute (the stand-in keeps every attribute value as text, whatever its type).</summary>
        public IAttributeBase Add(Brimeto.Vce.Interfaces.FeatureDefinitions.AttributeTypes type, string name, string value)
        {
            var attribute = new Attribute(name, value);
            attributes.Add(attribute);
            return attribute;
        }

        private class Attribute : IAttributeBase
        {
            public Attribute(string name, string value) { Name = name; Value = value; }
            public string Name { get; }
            public string Type => "Text";
            public object Value { get; private set; }
            public void SetValue(object value) => Value = value;
            public string GetFormattedValue() => Convert.ToString(Value, System.Globalization.CultureInfo.InvariantCulture);
            public object Definition => null;
        }
    }
}
