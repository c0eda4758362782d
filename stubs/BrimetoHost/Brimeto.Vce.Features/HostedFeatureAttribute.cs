// Stand-in for the host application's SDK attribute of a hosted feature: a plain in-memory version with only the members the parts call.
using System;
using System.Globalization;
using Brimeto.Sdk.Interfaces;
using Brimeto.Vce.Interfaces.FeatureDefinitions;

namespace Brimeto.Vce.Features
{
    /// <summary>One attribute of a hosted feature: its definition's name and kind, and its value.</summary>
    public class HostedFeatureAttribute : IListAttribute
    {
        private object value;

        public HostedFeatureAttribute(IAttributeDefinition definition, string type)
        {
            Definition = definition;
            Name = definition.Name;
            Type = type;
        }

        public string Name { get; }
        public string Type { get; }
        public object Definition { get; }
        object IAttributeBase.Value => value;

        /// <summary>The value as text (a list attribute's chosen item).</summary>
        public string Value
        {
            get => value == null ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
            set => this.value = value;
        }

        public void SetValue(object newValue) => value = newValue;

        public string GetFormattedValue() => Value ?? string.Empty;
    }
}
