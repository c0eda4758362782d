// Stand-in for Brimeto.Vce.Features.FeatureSettings of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Features
{
    /// <summary>The project's feature coding settings: the feature definitions in use, if any.</summary>
    public class FeatureSettings : EntityBase
    {
        public FeatureSettings(uint serialNumber) : base(serialNumber) { }
        public object FeatureDefinitionBlock { get; set; }
    }
}
