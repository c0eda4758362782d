// Stand-in for Brimeto.Vce.Interfaces.eCognition.IFilterByConfidence of the host application's SDK: an extraction result set that keeps only the results at or above a confidence.
namespace Brimeto.Vce.Interfaces.eCognition
{
    public interface IFilterByConfidence
    {
        bool FilterByConfidence(double confidence, bool forceFilter = false);
    }
}
