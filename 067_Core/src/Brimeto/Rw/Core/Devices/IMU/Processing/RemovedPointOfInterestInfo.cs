using Brimeto.Rw.Core.IMU.Models.Measurements;

namespace Brimeto.Rw.Core.Devices.IMU.Processing
{
    /// <summary>
    /// How many measured points of a type processing left out and how many stayed.
    /// </summary>
    public sealed class RemovedPointOfInterestInfo
    {
        public RemovedPointOfInterestInfo(MeasurementPointType type, int numExcluded, int numInResult)
        {
            this.Type = type;
            this.NumExcluded = numExcluded;
            this.NumInResult = numInResult;
        }

        public MeasurementPointType Type { get; }

        public int NumExcluded { get; }

        public int NumInResult { get; }
    }
}
