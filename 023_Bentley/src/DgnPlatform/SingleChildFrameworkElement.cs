using System.Windows;
using System.Windows.Media;

namespace Bentley.DgnPlatform
{
    /// <summary>
    /// A helper base class for FrameworkElement derived classes that represent singleton layout panels holding one uielement
    /// </summary>
    public abstract class SingleChildFrameworkElement : FrameworkElement {
        /// <summary>
        /// Holds at most one child, and it is both the logical and the visual child.
        /// </summary>
        private UIElement m_child;

        protected override System.Int32 VisualChildrenCount {
            get {
                int count;

                // The child count is only ever 0 or 1, which GetVisualChild relies on.
                if (null != m_child)
                    count = 1;
                else
                    count = 0;

                return count;
            }
        }

        /// <summary>
        /// Gets or sets the single UIElement child of this framework element.
        /// </summary>
        protected UIElement Child {
            get {
                return m_child;
            }
            set {
                // The old child is detached before the new one is attached. Setting the same value
                // again does nothing; setting null only removes the old child.
                UIElement child = m_child;
                if (value != child) {
                    RemoveVisualChild (child);
                    RemoveLogicalChild (m_child);
                    m_child = value;
                    AddLogicalChild (value);
                    AddVisualChild (value);
                    // A new child may want a different size, so layout is measured again.
                    InvalidateMeasure ();
                }
            }
        }

        protected override Size ArrangeOverride (Size arrangeSize) {
            if (null != m_child) {
                // The child always gets the full arranged size at the origin, whatever its desired
                // size.
                Rect childRect = new Rect(arrangeSize);
                m_child.Arrange (childRect);            
            }

            return arrangeSize;
        }

        protected override Visual GetVisualChild (int iChild) {
            UIElement child = m_child;
            // Index 0 is the only valid index, and only while a child is set.
            if (null != child && 0 == iChild)
                return child;
            else
                throw new System.ArgumentOutOfRangeException("iChild");
        }

        /// <param name="sizeConstraint">
        /// Specifies a maximum width and height which this element may assume during measure
        /// </param>
        protected override Size MeasureOverride (Size sizeConstraint) {
            // With no child this element asks for no space at all; otherwise it takes exactly the
            // child's desired size.
            UIElement child = m_child;
            
            if (null == child)
                return new Size (0, 0);
            else  {
                child.Measure(sizeConstraint);
                return m_child.DesiredSize;
            }
        }
    }
}
