/*
 * Poly specification: a mode, left and right offsets, left and right vertical offsets, an
 * alignment, and four coordinate lists for reference, left, right and spine. All four lists stay
 * null until assigned.
 */
using System.Collections.Generic;
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Model.Graphic
{
    public class PolyRecModel
    {
        public PolyMode Mode { get; set; }
        public double LeftOffset { get; set; }
        public double RightOffset { get; set; }
        public double LeftVerticalOffset { get; set; }
        public double RightVerticalOffset { get; set; }
        public PolyAlign Align { get; set; }
        public List<CoordinateModel> ReferenceList { get; set; }
        public List<CoordinateModel> LeftList { get; set; }
        public List<CoordinateModel> RightList { get; set; }
        public List<CoordinateModel> SpineList { get; set; }
    }
}
