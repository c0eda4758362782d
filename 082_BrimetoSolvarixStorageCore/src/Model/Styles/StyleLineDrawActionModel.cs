/*
 * Pairs a pattern element with two double values; StyleLineDrawModel holds an ordered list of
 * these.
 */
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Model.Styles
{
    public class StyleLineDrawActionModel
    {
        public PatternElement PatternElement { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
    }
}
