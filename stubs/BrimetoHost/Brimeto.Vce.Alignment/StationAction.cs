// Stand-in for Brimeto.Vce.Alignment.StationAction of the host application's SDK: what is done at a station (its station value, its distance along the alignment, a state passed on).
namespace Brimeto.Vce.Alignment
{
    public delegate double StationAction(double station, double distance, double state);
}
