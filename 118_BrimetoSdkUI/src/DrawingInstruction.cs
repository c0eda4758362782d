/*
 * Base for shapes drawn on a cursor render surface. A subclass stores its geometry and implements
 * DoPenMovement; callers set color and width, then call Xor, which opens a native drawing control
 * from the surface, runs DoPenMovement on it and disposes it. Xor returns the instruction itself
 * so it can be passed straight on.
 */
namespace Brimeto.Sdk.UI
{
    using System;
    using System.Drawing;
    using Brimeto.Sdk.Interfaces.UI;

    public abstract class DrawingInstruction
    {
        /// <summary>
        /// A render surface is required because every Xor draws through it; null throws
        /// ArgumentNullException.
        /// </summary>
        protected DrawingInstruction(IViewSupportsCursor renderSurface)
        {
            if (renderSurface == null)
            {
                throw new ArgumentNullException("renderSurface");
            }
            this.m_RenderSurface = renderSurface;
        }

        protected abstract void DoPenMovement(IViewNativeDrawingInstructions device);

        /// <summary>
        /// The color is kept for the next Xor; it is not applied to anything already drawn.
        /// </summary>
        public virtual void SetComputedColor(Color cursor)
        {
            this.m_PenColor = cursor;
        }

        /// <summary>
        /// Width is read each time Xor opens a drawing control and stays 0 until set.
        /// </summary>
        public int Width
        {
            get
            {
                return this.m_PenWidth;
            }
            set
            {
                this.m_PenWidth = value;
            }
        }

        /// <summary>
        /// Opens a drawing control with the current width, color and the given reason, runs
        /// DoPenMovement only when the control is non-null, and disposes the control on leaving the
        /// using block.
        /// </summary>
        public virtual DrawingInstruction Xor(ReasonToDraw reason)
        {
            using (IViewNativeDrawingInstructions iviewNativeDrawingInstructions = this.m_RenderSurface.NewDrawingControl(this.m_PenWidth, this.m_PenColor, reason))
            {
                if (iviewNativeDrawingInstructions != null)
                {
                    this.DoPenMovement(iviewNativeDrawingInstructions);
                }
            }
            return this;
        }

        /// <summary>
        /// Same as Xor(reason) with ReasonToDraw.CURSOR as the reason.
        /// </summary>
        public virtual DrawingInstruction Xor()
        {
            using (IViewNativeDrawingInstructions iviewNativeDrawingInstructions = this.m_RenderSurface.NewDrawingControl(this.m_PenWidth, this.m_PenColor, ReasonToDraw.CURSOR))
            {
                if (iviewNativeDrawingInstructions != null)
                {
                    this.DoPenMovement(iviewNativeDrawingInstructions);
                }
            }
            return this;
        }

        protected IViewSupportsCursor m_RenderSurface;

        [Obsolete("This member will be removed in the next release. Use m_PenColor instead.")]
        protected Color m_GdiPenColor;

        /// <summary>
        /// Holds the default Color value until SetComputedColor is called.
        /// </summary>
        protected Color m_PenColor;

        [Obsolete("This member will be removed in the next release. Use m_PenWidth instead.")]
        protected int m_GdiPenWidth;

        protected int m_PenWidth;
    }
}
