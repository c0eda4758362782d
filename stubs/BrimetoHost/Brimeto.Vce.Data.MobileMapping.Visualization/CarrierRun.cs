// Stand-in for the host application's carrier of a shown run (Brimeto.Vce.Data.MobileMapping.Visualization): the run a view
// shows, and the shared time value it follows. Plain: held in memory; no run is shown at first.
using System;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.MobileMapping.Time;

namespace Brimeto.Vce.Data.MobileMapping.Visualization
{
    public class CarrierRun : ICarrierRunContext, ICarrierRunTimeStamp
    {
        public TransactedValue<RunContext> ContainerRunContext { get; } = new TransactedValue<RunContext>(RunContext.Invalid, Guid.NewGuid());

        public TransactedValue<TransactedValue<TimeStamp>> ContainerRunFrameTimeStamp { get; }
            = new TransactedValue<TransactedValue<TimeStamp>>(new TransactedValue<TimeStamp>(TimeStamp.EarliestValidTimeStamp, Guid.NewGuid()), Guid.NewGuid());
    }
}
