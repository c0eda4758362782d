// Stand-in for Brimeto.Vce.Data.MobileMapping.Visualization.ICarrierRunTimeStamp of the host application's SDK: what carries
// the time (the frame) of the run a view shows: the shared time value the view follows.
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.MobileMapping.Time;

namespace Brimeto.Vce.Data.MobileMapping.Visualization
{
    public interface ICarrierRunTimeStamp
    {
        TransactedValue<TransactedValue<TimeStamp>> ContainerRunFrameTimeStamp { get; }
    }
}
