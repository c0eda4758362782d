/*
 * Gives Point3dLocation its own persistent type and the IPointHomeLocation interface, adding no
 * fields or behaviour.
 */
using System.Runtime.InteropServices;

using Brimeto.BestPractices.SnapIns.Interfaces;

using Brimeto.Vce.Core;

namespace Brimeto.BestPractices.SnapIns.Model
{
    [PersistentObject]
    [Guid("CC44DBA9-9674-4883-B3E5-E99AA68C7E96")]
    public class PointHomeLocation : Point3dLocation, IPointHomeLocation
    {
    }
}
