// The spot elevation panel's AddComment, which its one caller runs after each picked entity: the panel notes what the
// spot made from it came from, the entity, or for a block reference its block definition in the project's blocks.
// Nothing reads the notes.
using System.Collections.Generic;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Interfaces.SnapIn;
using Takeoff.Reports;

namespace Takeoff.UI
{
  public partial class SpotElevationUI
  {
    private readonly List<KeyValuePair<Spot, uint>> m_spotSources = new List<KeyValuePair<Spot, uint>>();

    private void AddComment(BlockCollection blocks, Spot spot, ISnapIn snapin)
    {
      if (spot == null || snapin == null)
      {
        return;
      }
      uint source = snapin.SerialNumber;
      BlockReference reference = snapin as BlockReference;
      if (reference != null && blocks != null && blocks.Contains(reference.BlockDefinition))
      {
        source = reference.BlockDefinition;
      }
      m_spotSources.Add(new KeyValuePair<Spot, uint>(spot, source));
    }
  }
}
