using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.CompositeEntities.Interfaces
{
  /// <summary>
  /// Member entity of a composite shape. When DefinesGeometry is false the entity belongs to the
  /// shape but is not marked as defining its geometry.
  /// </summary>
  public interface ICompositeGeometryEntity
  {
    /// <summary>
    /// Gets the snap in for this entity.
    /// </summary>
    /// <value>The snap in.</value>
    ISnapIn SnapIn { get; }

    /// <summary>
    /// Gets or sets a value indicating whether [defines geometry].
    /// </summary>
    /// <value><c>true</c> if [defines geometry]; otherwise, <c>false</c>.</value>
    bool DefinesGeometry { get; set; }
  }
}
