// Stand-in for Brimeto.Vce.Alignment.ProfileView of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Alignment
{
    /// <summary>The profile of a horizontal alignment.</summary>
    [System.Runtime.InteropServices.Guid("3F9B6C21-7D4E-4A58-9B1C-6E2F0A8D5C71")]
    public partial class ProfileView : EntityBase, Brimeto.Vce.Interfaces.Client.IStationComputation
    {
        public ProfileView(uint serialNumber) : base(serialNumber) { }

        /// <summary>The view's horizontal alignment: where none was given, one made beside the view on first use.</summary>
        public HorizontalAlignment HorizontalAlignment
        {
            get
            {
                if (horizontalAlignment == null && GetSite() is Brimeto.Vce.Core.Components.EntityContainerBase container)
                    horizontalAlignment = (HorizontalAlignment)container.Add(typeof(HorizontalAlignment));
                return horizontalAlignment;
            }
            set => horizontalAlignment = value;
        }

        private HorizontalAlignment horizontalAlignment;

        /// <summary>The vertical alignments made on this view.</summary>
        public System.Collections.Generic.List<VerticalAlignment> VerticalAlignments { get; } = new System.Collections.Generic.List<VerticalAlignment>();

        /// <summary>Makes a member of the given type (a vertical alignment) beside this view and keeps it with the view.</summary>
        public Brimeto.Vce.Interfaces.SnapIn.ISnapIn Add(System.Type type)
        {
            var member = ((Brimeto.Vce.Core.Components.EntityContainerBase)GetSite()).Add(type);
            if (member is VerticalAlignment vertical)
                VerticalAlignments.Add(vertical);
            return member;
        }

        /// <summary>The cross-section view of this profile view (made in the same container the first time).</summary>
        public CrossSectionView Create_XS_View()
        {
            var container = GetSite() as Brimeto.Vce.Core.Components.EntityContainerBase;
            if (container == null)
                return null;
            var view = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.OfType<CrossSectionView>(container), v => v.ProfileViewSerialNumber == SerialNumber);
            if (view == null)
            {
                view = container.Add<CrossSectionView>();
                view.ProfileViewSerialNumber = SerialNumber;
            }
            return view;
        }
    
        /// <summary>The nearest point of the view's horizontal alignment to a point, with its station (from the reference station) and its offset (positive to the right).</summary>
        public Brimeto.Vce.Geometry.Point3D FindClosestPoint(Brimeto.Vce.Geometry.Point3D point, out double station, out double offset)
        {
            station = double.NaN; offset = double.NaN;
            var line = HorizontalAlignment?.PolySeg;
            if (line == null || !line.FindPointFromPoint(point, out Brimeto.Vce.Geometry.PolySeg.Segment.Segment _, out double _, out Brimeto.Vce.Geometry.Point3D onLine, out double distance, out Brimeto.Vce.Geometry.Vector3D _, out double off, out Brimeto.Vce.Geometry.Side side))
                return Brimeto.Vce.Geometry.Point3D.Undefined;
            station = HorizontalAlignment.ReferenceStation + distance;
            offset = side == Brimeto.Vce.Geometry.Side.Left ? -off : off;
            return onLine;
        }

        /// <summary>The view's (first) vertical alignment, or null.</summary>
        public VerticalAlignment FindVertical() => VerticalAlignments.Count > 0 ? VerticalAlignments[0] : null;

        /// <summary>The view's station equations (the stand-in's alignments have none).</summary>
        public IStationEquationTable StationTable => HorizontalAlignment?.StationTable ?? new StationEquationTable();

        /// <summary>The view's cross-section view, where one was made; null otherwise.</summary>
        public CrossSectionView GetXS_View()
        {
            var container = GetSite() as Brimeto.Vce.Core.Components.EntityContainerBase;
            return container == null ? null : System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.OfType<CrossSectionView>(container), v => v.ProfileViewSerialNumber == SerialNumber);
        }

        /// <summary>The ground's profile along the horizontal alignment: the surface's elevation at each node of the alignment (station in X, elevation in Y); null where there is no alignment or no surface.</summary>
        public SurfaceProfile GetSurfaceProfile(Brimeto.Vce.Gem.Model3D ground)
        {
            var line = HorizontalAlignment?.PolySeg;
            if (line == null || ground == null)
                return null;
            var profile = new Brimeto.Vce.Geometry.PolySeg.PolySeg();
            foreach (var node in line.Nodes())
            {
                if (ground.PickSurface(node.Point, out Brimeto.Vce.Geometry.Point3D onSurface))
                    profile.Add(new Brimeto.Vce.Geometry.Point3D(HorizontalAlignment.ReferenceStation + node.Station, onSurface.Z));
            }
            return new SurfaceProfile { Line = profile };
        }

        /// <summary>The project the view is in.</summary>
        public Brimeto.Vce.Interfaces.Client.IProject HostingProject => GetProject();

        /// <summary>A copy of the horizontal alignment's line; null when it has none.</summary>
        public Brimeto.Vce.Geometry.PolySeg.PolySeg ComputePolySeg() => HorizontalAlignment?.ComputePolySeg();

        /// <summary>The stations the alignment starts and ends at.</summary>
        public double StartStation => HorizontalAlignment?.ReferenceStation ?? 0.0;
        public double EndStation => StartStation + (HorizontalAlignment?.PolySeg?.Length() ?? 0.0);

        private Superelevation superelevation;

        /// <summary>The view's superelevation: a new one, kept with the view.</summary>
        public Superelevation CreateSuperelevation() => superelevation = new Superelevation();

        /// <summary>The view's superelevation, or null.</summary>
        public Superelevation GetSuperelevation() => superelevation;

        /// <summary>The view's members: its vertical alignments.</summary>
        public System.Collections.IEnumerator GetEnumerator() => VerticalAlignments.GetEnumerator();

        /// <summary>The view's layer and colour (those of its horizontal alignment).</summary>
        public uint Layer { get => HorizontalAlignment?.Layer ?? 0; set { if (HorizontalAlignment != null) HorizontalAlignment.Layer = value; } }
        public System.Drawing.Color Color { get => HorizontalAlignment?.Color ?? System.Drawing.Color.White; set { if (HorizontalAlignment != null) HorizontalAlignment.Color = value; } }

        /// <summary>The serial number of the main vertical alignment: setting it moves that alignment first.</summary>
        public uint MainVal
        {
            get => FindVertical()?.SerialNumber ?? 0;
            set
            {
                var main = VerticalAlignments.Find(v => v.SerialNumber == value);
                if (main == null) return;
                VerticalAlignments.Remove(main);
                VerticalAlignments.Insert(0, main);
            }
        }

        /// <summary>The ground's profile, for any surface that is a Model3D; null otherwise.</summary>
        public SurfaceProfile GetSurfaceProfile(Brimeto.Vce.Gem.IModel3D ground) => GetSurfaceProfile(ground as Brimeto.Vce.Gem.Model3D);
}
}
