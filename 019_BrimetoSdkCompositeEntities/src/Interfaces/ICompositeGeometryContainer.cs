using System;
using Brimeto.Vce;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Transactions;
using Brimeto.Vce.Model;

namespace Brimeto.Sdk.CompositeEntities.Interfaces
{
    /// <summary>
    /// Project-level collection that creates, finds and reconfigures composite shapes. It also
    /// takes part in snap-in transactions and controls whether members may be deleted. Create and
    /// change calls take a configure delegate whose false return signals an error.
    /// </summary>
    public interface ICompositeGeometryContainer :
    IMemberManagement,
    ICollectionOfEntities,
    System.Collections.ICollection,
    System.Collections.IEnumerable,
    IProjectSite,
    ISnapInTransact,
    ISnapIn,
    IUnique,
    ISnapInData,
    IUniqueData,
    IPersistSnapIn,
    IPersistState,
    IProjectEntity,
    IControlMemberDeletion,
    ICanPopulateGraphicsCache
    {
        /// <summary>
        /// Gets composite geometry feature by its name.
        /// </summary>
        /// <typeparam name="T">Type of feature.</typeparam>
        /// <param name="name">Name of the feature</param>
        /// <returns>Feature object.</returns>
        T GetByName<T>(string name) where T : ICompositeGeometry;

        /// <summary>
        /// Creates an instance of a composite geometry feature and adds it to the project.
        /// </summary>
        /// <typeparam name="T">The type of the feature.</typeparam>
        /// <param name="entities">An array of items to create the feature.</param>
        /// <param name="configureNewCompositeGeometry">Function delegate that defines how to configure the instance of the feature. Return false to error.</param>
        /// <returns>Instance of the feature if successfully created.</returns>
        T CreateCompositeGeometryType<T>(ICompositeGeometryEntity[] entities, Func<T, bool> configureNewCompositeGeometry = null) where T : ICompositeGeometry;

        /// <summary>
        /// Changes the composite geometry.
        /// </summary>
        /// <param name="compositeGeometry">The composite geometry.</param>
        /// <param name="configureCompositeGeometry">Function delegate that defines how to configure the instance of the feature. Return false to error.</param>
        void ChangeCompositeGeometry(ICompositeGeometry compositeGeometry, Func<ICompositeGeometry, bool> configureCompositeGeometry);
    }
}
