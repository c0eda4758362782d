// Stand-in for Brimeto.Vce.Data.RawData.AntennaStatus of the host application's SDK: the status an observation of an antenna has (the observation statuses).
namespace Brimeto.Vce.Data.RawData
{
    public static class AntennaStatus
    {
        public const EObsStatus Active = EObsStatus.NormalObs;
    }
}
