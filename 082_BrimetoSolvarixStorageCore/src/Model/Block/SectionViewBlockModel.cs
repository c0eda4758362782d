/*
 * Data for one entry of SectionViewListBlockModel: a name, two coordinates, three doubles and an
 * integer list; all reference properties start null.
 */
using System.Collections.Generic;

namespace Brimeto.Solvarix.Storage.Core.Model.Block
{
    public class SectionViewBlockModel
    {
        public string Name { get; set; }

        public CoordinateModel Coordinate1 { get; set; }

        public CoordinateModel Coordinate2 { get; set; }

        public double Bl { get; set; }

        public double Vm { get; set; }

        public double St { get; set; }

        public List<int> ANodes { get; set; }
    }
}
