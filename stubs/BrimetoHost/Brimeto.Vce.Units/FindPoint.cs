// Stand-in for Brimeto.Vce.Units.FindPoint of the host application's SDK: looks up the stored points a typed point id names.
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Units
{
    public delegate ISnapIn[] FindPoint(IProject project, string pointId);
}
