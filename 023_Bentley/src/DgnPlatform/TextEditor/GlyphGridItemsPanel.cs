/*
 * Lays out equally sized square cells left to right in rows that wrap at the available width, and
 * scrolls them vertically for an owning ScrollViewer. Only items whose rows fall inside the
 * viewport get containers. MeasureOverride asks the item container generator for that index range
 * and drops children outside it, then ArrangeOverride places each child by its item index. Extent,
 * viewport and offset are shared state, refreshed by UpdateScrollInfo on every measure and
 * arrange. SetVerticalOffset clamps the offset, shifts the render transform and invalidates
 * measure, so the next pass realizes the newly visible rows.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Diagnostics;
using System.Windows.Media;
using System.Windows.Input;
using System.Windows.Controls.Primitives;

namespace Bentley.DgnPlatform.TextEditor
{
    /// <summary>
    /// Arranges items into grid given a width.
    /// </summary>
    public sealed class GlyphGridItemsPanel : VirtualizingPanel, IScrollInfo
    {
        #region ChildSize
        /// <summary>
        /// The dependency property for defining the grid's child size.
        /// </summary>
        public static readonly DependencyProperty ChildSizeProperty =
            DependencyProperty.Register("ChildSize", typeof(Double), typeof(GlyphGridItemsPanel),
            new FrameworkPropertyMetadata(24.0, FrameworkPropertyMetadataOptions.AffectsMeasure |  FrameworkPropertyMetadataOptions.AffectsArrange));

        /// <summary>
        /// The grid's child size.
        /// </summary>
        public Double ChildSize
        {
            // One value serves as both width and height of every cell, and as the height of one
            // scroll line; a change re-measures and re-arranges the panel.
            get { return (Double) GetValue (ChildSizeProperty); }
            set { SetValue (ChildSizeProperty, value); }
        }
        #endregion

        #region IScrollInfo Members


        /// <summary>
        /// Used as this panel's RenderTransform with Y set to the negated vertical offset, so
        /// scrolling moves the already arranged content without arranging it again.
        /// </summary>
        private TranslateTransform m_transform;
        public GlyphGridItemsPanel()
        {
            m_transform = new TranslateTransform();
            // Both scroll flags are only stored; the layout scrolls vertically whatever values the
            // ScrollViewer assigns.
            m_canHScroll = false;
            m_canVScroll = false;
            m_extent = new Size (0,0);
            m_viewportSize = new Size (0,0);

            RenderTransform = m_transform;
            SnapsToDevicePixels = true;
        }

        /// <summary>
        /// Assigned by the owning ScrollViewer and may be null; every extent, viewport or offset
        /// change is reported to it through InvalidateScrollInfo.
        /// </summary>
        ScrollViewer m_owner;

        public ScrollViewer ScrollOwner
        {
            get
            {
                return m_owner;
            }
            set
            {
                m_owner = value;
            }
        }

        private bool m_canVScroll;
        public bool CanVerticallyScroll
        {
            get
            {
                return m_canVScroll;
            }
            set
            {
                m_canVScroll = value;
            }
        }

        private bool m_canHScroll;
        public bool CanHorizontallyScroll
        {
            get
            {
                return m_canHScroll;
            }
            set
            {
                m_canHScroll = value;
            }
        }

        /// <summary>
        /// Width is childrenPerRow × ChildSize and height is rowCount × ChildSize, both recomputed
        /// by UpdateScrollInfo.
        /// </summary>
        private Size m_extent;
        public Double ExtentWidth
        {
            get 
            { 
                return m_extent.Width; 
            }
        }

        public double ExtentHeight
        {
            get 
            { 
                return m_extent.Height; 
            }
        }

        /// <summary>
        /// Holds the whole size handed to the latest measure or arrange pass.
        /// </summary>
        private Size m_viewportSize;
        public Double ViewportWidth
        {
            get 
            { 
                return m_viewportSize.Width; 
            }
        }

        public double ViewportHeight
        {
            get 
            { 
                return m_viewportSize.Height; 
            }
        }

        /// <summary>
        /// Only Y is ever assigned; X stays 0 because the grid wraps to the width instead of
        /// scrolling sideways.
        /// </summary>
        private Point m_offset;
        public Double HorizontalOffset
        {
            get 
            { 
                return m_offset.X; 
            }
        }
        public double VerticalOffset
        {
            get 
            { 
                return m_offset.Y; 
            }
        }

        /// <summary>
        /// One line equals one row of ChildSize; SetVerticalOffset clamps the result into the
        /// scrollable range.
        /// </summary>
        public void LineUp()
        {
            SetVerticalOffset(VerticalOffset - ChildSize);
        }

        public void LineDown()
        {
            SetVerticalOffset(VerticalOffset + ChildSize);
        }

        /// <summary>
        /// Every horizontal scroll request throws InvalidOperationException, since the items wrap
        /// to fit the width and leave no horizontal range.
        /// </summary>
        public void SetHorizontalOffset (double value)
        {
            throw new InvalidOperationException ();
        }

        public void PageLeft()
        {
            throw new InvalidOperationException ();
        }

        public void PageRight()
        {
            throw new InvalidOperationException ();
        }

        /// <summary>
        /// Pages by a full viewport height, clamped by SetVerticalOffset.
        /// </summary>
        public void PageUp()
        {
            SetVerticalOffset(VerticalOffset - ViewportHeight);
        }

        public void PageDown()
        {
            SetVerticalOffset(VerticalOffset + ViewportHeight);
        }

        public void LineLeft()
        {
            throw new InvalidOperationException ();
        }

        public void LineRight()
        {
            throw new InvalidOperationException ();
        }

        public void MouseWheelUp()
        {
            LineUp();
        }

        public void MouseWheelDown()
        {
            LineDown();
        }

        /// <summary>
        /// Delegates to LineLeft, so it throws as well.
        /// </summary>
        public void MouseWheelLeft()
        {
            LineLeft();
        }

        public void MouseWheelRight()
        {
            LineRight();
        }

        /// <summary>
        /// Returns an empty rectangle and leaves the offset unchanged; keeping the selected row in
        /// view is done in OnKeyDown instead.
        /// </summary>
        public Rect MakeVisible(Visual visual, Rect rectangle)
        {
            return new Rect();
        }
        #endregion

        protected override Size MeasureOverride (Size availableSize)
        {
            // Refreshes extent and viewport first, because the visible index range below is
            // computed from them.
            UpdateScrollInfo(availableSize);
            
            // Figure out range of items that are actually visible
            int firstVisibleItemIndex = (int) Math.Floor(m_offset.Y/ChildSize) * ComputeChildrenPerRow (m_extent);
            // Example: ChildSize 24, 4 per row, offset 30, viewport height 50 gives first =
            // floor(30/24)×4 = 4 and last = ceil(80/24)×4 − 1 = 15.
            int lastVisibleItemIndex = (int) Math.Ceiling((m_viewportSize.Height + m_offset.Y)/ChildSize) * ComputeChildrenPerRow (m_extent) - 1;

            
            ItemsControl owningItemsControl = ItemsControl.GetItemsOwner (this);
            int itemCount = owningItemsControl.HasItems ? owningItemsControl.Items.Count : 0;

            // With zero items this makes last −1, so nothing is generated and the cleanup below
            // removes every child.
            if (lastVisibleItemIndex >= itemCount)
                lastVisibleItemIndex = itemCount-1;

            UIElementCollection children = InternalChildren;
            IItemContainerGenerator generator = this.ItemContainerGenerator;

            // Get the generator position of the first visible data item
            // This tells the generator where to start generating new items

            GeneratorPosition startPos = generator.GeneratorPositionFromIndex(firstVisibleItemIndex);

            // The index where generating a new item will insert into children
            int childIndex = (startPos.Offset == 0) ? startPos.Index : startPos.Index+1;

            // Passing true lets generation start on an already realized item; those come back with
            // newlyRealized false and are only re-measured.
            IDisposable generatorState = generator.StartAt (startPos, GeneratorDirection.Forward, true);

            if (firstVisibleItemIndex <= lastVisibleItemIndex)
            {
                int count = lastVisibleItemIndex - firstVisibleItemIndex + 1;
                while (count > 0)
                {
                    bool newlyRealized;
                    UIElement child = (UIElement)generator.GenerateNext (out newlyRealized);

                    if (newlyRealized)
                    {
                        // Figure out if we need to insert the child at the end or somewhere in the middle
                        if (childIndex >= children.Count)
                        {
                            AddInternalChild (child);
                        }
                        else
                        {
                            InsertInternalChild (childIndex, child);
                        }

                        // Prepared after insertion into the children, so the container is in the
                        // visual tree when its style and template are applied.
                        generator.PrepareItemContainer (child);
                    }

                    // Each child is measured at exactly one ChildSize square, whatever its content
                    // wants.
                    Size childDesiredSize = new Size (ChildSize, ChildSize);

                    child.Measure (childDesiredSize);

                    childIndex++;
                    count--;
                }
            }

            // Disposing the generator state ends this generation batch before the generator is
            // used again for cleanup.
            if (generatorState != null)
            {
                generatorState.Dispose();
            }

            // Clean up items that are not visible anymore
            if (this.InternalChildren.Count > 0)
            {
                // Walks backwards so removing a child never shifts the indices still to be
                // visited.
                childIndex = this.InternalChildren.Count-1;

                while (childIndex >= 0)
                {
                    GeneratorPosition pos = new GeneratorPosition (childIndex, 0);
                    int itemIndex = generator.IndexFromGeneratorPosition(pos);
                    if (itemIndex < firstVisibleItemIndex || itemIndex > lastVisibleItemIndex)
                    {
                        // Removing from the generator and then from the children keeps generator
                        // positions and child indices matched.
                        generator.Remove (pos, 1);
                        UIElement child = this.InternalChildren [childIndex];
                        RemoveInternalChildRange (childIndex, 1);
                        IDisposable disposable = child as IDisposable;
                        if (disposable != null)
                        {
                            disposable.Dispose();
                        }
                    }
                    childIndex--;
                }
            }

            // Claims the whole available size; the scrollable size is reported separately through
            // the extent.
            return availableSize;
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            IItemContainerGenerator generator = this.ItemContainerGenerator;
            
            // Recomputed with the final size, which can differ from the size given to measure.
            UpdateScrollInfo(finalSize);

            for (int i = 0; i < this.Children.Count; ++i)
            {
                UIElement child = this.Children [i];

                // Map the child offset to an item offset
                GeneratorPosition pos = new GeneratorPosition (i, 0);
                // Children hold only the realized range, so the generator maps each child position
                // back to its item index.
                int itemIndex = generator.IndexFromGeneratorPosition(pos);
            
                int childrenPerRow = ComputeChildrenPerRow (finalSize);
                // Example: 4 per row and item index 5 give column 1, row 1, so rect (24, 24, 24,
                // 24) in full-content coordinates before the render transform shifts it.
                Rect rectangle = new Rect ( ChildSize * ( itemIndex % childrenPerRow ),
                                            ChildSize * ( itemIndex / childrenPerRow ),
                                            ChildSize,
                                            ChildSize);

                child.Arrange(rectangle);
            }

            return finalSize;
        }

        /// <summary>
        /// Keeps the children aligned with generator positions: containers for removed, replaced or
        /// moved items are dropped at the event's position, and other actions such as Add and Reset
        /// are left to the next measure.
        /// </summary>
        protected override void OnItemsChanged(object sender, ItemsChangedEventArgs args)
        {
            switch (args.Action)
            {
            case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
            case System.Collections.Specialized.NotifyCollectionChangedAction.Replace:
            case System.Collections.Specialized.NotifyCollectionChangedAction.Move:
                GeneratorPosition position = args.Position;
                RemoveInternalChildRange (position.Index, args.ItemUICount);
                break;
            }
        }

        /// <summary>
        /// Method to help compute how many details per row for the given available size constraint
        /// </summary>
        /// <param name="availableSize"></param>
        /// <returns></returns>
        private int ComputeChildrenPerRow (Size availableSize)
        {
            // If constraint is infinite, treat as a single row.  This is designed to help with scenarios where
            // this panel is used inside a ScrollViewer and thus gets INF for constraint
            if (Double.PositiveInfinity == availableSize.Width)
                return Children.Count;
            
            // The Max keeps at least one column when the width is below one ChildSize, so callers
            // never divide by zero.
            return Math.Max(1, (int)Math.Floor(availableSize.Width / ChildSize));
        }

        /// <summary>
        /// Internal function for managing the scroll bars
        /// </summary>
        /// <param name="availableSize"></param>
        private void UpdateScrollInfo(Size availableSize)
        {
            ItemsControl owningItemsControl = ItemsControl.GetItemsOwner (this);
            int itemCount = owningItemsControl.HasItems ? owningItemsControl.Items.Count : 0;
            
            int childrenPerRow = ComputeChildrenPerRow (availableSize);
            // Example: width 100 and ChildSize 24 give 4 per row; 10 items give ceil(10/4) = 3
            // rows, so the extent is 96 × 72.
            Size extent = new Size (ChildSize * childrenPerRow, Math.Ceiling((double) itemCount/childrenPerRow) * ChildSize);

            // The owner is notified only when the extent or viewport really changed.
            if (m_extent != extent)
            {
                m_extent = extent;

                ScrollViewer owner = m_owner;
                if (null != owner)
                    owner.InvalidateScrollInfo();
            }

            if (availableSize != m_viewportSize)
            {
                m_viewportSize = availableSize;

                ScrollViewer owner = m_owner;
                if (null != owner)
                    owner.InvalidateScrollInfo();
            }
        }

        /// <summary>
        /// Handle keyboard navigation
        /// </summary>
        /// <param name="args"></param>
        protected override void OnKeyDown(KeyEventArgs args)
        {
            int selectedItem;

            switch (args.Key)
            {
            case Key.Down:
            case Key.Up:
            case Key.PageDown:
            case Key.PageUp:
            case Key.Home:
            case Key.End:
                // Scrolling is adjusted only when the owner is a Selector, whose SelectedIndex
                // gives the current row.
                Selector hostSelector = ItemsControl.GetItemsOwner (this) as Selector;
                if (null == hostSelector)
                {
                    Debug.Assert (false);
                }
                else
                {
                    selectedItem = hostSelector.SelectedIndex;

                    int childrenPerRow = ComputeChildrenPerRow (m_extent);
                    // Uses integer division, so SelectedIndex −1 (no selection) counts as row 0.
                    int currentRowIndex = selectedItem / childrenPerRow;
                    // An empty list counts as one item, so maxRows is at least 1.
                    int maxRows = (int) Math.Ceiling ((double)(hostSelector.HasItems? hostSelector.Items.Count: 1) / (double)childrenPerRow);

                    if (Key.Down == args.Key)
                    {
                        currentRowIndex = Math.Min (currentRowIndex + 1, maxRows);
                    }
                    else if (Key.Up == args.Key)
                    {
                        currentRowIndex = Math.Max (currentRowIndex - 1, 0);
                    }
                    else if (Key.PageDown == args.Key)
                    {
                        // Moves by the fully visible row count minus one; a 50-high viewport holds
                        // floor(50/24) = 2 rows, so PageDown advances one row.
                        currentRowIndex = Math.Min (currentRowIndex + (int) Math.Floor (m_viewportSize.Height / ChildSize) - 1, maxRows);
                    }
                    else if (Key.PageUp == args.Key)
                    {
                        currentRowIndex = Math.Max (currentRowIndex - (int) Math.Floor (m_viewportSize.Height / ChildSize) + 1, 0);
                    }
                    else if (Key.Home == args.Key)
                    {
                        currentRowIndex = 0;
                    }
                    else if (Key.End == args.Key)
                    {
                        currentRowIndex = maxRows;
                    }

                    // Only the scroll offset is adjusted here; this method does not change
                    // SelectedIndex.
                    double selectedTop = ChildSize * currentRowIndex;
                    
                    // A row above the viewport is scrolled to its top edge, and a row below it is
                    // scrolled so its bottom edge meets the viewport's bottom; UpdateLayout
                    // realizes the new children at once.
                    if (selectedTop < m_offset.Y)
                    {
                        SetVerticalOffset(selectedTop);
                        UpdateLayout();
                    }
                    else
                    {
                        double selectedBottom = ChildSize + selectedTop;
                        if (selectedBottom > m_offset.Y + m_viewportSize.Height)
                        {
                            double selectedBottomAdjust = ChildSize + selectedTop;
                            SetVerticalOffset(selectedBottomAdjust - m_viewportSize.Height);
                            UpdateLayout();
                        }
                    }
                }
                break;
            }

            // Runs for every key, including the ones handled above.
            base.OnKeyDown (args);
        }

        public void SetVerticalOffset(double offset)
        {
            // Clamps to [0, extent − viewport]; example: extent 72, viewport 50, request 40 gives
            // 40 + 50 ≥ 72, so the offset becomes 22. When the content fits, the offset is 0.
            if(offset < 0.0 || m_viewportSize.Height >= m_extent.Height)
            {
                offset = 0;
            }
            else
            {
                if(offset+m_viewportSize.Height >= m_extent.Height)
                {
                    offset = m_extent.Height - m_viewportSize.Height;
                }
            }
            
            m_offset.Y = offset;

            ScrollViewer owner = m_owner;
            if(null != owner)
                owner.InvalidateScrollInfo();

            // Negated because moving the view down means moving the content up.
            m_transform.Y = -offset;
            
            // Force us to realize the correct children
            InvalidateMeasure();
        }
    }
}
