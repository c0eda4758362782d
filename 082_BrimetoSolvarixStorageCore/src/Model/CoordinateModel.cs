/*
 * Mutable point whose type code starts at 1 and whose X, Y and Z start at zero.
 */
namespace Brimeto.Solvarix.Storage.Core.Model
{
    public class CoordinateModel
    {
        public int Type { set; get; } = 1;
        public double X { set; get; } = 0;
        public double Y { set; get; } = 0;
        public double Z { set; get; } = 0;
    }
}
