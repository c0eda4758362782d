using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.CompositeEntities.Interfaces
{
  /// <summary>
  /// An entity of a composite geometry that can also be stored as a persistent object.
  /// </summary>
  public interface ICompositeGeometryEntityPersistantItem : ICompositeGeometryEntity, IPersistentObject
  {
  }
}
