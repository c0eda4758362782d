using System.Collections.Generic;
using Brimeto.Vce.FeatureExtraction.Stockpiles;
using Brimeto.Vce.Geometry.PolySeg;

namespace Brimeto.Vce.FeatureExtraction
{
    public partial class ExtractStockpile
    {
        /// <summary>
        /// The project's stockpile collection (made in the feature extraction container when there is none yet)
        /// </summary>
        private StockpileCollection InitializeStockpileCollection()
        {
            return FeatureExtractionContainer.GetUniqueInstance(_project).InitializeFxCollection<StockpileCollection>();
        }

        /// <summary>
        /// Adds one stockpile for each boundary (skipping those with none): named, on its layer, with its label.
        /// Returns the serial numbers of the stockpiles added.
        /// </summary>
        private List<uint> CreateStockpile(IEnumerable<(string Name, uint Layer, PolySeg Boundary)> stockpiles)
        {
            var container = FeatureExtractionContainer.GetUniqueInstance(_project);
            var serials = new List<uint>();
            foreach (var (name, layer, boundary) in stockpiles)
            {
                if (boundary == null)
                    continue;

                var stockpile = container.AddStockpile();
                stockpile.Append(boundary, null, false, true);
                stockpile.Layer = layer;
                stockpile.Name = name;
                stockpile.CreateCadLabel();
                serials.Add(stockpile.SerialNumber);
            }

            return serials;
        }
    }
}
