// Stand-in for Brimeto.Vce.Core.Features.Feature of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;
using Brimeto.Sdk.Interfaces;
using Brimeto.Vce.Interfaces.FeatureCoding;

namespace Brimeto.Vce.Core.Features
{
    /// <summary>A feature built from feature codes, with its attributes.</summary>
    public class Feature : EntityBase
    {
        public Feature(uint serialNumber) : base(serialNumber) { }
        public IAttributeBase[] Attributes { get; set; } = new IAttributeBase[0];
    }
}
