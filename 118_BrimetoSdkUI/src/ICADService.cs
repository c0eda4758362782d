/*
 * Explodes entities into a destination container at a plot scale, returning a list of uint values
 * and a recompute flag.
 */
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI
{
    public interface ICADService
    {
        IList<uint> Explode(IProject project, IEnumerable<ISnapIn> entitiesToExplode, IMemberManagement destinationContainer, double plotScale, out bool needRecompute);
    }
}
