/*
 * A list of snap-ins that adds membership by serial number, copying and an emptiness check through
 * explicit ICollectionOfEntities members.
 */
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vis.UI.TccCommands
{
  public class CCollectionOfEntities : List<ISnapIn>, ICollectionOfEntities
  {
    bool ICollectionOfEntities.Contains(uint serialNumber)
    {
      foreach (IUnique unique in (List<ISnapIn>) this)
      {
        // Both values are cast to int, which keeps the bit pattern; the scan stops at the first
        // match.
        if ((int) unique.SerialNumber == (int) serialNumber)
          return true;
      }
      return false;
    }

    void ICollectionOfEntities.CopyTo(ISnapIn[] array, int arrayIndex) => base.CopyTo(array, arrayIndex);

    bool ICollectionOfEntities.Empty => this.Count == 0;
  }
}
