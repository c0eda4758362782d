/*
 * Drives the visibility of an array of leaf children: changing IsExpanded shows or collapses each
 * child and then notifies an optional callback, while setting the node's own Visibility passes
 * Visible down only when the node is also expanded. A null Children array makes both setters skip
 * the child loop.
 */
using System;
using System.Linq;

namespace Brimeto.Sdk.UI
{
    public class TreeViewItem<T, TLeaf> : TreeViewItem<T>, ITreeViewItem<T, TLeaf>
    {
        private bool isExpanded;

        public TreeViewItem(T o, IUIElementAdapter uiElementAdapter) : base(o, uiElementAdapter)
        {
        }

        private ITreeViewItem<TLeaf>[] children;
        private Action<IIsExpandable> onIsExpandedChanged;

        public ITreeViewItem<TLeaf>[] Children
        {
            get
            {
                return this.children;
            }
            set
            {
                this.children = value;
            }
        }

        /// <summary>
        /// Builds a new array on every read, and Children must be non-null here because
        /// Enumerable.Cast rejects a null source.
        /// </summary>
        public ITreeViewItem[] Expandables
        {
            get
            {
                return Children.Cast<ITreeViewItem>().ToArray();
            }
        }

        public bool IsExpanded
        {
            get
            {
                return this.isExpanded;
            }
            set
            {
                // Assigning the current value returns at once, so children are left alone and the
                // callback does not fire.
                if (isExpanded == value)
                {
                    return;
                }

                this.isExpanded = value;

                ITreeViewItem<TLeaf>[] myKids = this.Children;
                if (myKids != null)
                {
                    for (int i = 0; i < myKids.Length; i++)
                    {
                        // Here children follow the expanded flag alone, whatever this node's own
                        // Visibility is.
                        myKids[i].Visibility = isExpanded ? CuiVisibility.Visible : CuiVisibility.Collapsed;
                    }
                }

                if (OnIsExpandedChangedAction == null)
                {
                    return;
                }

                // The callback receives this node after all children have been updated.
                OnIsExpandedChangedAction.Invoke(this);
            }
        }

        public Action<IIsExpandable> OnIsExpandedChangedAction
        {
            get
            {
                return onIsExpandedChanged;
            }
            set
            {
                onIsExpandedChanged = value;
            }
        }

        /// <summary>
        /// Because this property is declared with new, code that sets Visibility through a
        /// base-typed reference reaches the base setter and skips the child update.
        /// </summary>
        public new CuiVisibility Visibility
        {
            get
            {
                return base.Visibility;
            }
            set
            {
                base.Visibility = value;

                ITreeViewItem<TLeaf>[] myKids = this.Children;
                if (myKids != null)
                {
                    for (int i = 0; i < myKids.Length; i++)
                    {
                        // For example, a Visible and expanded node gives its children Visible,
                        // while a Visible but collapsed node, or a Collapsed node, gives them
                        // Collapsed.
                        myKids[i].Visibility = (Visibility == CuiVisibility.Visible && IsExpanded) ? base.Visibility : CuiVisibility.Collapsed;
                    }
                }
            }
        }
    }
}
