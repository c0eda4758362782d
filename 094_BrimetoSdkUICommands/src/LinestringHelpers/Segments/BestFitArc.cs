/*
 * Declares the best-fit arc segment kind, which needs no input setup.
 */
using System;
using Brimeto.Vce.Alignment.Linestring;

namespace Brimeto.Sdk.UI.Commands.LinestringHelpers.Segments
{
    public class BestFitArc : SegmentBase
    {
        public override Type SegmentType { get { return typeof (IBestFitArcSegment); } }
    }
}
