using System.Collections;
using System.Collections.Generic;
using Brimeto.Sdk.Interfaces;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.CompositeEntities.Interfaces
{
  /// <summary>
  /// A composite polyline that serves as both horizontal and vertical polyseg; enumerating it
  /// yields its persistent entity items.
  /// </summary>
  public interface ICompositePolyLine :
      ICompositeGeometry,
      IPersistentSnapIn,
      IPersistSnapIn,
      IPersistState,
      ISnapIn,
      IUnique,
      IProjectEntity,
      ICanPopulateGraphicsCache,
      IRepresentGraphically,
      IViewMember,
      IProjectMember,
      ISettableName,
      IName,
      IDuplicatable,
      IFeatureHost,
      IPolyseg,
      IHorizontalPolyseg,
      IVerticalPolyseg,
      IHaveCustomLength,
      IHandleMinMaxElevation,
      IEnumerable<ICompositeGeometryEntityPersistantItem>,
      IEnumerable
  {
  }
}
