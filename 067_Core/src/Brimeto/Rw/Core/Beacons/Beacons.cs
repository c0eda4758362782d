namespace Brimeto.Rw.Core.Beacons
{
}
