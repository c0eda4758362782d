// Stand-in for Brimeto.Vce.Graphics.BagFiller of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Graphics
{
    /// <summary>Fills a bag with the members a cache asks for: each draws itself.</summary>
    public class BagFiller : IGraphicsCacheFiller
    {
        private readonly IBagControl bag;
        private readonly IConcordanceAccess concordance;
        private readonly IRenderingFilter filter;
        private readonly IBlockRenderingContext context;

        public BagFiller(IBagControl bag, IConcordanceAccess concordance, IRenderingFilter filter, IBlockRenderingContext context, CoordinateSystemtype coordinateSystemType)
        {
            this.bag = bag; this.concordance = concordance; this.filter = filter; this.context = context;
        }

        public void AddToGraphicsCache(uint serialNumber)
            => (concordance?.Lookup(serialNumber) as IRepresentGraphically)?.Refresh(bag, filter, context);
    }
}
