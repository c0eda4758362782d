/*
 * Axis-aligned box in X, Y and Z that starts inverted, with each minimum at +1e38 and each maximum
 * at -1e38, so Min greater than Max on every axis marks a box that has not yet taken any
 * coordinate.
 */
using Brimeto.Solvarix.Storage.Core.Model;

namespace Brimeto.Solvarix.Storage.Core.Model
{
    public class RectangleBoxModel
    {
        public const double HugeVal = 1.0e38;
            
        public CoordinateModel MinimumCoordinateModel { get; set; } = new CoordinateModel();
        public CoordinateModel MaximumCoordinateModel { get; set; } = new CoordinateModel();

        public RectangleBoxModel()
        {
            MaximumCoordinateModel.X = -HugeVal;
            MaximumCoordinateModel.Y = -HugeVal;
            MaximumCoordinateModel.Z = -HugeVal;
            MinimumCoordinateModel.X = HugeVal;
            MinimumCoordinateModel.Y = HugeVal;
            MinimumCoordinateModel.Z = HugeVal;
        }
    }
}
