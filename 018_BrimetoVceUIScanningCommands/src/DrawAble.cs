using System.Drawing;
using System.Collections.Generic;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.GraphicsEngine;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.Interfaces.GE.Primitives.Depth;
using Brimeto.Vce.Interfaces.GE.PrimitiveProviders;
using Brimeto.Vce.Interfaces.GE;
using Brimeto.Vce.GE.Base;
using Brimeto.Vce.GE.Base.PrimitiveProviders;
using Brimeto.Vce.GE.Base.Primitives;

namespace Brimeto.Vce.UI.ScanningCommands
{
    public abstract class DrawAble
    {
        private Dictionary<Color, Color> invisibleColors = new Dictionary<Color, Color>
        {
            { Color.Chartreuse, Color.ForestGreen }
        };

        protected int m_LineThickness;

        /// <summary>
        /// Shows, if this drawable should be fixed on top of other drawAbles
        /// </summary>
        public bool DrawInOverlay { get; set; }

        private Color m_Color;

        /// <summary>
        /// Gets the color of this drawable.
        /// </summary>
        /// <value>The color.</value>
        protected Color Color
        {
            get
            {
                if (InputSettings.BackgroundColor != Color.White) return m_Color;
                if (!invisibleColors.ContainsKey(m_Color)) return m_Color;
                return invisibleColors[m_Color];
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DrawAble"/> class.
        /// </summary>
        /// <param name="color">The color.</param>
        /// <param name="lineThickness">The line thickness.</param>
        public DrawAble(Color color, int lineThickness)
        {
            m_Color = color;
            m_LineThickness = lineThickness;
        }

        /// <summary>
        /// Adds the drawable to the bag
        /// </summary>
        /// <param name="bagControl">The bag control.</param>
        public abstract void AddToBag(IBagControl bagControl);

        /// <summary>
        /// Adds the drawable to an OverlayBag
        /// </summary>
        /// <param name="bag">The bag.</param>
        public virtual void AddToOverlay(OverlayBag bag)
        {
            return;
        }

        /// <summary>
        /// Adds a line to the bagControl
        /// </summary>
        /// <param name="start">The start point of the line.</param>
        /// <param name="end">The end point of the line.</param>
        /// <param name="bag">The bag.</param>
        protected void AddLineToBag(Point3D start, Point3D end, IBagControl bag)
        {
            PrimitivePolyline line = new PrimitivePolyline
            {
                PrimitiveLayer = PrimitiveLayer.Overlay,
                Points = new Point3D[] { start, end },
                Color = Color,
                Thickness = m_LineThickness,
                Style = 2
            };
            bag.AddPrimitiveProvider(new Node<IPrimitiveProvider>(
                new PrimitiveProvider(() => new PrimitivePolyline[] { line })));
        }

        /// <summary>
        /// Adds a line to the bagControl
        /// </summary>
        /// <param name="start">The start point of the line.</param>
        /// <param name="end">The end point of the line.</param>
        /// <param name="bag">The bag.</param>
        protected void AddLineToBag(Point3D start, Point3D end, OverlayBag bag)
        {
            bag.AddPolyline(new Point3D[] { start, end }, this.Color.ToArgb(), m_LineThickness);
        }
    }
}
