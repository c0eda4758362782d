using System;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Defines the information shown in an entity picker.
    /// Provides interface to sort entities
    /// </summary>
    public interface IEntityWrapper : IComparable
    {
        /// <summary>
        /// The wrapped entity; entries are sorted through IComparable, with SortRank and
        /// Description available for it.
        /// </summary>
        ISnapIn Entity { get; }
        /// <summary>
        /// Type of the wrapper entry.
        /// </summary>
        EntityWrapperType EntityType { get; }
        /// <summary>
        /// Text shown for this entry.
        /// </summary>
        string Description { get; }
        // ReSharper disable once RedundantNameQualifier
        Brimeto.Sdk.UserInterfaces.IRasterBitmap Image { get; }
        /// <summary>
        /// Related entity, untyped.
        /// </summary>
        object RelatedEntity { get; }
        /// <summary>
        /// Sort rank of the entry, for ordering the list.
        /// </summary>
        int SortRank { get; }
        /// <summary>
        /// Serial number of the entry.
        /// </summary>
        uint SerialNumber();
    }
}
