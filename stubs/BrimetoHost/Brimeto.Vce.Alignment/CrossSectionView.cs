// Stand-in for Brimeto.Vce.Alignment.CrossSectionView of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core.Components;

namespace Brimeto.Vce.Alignment
{
    /// <summary>The cross sections of an alignment.</summary>
    public class CrossSectionView : EntityContainerBase
    {
        public CrossSectionView(uint serialNumber) : base(serialNumber) { }
    }
}
