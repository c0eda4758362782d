// Stand-in for Brimeto.Vce.Interfaces.RawData.ISurveyState of the host application's SDK: a state a GNSS data stream passes through (an occupation is one).
namespace Brimeto.Vce.Interfaces.RawData
{
    public interface ISurveyState
    {
    }
}
