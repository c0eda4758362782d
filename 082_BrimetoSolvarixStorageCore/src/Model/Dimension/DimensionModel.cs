/*
 * Plain data holder for one dimension: its kind, two values, Sd1 and Sd2, node indices, a version,
 * integer flags and a list of special strings.
 */
using System.Collections.Generic;
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Model.Dimension
{
    public class DimensionModel
    {
        public DimensionsType DimensionsType { get; set; }
        public double Value1 { get; set; }
        public double Value2 { get; set; }
        public double Sd1 { get; set; }
        public double Sd2 { get; set; }
        /// <summary>
        /// Null until assigned, like Special; no list is created by default.
        /// </summary>
        public List<int> Nodes { get; set; }
        public short Version { get; set; }
        public int Flags { get; set; }
        public List<string> Special { get; set; }
    }
}
