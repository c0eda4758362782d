using System.Collections;
using System.Collections.Generic;
using Brimeto.Sdk.Interfaces;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.CompositeEntities.Interfaces
{
    /// <summary>
    /// A composite shape is the member entities it holds, which it enumerates as persistent items
    /// and can also expose as horizontal and vertical polysegs. Other code may treat it as a
    /// feature host, a projected linestring or a named project member. Any member change therefore
    /// reaches all of these views at once.
    /// </summary>
    public interface ICompositeGeometry :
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
        /// <summary>
        /// Gets the semi 3D bounding box. 
        /// </summary>
        /// <remarks>
        /// Includes a 2D bounding box, and limits of the elevation
        /// </remarks>
        Limits3D BoundingBox { get; }

        /// <summary>
        /// Gets the composite geometry container.
        /// </summary>
        ICompositeGeometryContainer CompositeGeometryContainer { get; }

        /// <summary>
        /// Add the entities to this instance.
        /// </summary>
        /// <param name="items">Array of items to add.</param>
        void AddEntities(ICompositeGeometryEntity[] items);

        /// <summary>
        /// Changes the entities for this instance.
        /// </summary>
        /// <param name="items">The items to change.</param>
        void ChangeEntities(ICompositeGeometryEntity[] items);

        /// <summary>
        /// Removes the entities.
        /// </summary>
        /// <param name="items">The items to remove.</param>
        void RemoveEntities(ICompositeGeometryEntity[] items, bool deleteIfEmpty = true);

        /// <summary>
        /// Determines whether entities support Snap-In.
        /// </summary>
        /// <param name="snapIn">The snap in.</param>
        /// <returns>True if supported.</returns>
        bool IsSnapInSupported(ISnapIn snapIn);

        /// <summary>
        /// Deletes all entities contained by this object.
        /// </summary>
        void DeleteFeatureAndAllEntites();
    }
}
