using System;
using Brimeto.Vce.Alignment.Linestring;

namespace Brimeto.Sdk.UI.Commands.LinestringHelpers.Segments
{
    /// <inheritdoc />
    public class Straight : SegmentBase
    {
        /// <inheritdoc />
        public override Type SegmentType => typeof(IStraightSegment);
    }
}
