// Added: the result of a geometry extraction, as ExtractGeometryResult implements it.
using System.Collections.Generic;

namespace Brimeto.Vce.FeatureExtraction
{
    public interface IExtractGeometryResult
    {
        bool FxSuccess { get; }
        int Count { get; }
        string Message { get; set; }
        List<IExtractGeometryFeature> Features { get; set; }
    }
}
