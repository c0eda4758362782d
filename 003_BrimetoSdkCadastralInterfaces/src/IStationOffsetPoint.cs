/*
 * Declares a survey point with its identifier, feature code, and its position as a station and an
 * offset.
 */
using Brimeto.Vce.Interfaces.Coordinates;

namespace Brimeto.Sdk.Cadastral.Interfaces
{
    public interface IStationOffsetPoint
    {
        ISurveyPoint Point { get; set; }
        string PointId { get; set; }
        string FeatureCode { get; set; }
        double Offset { get; set; }
        double Station { get; set; }
    }   
}
