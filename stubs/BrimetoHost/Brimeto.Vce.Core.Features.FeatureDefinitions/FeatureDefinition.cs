// Stand-in for Brimeto.Vce.Core.Features.FeatureDefinitions.FeatureDefinition of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Collections.Generic;
using System.Drawing;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces.FeatureDefinitions;

namespace Brimeto.Vce.Core.Features.FeatureDefinitions
{
    /// <summary>A feature definition of a feature library: its code, the geometry its features take and how they are drawn.</summary>
    public class FeatureDefinition : EntityBase, IFeatureDefinition, Brimeto.Sdk.Interfaces.IFeatureDefinition, IPointFeatureDefinition, ILineFeatureDefinition, IPolygonFeatureDefinition
    {
        public FeatureDefinition(uint serialNumber) : base(serialNumber) { }

        public string Code { get; set; }
        public GeometryTypes GeometryType { get; set; }
        public Color Color { get; set; } = Color.White;
        public uint Layer { get; set; } = unchecked((uint)Brimeto.Vce.Core.Components.InvariantComponentIds.DefaultLayer);
        public uint DefaultLineDefinition { get; set; }
        public byte FillTransparency { get; set; }
        public Color BorderColor { get; set; } = Color.White;
        public Color FillColor { get; set; } = Color.White;
        public string DefinitionDescription { get; set; }

        /// <summary>The attributes a feature of this definition carries.</summary>
        public List<IAttributeDefinition> Attributes { get; } = new List<IAttributeDefinition>();
    }
}
