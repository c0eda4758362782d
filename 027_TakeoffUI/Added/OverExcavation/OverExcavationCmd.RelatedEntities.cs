// 027's over-excavation boundaries (OverExcavationCmd.RelatedEntities) keep serial numbers; the host's entity collection
// interface also asks for its members as entities and for adding and removing an entity: those are the current project's
// entities of the serial numbers held.
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.UIManager;

namespace Takeoff.UI.OverExcavation
{
  public partial class OverExcavationCmd
  {
    public partial class RelatedEntities
    {
      IEnumerator<ISnapIn> IEnumerable<ISnapIn>.GetEnumerator()
      {
        var project = BrimetoOffice.TheOffice?.CurrentProject?.VceCoreProject;
        return boundarySerialNumbers.Select(serial => project?.Concordance.Lookup(serial)).Where(entity => entity != null).ToList().GetEnumerator();
      }

      void ICollectionOfEntities.Add(ISnapIn snapIn) => Add(snapIn.SerialNumber);

      bool ICollectionOfEntities.Remove(ISnapIn snapIn)
      {
        bool held = Contains(snapIn.SerialNumber);
        Remove(snapIn.SerialNumber);
        return held;
      }
    }
  }
}
