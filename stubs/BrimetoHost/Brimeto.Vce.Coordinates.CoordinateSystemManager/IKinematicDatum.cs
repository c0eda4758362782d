// Stand-in for Brimeto.Vce.Coordinates.CoordinateSystemManager.IKinematicDatum of the host application's SDK: a reference frame realization at an epoch.
namespace Brimeto.Vce.Coordinates.CoordinateSystemManager
{
    public interface IKinematicDatum
    {
        string ID { get; }
        string Realization { get; }
        string ReferenceEpoch { get; }
    }
}
