// Stand-in for Brimeto.Vce.UI.Controls.Wpf.CoordinateEdit of the host application: the WPF box a point is keyed in or picked into (a plain WPF control holding the point).
using System;
using System.Windows.Controls;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.UI.Controls.Wpf
{
    public class CoordinateEdit : Control
    {
        private Point3D coordinate = Point3D.Undefined;

        /// <summary>Raised with the point once one is picked or keyed in.</summary>
        public event EventHandler<Point3D> PointSelected;

        /// <summary>The point the box holds; undefined while empty.</summary>
        public Point3D Coordinate
        {
            get => coordinate;
            set
            {
                coordinate = value;
                if (!value.IsUndefined)
                {
                    PointSelected?.Invoke(this, value);
                }
            }
        }

        public void Clear()
        {
            coordinate = Point3D.Undefined;
        }

        /// <summary>The box's text part.</summary>
        public Brimeto.Vce.UI.Controls.Adapters.TextBoxAdapter TextBoxAdapter { get; } = new Brimeto.Vce.UI.Controls.Adapters.TextBoxAdapter();
    }
}
