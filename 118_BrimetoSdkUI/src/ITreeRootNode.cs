using System.Collections.Generic;
using System.ComponentModel;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// The root of a tree, with change notification so bound views can update Name, Items and
    /// IsExpanded.
    /// </summary>
    public interface ITreeRootNode<T> : INotifyPropertyChanged
    {
        /// <summary>
        /// Gets the text shown in the node's UI.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the nodes sub-items.
        /// </summary>
        IList<T> Items { get; }

        /// <summary>
        /// Gets or sets the value that defines if the tree-node is expanded.
        /// </summary>
        bool IsExpanded { get; set; }
    }
}
