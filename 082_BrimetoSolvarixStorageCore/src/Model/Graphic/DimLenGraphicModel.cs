/*
 * Dimension line graphic storing a measured length, SdConst, SdRate and an offset; its constructor
 * sets the type to GraphDimLine.
 */
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Model.Graphic
{
    public class DimLenGraphicModel : BaseGraphicModel
    {
        public double MeasuredLength { get; set; }
        public double SdConst { get; set; }
        public double SdRate { get; set; }
        public double Offset { get; set; }
        public DimLenGraphicModel()
        {
            Id = GraphicType.GraphDimLine;
        }
    }
}
