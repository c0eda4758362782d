/*
 * A tree node that exposes child items, an expansion state and a change callback.
 */
using System;


namespace Brimeto.Sdk.UI
{
    public interface IIsExpandable
    {
        ITreeViewItem[] Expandables { get; }

        bool IsExpanded { get; set; }

        Action<IIsExpandable> OnIsExpandedChangedAction { get; set; }

    }
}
