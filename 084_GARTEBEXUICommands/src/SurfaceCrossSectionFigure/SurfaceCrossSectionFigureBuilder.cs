/*
 * Turns surface profile figures into a scaled cross-section drawing. Each figure is unrolled along
 * a baseline into station and elevation pairs, scaled by the horizontal scale and the vertical
 * exaggeration, and added to a target container as polylines, hatches or points, with tick rulers
 * and titles. Callers set the figures, baseline, origin, layers, text styles and ruler settings.
 * They may call ComputeSize to estimate the extents, then call CreateFigure, which checks Ready,
 * builds an optional view transform, draws the figures, optionally draws names and arrows in the
 * world view, and draws the rulers last. The rulers read the figure corners that the drawing step
 * records in msFigureSize and msFigureInitPosition, so figures must be drawn before rulers.
 * ShadowClone makes independent builders through the copy constructor, but the figure list and
 * baseline references are shared between them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.GE.Base;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.PlanSet;
using Brimeto.Vce.Units;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Project = Brimeto.Vce.Core.Components.Project;
using TextStyle = Brimeto.Vce.Core.Components.TextStyle;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Units;

namespace GARTEBEX.UI.Commands.SurfaceCrossSectionFigure
{
	/// <summary>
	/// Each instance holds mutable per-run state (view transforms, recorded figure corners, ruler
	/// sizes), so one builder is configured and then used for one drawing run at a time.
	/// </summary>
	class SurfaceCrossSectionFigureBuilder
    {
        #region FIELDS

        /// <summary>
        /// Applied to the title text pitch in CreateRulers to lift the axis title a little further
        /// above the top of the vertical ruler.
        /// </summary>
        const double titleOffsetFactorVert = 1.05;
        /// <summary>
        /// Widens the measured ruler label width in CalculateDoubleRulerTextWidth, and sets how far
        /// right-aligned labels are shifted left of their anchor in CreateMText.
        /// </summary>
        const double titleOffsetFactorHori = 1.1;
        /// <summary>
        /// Used only in the vertical margin formula of CalculateDoubleRulerTextWidth, together with
        /// offsetFactorHori.
        /// </summary>
        const double offsetFactorVert = 0.3;
        /// <summary>
        /// Shared spacing factor: it is the horizontal margin term, the downward shift of
        /// bottom-left text in CreateMText, part of the title lift, and the divisor for the
        /// arrowhead spread in ComputeTraverseText.
        /// </summary>
        const double offsetFactorHori = 1.2;
        /// <summary>
        /// Both placeholders take the same argument, so a NameText of A yields the title "A - A'".
        /// </summary>
        const string RulerFormat_LongSuffix = "{0} - {0}'";

        Project m_Project;
        readonly IQueryTextMetrics m_qtm;
        /// <summary>
        /// scale and vert_exag start at 1. The two ruler values stay NaN until SetRulerSize is
        /// called, and NaN means the figure corners come from the drawn points instead.
        /// </summary>
        double scale = 1, vert_exag = 1, ruler_x = double.NaN, ruler_y = double.NaN;
        /// <summary>
        /// Row 2 of the last non-null view UCS, or +Z after a null UCS. Fitted polylines and texts
        /// are given this normal.
        /// </summary>
        Vector3D ViewWorldNormal;
        /// <summary>
        /// originalViewMx is the last UCS passed to ViewUCS, and originalFigMx is the plane
        /// transform derived from its normal. figMx is composed in CreateFigure only when a view
        /// UCS exists. When figMx stays null, CreatePoly and CreateMText draw in the plain XY
        /// plane.
        /// </summary>
        Matrix4D originalViewMx, originalFigMx, figMx = null;
        /// <summary>
        /// The negated Z translation of the inverse view UCS. It becomes the elevation of fitted
        /// polylines and the Z of fitted text before the plane transform.
        /// </summary>
        double matZcorrection;
        /// <summary>
        /// Despite the name, this holds the top-right corner (largest X and Y) of the drawn figure,
        /// not a width and height. It stays Undefined until CreateCrossSectionFigure records it.
        /// </summary>
        Point3D msFigureSize;
        /// <summary>
        /// Bottom-left corner of the drawn figure. CreateRulers measures ruler lengths from here to
        /// msFigureSize.
        /// </summary>
        Point3D msFigureInitPosition;
        /// <summary>
        /// Target container for figure and ruler entities. It is set through MyContainer so that
        /// IsSheetView follows it.
        /// </summary>
        IMemberManagement ms;
        /// <summary>
        /// Read once from the world view at construction. Used only to shrink hatch sizes on sheet
        /// views.
        /// </summary>
        double plotScale;
        #endregion

        #region CONSTRUCTORS
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="p"></param>
        /// <param name="qtm"></param>
		internal SurfaceCrossSectionFigureBuilder(Project p, IQueryTextMetrics qtm)
        {
            // Both corners start Undefined, so CreateRulers has no figure extents until a figure
            // has been drawn.
            msFigureSize = msFigureInitPosition = Point3D.Undefined;
            // The world view container is expected to exist and to be a WorldView, because the
            // cast is unchecked.
            WorldView wv = (WorldView)p.GetMemberContainer(MandatoryContainers.WorldViewContainer);
            plotScale = wv.PlotScale;
            m_qtm = qtm;
            m_Project = p;
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="other"></param>
        internal SurfaceCrossSectionFigureBuilder(SurfaceCrossSectionFigureBuilder other)
        {
            // Copies the whole configuration and the view-derived state. figMx, ruler_x and
            // ruler_y are not copied, so a clone recomputes figMx in CreateFigure and uses the
            // drawn extents for its rulers.
            m_Project = other.m_Project;
            m_qtm = other.m_qtm;
            // Goes through the validating setters. The source values are already positive, so they
            // are always accepted.
            this.Scale = other.Scale;
            this.VerticalExaggeration = other.VerticalExaggeration;
            this.ViewWorldNormal = other.ViewWorldNormal;
            Origin = other.Origin;
            CrossSectionTitleLayer = other.CrossSectionTitleLayer;
            CrossSectionTitleTextStyle = other.CrossSectionTitleTextStyle;
            RulerLayer = other.RulerLayer;
            RulerTextStyle = other.RulerTextStyle;
            CrossSectionFigureLayer = other.CrossSectionFigureLayer;
            CrossSectionFigureTextStyle = other.CrossSectionFigureTextStyle;
            HatchBoundaryLayer = other.HatchBoundaryLayer;
            CreateOnPlanView = other.CreateOnPlanView;
            ShortenNoTextRuler = other.ShortenNoTextRuler;
            VerticalRulerPitch = other.VerticalRulerPitch;
            VerticalRulerInterval = other.VerticalRulerInterval;
            HorizontalRulerPitch = other.HorizontalRulerPitch;
            HorizontalRulerInterval = other.HorizontalRulerInterval;
            UseExistingName = other.UseExistingName;
            NeedTraverse = other.NeedTraverse;
            Need3DArrow = other.Need3DArrow;
            NameText = other.NameText;
            CreateNameBoth = other.CreateNameBoth;
            BaseLine = other.BaseLine;
            // Only the list reference is copied, so every clone sees the same figure list object.
            CrossSectionFigures = other.CrossSectionFigures;
            GetColorsFromPointsTrueColor = other.GetColorsFromPointsTrueColor;
            CreateHatchObject = other.CreateHatchObject;
            HatchSize = other.HatchSize;
            // Copied explicitly because ms is assigned directly below, which bypasses the
            // MyContainer setter that would otherwise derive IsSheetView.
            IsSheetView = other.IsSheetView;
            // Assigned directly rather than through MyContainer, so the copied IsSheetView is kept
            // as it is.
            ms = other.ms;
            originalViewMx = other.originalViewMx;
            originalFigMx = other.originalFigMx;
            matZcorrection = other.matZcorrection;
            msFigureSize = other.msFigureSize;
            msFigureInitPosition = other.msFigureInitPosition;
            plotScale = other.plotScale;
        }
        #endregion

        #region PROPERTIES
        /// <summary>
        /// Selects sheet or world text heights in CalculatePitch, and turns on the plot-scale
        /// conversion of hatch sizes.
        /// </summary>
        public bool IsSheetView { get; set; }

        /// <summary>
        /// VerticalRulerPitch
        /// </summary>
        public double VerticalRulerPitch { get; set; }

        /// <summary>
        /// Every Nth vertical tick, counted by i in CreateRulers, gets a label. The value is used
        /// as an integer modulus, so it must be non-zero or the ruler loop throws
        /// DivideByZeroException.
        /// </summary>
        public int VerticalRulerInterval { get; set; }
        /// <summary>
        /// HorizontalRulerPitch
        /// </summary>
        public double HorizontalRulerPitch { get; set; }

        /// <summary>
        /// Every Nth horizontal tick gets a label. Like the vertical interval, it must be non-zero
        /// because it is used with %.
        /// </summary>
        public int HorizontalRulerInterval { get; set; }
        /// <summary>
        /// Baseline
        /// </summary>
        public PolySeg BaseLine { get; set; }
		/// <summary>
		/// Each figure supplies either Line, which is drawn as polyline runs, or Points, which are
		/// drawn as individual hatches or points. The vertical mode needs Line on every figure.
		/// </summary>
		public List<SurfaceCrossSectionFigureHelper.CrossSectionFigure> CrossSectionFigures { get; set; }

        /// <summary>
        /// Origin
        /// </summary>
        public Point3D Origin { get; set; }

        /// <summary>
        /// CrossSectionTitleLayer
        /// </summary>
        public uint CrossSectionTitleLayer { get; set; }

        /// <summary>
        /// CrossSectionTitleTextStyle
        /// </summary>
		public TextStyle CrossSectionTitleTextStyle { get; set; }

        /// <summary>
        /// Layer for ruler lines, tick marks and tick labels.
        /// </summary>
        public uint RulerLayer { get; set; }
		public TextStyle RulerTextStyle { get; set; }

        /// <summary>
        /// Layer for the traverse, the direction arrows and the name texts drawn in the world view.
        /// </summary>
        public uint CrossSectionFigureLayer { get; set; }
		public TextStyle CrossSectionFigureTextStyle { get; set; }

        /// <summary>
        /// Labels both baseline ends, with a prime added on the right-hand name, and switches the
        /// title to RulerFormat_LongSuffix.
        /// </summary>
        public bool CreateNameBoth { get; set; }

        /// <summary>
        /// When CreateNameBoth is off, places one rotated name before the left end along the
        /// baseline direction, instead of an unrotated one at the left end.
        /// </summary>
        public bool UseExistingName { get; set; }

        /// <summary>
        /// Draws the baseline, flattened to Z = 0 and not fitted to the view, into the world view.
        /// </summary>
        public bool NeedTraverse { get; set; }

        /// <summary>
        /// When false, both baseline end points are flattened to Z = 0 before the arrows and names
        /// are placed.
        /// </summary>
        public bool Need3DArrow { get; set; }

        /// <summary>
        /// Must be non-null for Ready. An empty string is allowed and suppresses the name texts and
        /// the axis title.
        /// </summary>
        public string NameText { get; set; }

        /// <summary>
        /// Names and arrows are drawn only when this is set and BaseLine is not null.
        /// </summary>
        public bool CreateOnPlanView { get; set; }

        /// <summary>
        /// Unlabeled ticks are drawn half a text pitch shorter. The last tick of a short ruler is
        /// the exception, because it receives a label afterwards.
        /// </summary>
        public bool ShortenNoTextRuler { get; set; }

        /// <summary>
        /// Chooses each point's own color for hatches, boundaries and points, instead of ByLayer.
        /// </summary>
        public bool GetColorsFromPointsTrueColor { get; set; } = true;

        /// <summary>
        /// Chooses a hatch per point when true, or a plain point entity when false, in
        /// CreateHatchedPolys.
        /// </summary>
        public bool CreateHatchObject { get; set; } = true;

        /// <summary>
        /// Hatch boundary vertices lie HatchSize × 1.05 from the point. On sheet views the value is
        /// divided by the plot scale first.
        /// </summary>
        public double HatchSize { get; set; } = 1.05;

        /// <summary>
        /// Zero means the boundary polyline goes on the figure's own layer.
        /// </summary>
        public uint HatchBoundaryLayer { get; set; }

        /// <summary>
        /// Entities are added here. When it is null at CreateFigure time, the active view's
        /// container is used instead.
        /// </summary>
        public IMemberManagement MyContainer
        {
            get
            {
                return ms;
            }
            set
            {
                // Sheet containers are recognised by ISheetSortOrder. The flag is updated before
                // the container changes, so later pitch calculations match the new container.
                IsSheetView = value is ISheetSortOrder;
                ms = value;
            }
        }

        /// <summary>
        /// Write-only. A null value resets the builder to the XY plane, and a non-null matrix
        /// derives the normal, the elevation correction and the plane transform used for fitting.
        /// </summary>
        public Matrix4D ViewUCS
        {
            set
            {
                // Clearing originalFigMx makes CreateMText skip fitting, and the null stored below
                // makes CreateFigure skip composing figMx.
                if (value == null)
                {
                    ViewWorldNormal = new Vector3D(0, 0, 1);
                    matZcorrection = 0;
                    this.originalFigMx = null;
                }
                else if (!value.Equals(originalViewMx))
                {
                    // The third row of the UCS matrix is taken as the view plane normal.
                    ViewWorldNormal = value.Row(2);
                    matZcorrection = -Matrix4D.Inverse(value).TranslateZ;
                    this.originalFigMx = Plane3D.GetTransformMatrix(ViewWorldNormal);
                }
                // Recorded in every branch, so a later identical matrix is recognised by the
                // comparison above.
                originalViewMx = value;
            }
        }

        /// <summary>
        /// CreateFigure refuses to draw unless there is at least one figure, a defined Origin, all
        /// three text styles and a non-null NameText.
        /// </summary>
        public bool Ready
        {
            get
            {
                if (CrossSectionFigures == null || CrossSectionFigures.Count == 0)
                    return false;
                if (Origin.IsUndefined)
                    return false;
                if (CrossSectionFigureTextStyle == null)
                    return false;
                if (CrossSectionTitleTextStyle == null)
                    return false;
                if (RulerTextStyle == null)
                    return false;
                if (NameText == null)
                    return false;
                return true;
            }
        }

		/// <summary>
		/// Figure units per drawing unit horizontally: a station of 250 with Scale 100 is drawn 2.5
		/// units from the figure's left edge.
		/// </summary>
		public double Scale
		{
			get { return this.scale; }
			set
			{
				// NaN, zero and negative values are silently ignored, so the previous value
				// (initially 1) remains.
				if (!double.IsNaN(value) && value > 0)
				{
					this.scale = value;
				}
			}
		}

		/// <summary>
		/// Elevations are stretched by this factor relative to stations. Invalid values are ignored
		/// in the same way as for Scale.
		/// </summary>
		public double VerticalExaggeration
		{
			get { return this.vert_exag; }
			set
			{
				if (!double.IsNaN(value) && value > 0)
				{
					this.vert_exag = value;
				}
			}
		}

        /// <summary>
        /// Estimated drawing width from ComputeSize, including the ruler margin. It is NaN when
        /// ComputeSize fails.
        /// </summary>
        public double SizeX { get; set; }

        /// <summary>
        /// Estimated drawing height from ComputeSize, including the ruler margin. It is NaN when
        /// ComputeSize fails.
        /// </summary>
        public double SizeY { get; set; }

        /// <summary>
        /// Left margin from ComputeSize: one ruler text pitch plus the horizontal ruler label
        /// width.
        /// </summary>
        public double OffsetX { get; set; }

        /// <summary>
        /// Bottom margin from ComputeSize: two text pitches plus the vertical ruler margin.
        /// </summary>
        public double OffsetY { get; set; }

        /// <summary>
        /// When set, figure lines are taken as already being profiles, with X as station and Y as
        /// elevation, rather than being unrolled along BaseLine.
        /// </summary>
        public bool IsVerticalPolySeg { get; set; }

        /// <summary>
        /// Elevation units per drawing unit. For example, Scale 100 with VerticalExaggeration 10
        /// gives 10, so a 5-unit rise is drawn 0.5 high while 5 units of station are drawn only
        /// 0.05 wide.
        /// </summary>
        private double VertScale
        {
            get { return this.Scale / this.VerticalExaggeration; }
        }
        #endregion

        #region METHODS
        /// <summary>
        /// creates a 'shadow copy' of this object,
        /// used for multi threading
        /// </summary>
        /// <param name="length"></param>
        /// <returns></returns>
        public SurfaceCrossSectionFigureBuilder[] ShadowClone(int length)
        {
            // Each element is a separate builder made by the copy constructor. A length of zero
            // returns an empty array.
            SurfaceCrossSectionFigureBuilder[] idle = new SurfaceCrossSectionFigureBuilder[length];
            for (int i = 0; i < length; ++i)
            {
                idle[i] = new SurfaceCrossSectionFigureBuilder(this);
            }
            return idle;
        }

        /// <summary>
        /// Values are in drawing units. When both are set, CreateCrossSectionFigure derives the
        /// figure corners from Origin plus these sizes instead of from the drawn points.
        /// </summary>
        public void SetRulerSize(double rulerX, double rulerY)
        {
            this.ruler_x = rulerX;
            this.ruler_y = rulerY;
        }

        public bool ComputeSize()
        {
            // Both sizes are NaN on every early return, so callers can detect failure from them as
            // well as from the result.
            this.SizeX = this.SizeY = double.NaN;
            if (CrossSectionFigures == null || CrossSectionFigures.Count == 0 || RulerTextStyle == null)
                return false;
            // ±1e10 sentinels, which the first real coordinate replaces. In the baseline branch
            // only the Y pair is used, and it holds elevations.
            double maxXrange = 0.0, maxX = -10e+9, minX = 10e+9, maxY = -10e+9, minY = 10e+9;
            // Profile mode takes the bounding box of every line point and uses its X span as the
            // station range.
            if (IsVerticalPolySeg)
            {
                foreach (var x in CrossSectionFigures.Select(x => x.Line))
                {
                    Point3D[] pts = x.ToPoint3DArray();
                    for (int i = 0; i < pts.Length; ++i)
                    {
                        Point3D pt = pts[i];
                        if (pt.X < minX)
                            minX= pt.X;
                        if (pt.X > maxX)
                            maxX = pt.X;
                        if (pt.Y < minY)
                            minY = pt.Y;
                        if (pt.Y > maxY)
                            maxY = pt.Y;
                    }
                }
                maxXrange = maxX - minX;
            }
            else
            {
                Func<Point3D, Point3D, double> length2d = delegate(Point3D p1, Point3D p2) { return Point3D.Distance2D(ref p1, ref p2); };
                // Stations are measured from the same start point that CreateCrossSectionFigure
                // uses, so the estimate matches the drawing. No start point means no size.
                Point3D zero = GetStartPoint(CrossSectionFigures, BaseLine);
                if (zero.IsUndefined)
                    return false;
                foreach (SurfaceCrossSectionFigureHelper.CrossSectionFigure @fig in CrossSectionFigures)
                {
                    // Starting from zero makes the 2D gap between the start point and the figure's
                    // first node part of its length.
                    Point3D lastPoint = zero;
                    double length = 0;
                    if (@fig.Line != null)
                    {
                        foreach (Point3D p in @fig.Line.Point3Ds())
                        {
                            length += length2d(p, lastPoint);
                            if (p.Z > maxY)
                                maxY = p.Z;
                            if (p.Z < minY)
                                minY = p.Z;
                            lastPoint = p;
                        }
                    }
                    else
                    {
                        // For point figures, the length is the largest station offset from the
                        // baseline's BeginStation among the points that project onto it. Points
                        // that do not project are skipped for both length and elevation.
                        foreach (SurfaceCrossSectionFigureHelper.CoordinatesWithColor p in @fig.Points)
                        {
                            Point3D l;
                            double l1;
                            if (BaseLine.FindPointFromPoint(p.Coordinates, out l, out l1))
                            {
                                double length_ = l1 - BaseLine.BeginStation;
                                if (length_ > length)
                                {
                                    length = length_;
                                }
                                if (p.Coordinates.Z > maxY)
                                {
                                    maxY = p.Coordinates.Z;
                                }
                                if (p.Coordinates.Z < minY)
                                {
                                    minY = p.Coordinates.Z;
                                }
                            }
                        }
                    }

                    // The widest figure determines the horizontal extent.
                    if (length > maxXrange)
                        maxXrange = length;
                }
            }
            double pitch = CalculatePitch(RulerTextStyle);

            double mout, nout;
            // mout is the horizontal ruler label margin, and nout is the vertical ruler margin.
            CalculateDoubleRulerTextWidth(maxY, minY, out mout, out nout);
            // offset is size of ruler + size of text
            OffsetX = pitch + mout;
            // For example, a 500-unit range at Scale 100 with OffsetX 3 gives SizeX 8.
            SizeX = maxXrange / Scale + OffsetX;
            OffsetY = pitch * 2 + nout;
            // For example, elevations from 10 to 30 with VertScale 10 give 2 plus OffsetY.
            SizeY = (maxY - minY) / this.VertScale + OffsetY;

            // NaN can arrive from the text widths or from an undefined scale computation.
            if (double.IsNaN(SizeX))
                return false;
            return !double.IsNaN(SizeY);
        }

        /// <summary>
        /// Picks the station origin. For line figures, the candidate is the first node closest in
        /// 2D to the baseline's first node. For point figures, it is the baseline projection with
        /// the smallest station offset. All candidates compete on one minDist, and the result is
        /// Undefined when no figure yields a candidate.
        /// </summary>
        Point3D GetStartPoint(IEnumerable<SurfaceCrossSectionFigureHelper.CrossSectionFigure> figures, PolySeg line)
        {
            Func<Point3D, Point3D, double> length2d = delegate(Point3D p1, Point3D p2) { return Point3D.Distance2D(ref p1, ref p2); };
            Point3D result = Point3D.Undefined;
            double minDist = double.NaN;
            foreach (SurfaceCrossSectionFigureHelper.CrossSectionFigure fig in figures)
            {
                if (@fig.Line != null)
                {
                    double dist = length2d(@fig.Line.FirstNode.Point, line.FirstNode.Point);
                    // NaN marks "no candidate yet", so the first candidate is always accepted.
                    if (double.IsNaN(minDist) || dist < minDist)
                    {
                        result = @fig.Line.FirstNode.Point;
                        minDist = dist;
                    }
                }
                else if(@fig.Points != null)
                {
                    foreach (SurfaceCrossSectionFigureHelper.CoordinatesWithColor p in @fig.Points)
                    {
                        Point3D l;
                        double l1;
                        if (line.FindPointFromPoint(p.Coordinates, out l, out l1))
                        {
                            double dist = l1 - line.BeginStation;
                            if (double.IsNaN(minDist) || dist < minDist)
                            {
                                // The projected point on the baseline is returned, not the surface
                                // point itself.
                                result = l;
                                minDist = dist;
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// width1 is the horizontal margin: 1.2 pitches plus 1.1 × the wider of the top and bottom
        /// label widths. width2 is the vertical margin, always 1.5 pitches. For example, pitch 2
        /// and labels of 6 and 8 give width1 = 2.4 + 8.8 = 11.2 and width2 = 3.
        /// </summary>
        void CalculateDoubleRulerTextWidth(double maxY, double minY, out double width1, out double width2)
        {
            string s1;
            string s2;

            // Both widths are NaN without a ruler style, and that NaN spreads into the sizes that
            // use them.
            width1 = width2 = double.NaN;
            if (RulerTextStyle == null)
                return;
            ILinear u = m_Project.Units.Linear;
            // The project's format properties are copied, so turning off trailing zeros and
            // suffixes affects only the ruler labels.
            LinearFormatProperties prop = ((LinearFormatProperties)u.Properties).Copy();
            prop.ShowTrailingZeros = false;
            prop.NumberOfDecimals = u.Properties.NumberOfDecimals;
            prop.AddSuffix = false;

            double pitch = CalculatePitch(RulerTextStyle);
            // The label estimate uses elevations truncated to a multiple of VertScale. For
            // example, 123.4 with VertScale 10 becomes 120. C# % keeps the sign of the dividend,
            // so -123.4 becomes -120.
            s1 = u.Format(maxY - maxY % VertScale, prop);
            s2 = u.Format(minY - minY % VertScale, prop);
			double num1, num2;
            num1 = m_qtm.StringLength(pitch,
				RulerTextStyle.WidthFactor,
				RulerTextStyle.Bold,
				RulerTextStyle.Italic,
				RulerTextStyle.Underline,
				RulerTextStyle.Typeface,
				s1,
				false);

			num2 = m_qtm.StringLength(pitch,
				RulerTextStyle.WidthFactor,
				RulerTextStyle.Bold,
				RulerTextStyle.Italic,
				RulerTextStyle.Underline,
				RulerTextStyle.Typeface,
				s2, false);

            width1 = pitch * offsetFactorHori + Math.Max(num1, num2) * titleOffsetFactorHori;
            width2 = pitch * offsetFactorVert + pitch * offsetFactorHori;
        }

        /// <summary>
        /// CreateFigure - draws the cross section figure
        /// </summary>
        /// <returns></returns>
        public bool CreateFigure()
        {
            // Nothing is drawn and false is returned when any required input is missing.
            if (!Ready)
                return false;

            // compute conversion matrix, using origin and ruler ucs
            if (originalViewMx != null)
            {
                Point3D xPoint = this.Origin;
                var originalFigMxInverse = Matrix4D.Inverse(this.originalFigMx);
                var figOriginMx = new Matrix4D(new Vector3D(-xPoint.X, -xPoint.Y, -xPoint.Z));
                var originOriginMx = new Matrix4D(new Vector3D(Origin));
                this.figMx = Matrix4D.Multiply(Matrix4D.Multiply(Matrix4D.Multiply(figOriginMx, this.originalFigMx), originOriginMx), originalFigMxInverse);
            }

            // Must happen before drawing, because assigning the container also sets IsSheetView,
            // which decides the text pitches.
            if (MyContainer == null)
                MyContainer = ViewHelper.GetContainerForActiveView(true);
            double max; // lowest elevation of the figures
            // max receives the lowest elevation found. CreateRulers uses it as the value of the
            // bottom of the vertical ruler.
            CreateCrossSectionFigure(out max);

            // Names and arrows go to the world view and need the baseline's end segments.
            if (CreateOnPlanView)
                if(BaseLine != null)
                    CreateNames();
            // draw the rulers
            CreateRulers(max);
            return true;
        }

        /// <summary>
        /// CreateCrossSectionFigure - create all figures.
        /// It returns the lowest elevation in max.
        /// </summary>
        /// <returns></returns>
        private bool CreateCrossSectionFigure(out double max)
        {
            // Works in two passes. The first converts every figure into runs of (station,
            // elevation) points, and the second scales and offsets those runs into drawing
            // coordinates and adds the entities. max tracks the lowest elevation, which becomes
            // the bottom of the drawing.
            List<PolyLineHelper> lines = new List<PolyLineHelper>();
            // compute the lowest elevation, so that next we can compute correct points
            max = 10e+9;

            Func<Point3D, Point3D, double> length2d = delegate(Point3D p1, Point3D p2) { return Point3D.Distance2D(ref p1, ref p2); };
            // Without a start point no stations can be measured, so nothing is drawn.
            Point3D zero = GetStartPoint(CrossSectionFigures, BaseLine);
            if (zero.IsUndefined)
                return false;
            // Profile mode shifts X by each line's BeginStation so that stations start at zero. Y
            // is kept as the elevation, and the start point's Y also counts toward the lowest
            // elevation.
            if (IsVerticalPolySeg)
            {
                foreach (var fig in CrossSectionFigures)
                {
                    var ln = fig.Line;
                    Point3D zeroPoint = zero;
                    if (max > zeroPoint.Y)
                        max = zeroPoint.Y;
                    double beginStation = ln.BeginStation;
                    List<SurfaceCrossSectionFigureHelper.CoordinatesWithColor> points = new List<SurfaceCrossSectionFigureHelper.CoordinatesWithColor>();

                    foreach (Point3D node in ln.Point3Ds())
                    {
                        if (max > node.Y)
                            max = node.Y;
                        points.Add(new SurfaceCrossSectionFigureHelper.CoordinatesWithColor(new Point3D(node.X - beginStation, node.Y, node.Z)));
                    }
                    lines.Add(new PolyLineHelper(true, points, fig.Layer, fig.LineName));
                }
            }
            else
            {
                // Baseline station of the start point. It is computed once, on the first point
                // figure, and reused for all later point figures.
                double length = double.NaN;
                foreach (var fig in CrossSectionFigures)
                {
                    Point3D lastPoint;
                    double beginStation;
                    List<SurfaceCrossSectionFigureHelper.CoordinatesWithColor> points;
                    if (fig.Line != null)
                    {
						PolySeg pl = fig.Line;
                        points = new List<SurfaceCrossSectionFigureHelper.CoordinatesWithColor>() { };

                        lastPoint = pl.FirstNode.Point;
                        // The first station is the 2D distance from the start point to the
                        // figure's first node, and Z becomes the profile's Y.
                        points.Add(new SurfaceCrossSectionFigureHelper.CoordinatesWithColor(new Point3D(Line2D.Length(ref zero, ref lastPoint), lastPoint.Z, 0)));
                        beginStation = points.First().Coordinates.X;

                        if (max > lastPoint.Z)
                            max = lastPoint.Z;
                        // Each node adds the 2D chord from the previous end point to its own end
                        // point to the running station in beginStation.
                        foreach (var node in pl.Nodes())
                        {
                            Point3D endPoint = new Point3D(node.EndPoint);
                            Point3D point = new Point3D(Line2D.Length(ref endPoint, ref lastPoint) + beginStation, endPoint.Z, 0);
                            if (max > endPoint.Z)
                                max = endPoint.Z;
                            // A hidden node ends the current run. The run is kept only if it has
                            // at least two points, and nothing is drawn from the last point before
                            // the hidden node to the first visible point after it.
                            if (node.Visible)
                            {
                                points.Add(new SurfaceCrossSectionFigureHelper.CoordinatesWithColor(point));
                            }
                            else
                            {
                                if (points.Count > 1)
                                {
                                    lines.Add(new PolyLineHelper(true, points, fig.Layer, fig.LineName));
                                }
                                points = new List<SurfaceCrossSectionFigureHelper.CoordinatesWithColor>() { };
                            }
                            lastPoint = endPoint;
                            beginStation = point.X;
                        }
                        // Flushes the final run. A run of a single point is dropped.
                        if (points.Count > 1)
                        {
                            lines.Add(new PolyLineHelper(true, points, fig.Layer, fig.LineName));
                        }
                    }
                    else
                    {
                        if (fig.Points != null)
                        {
                            Point3D l;
                            double l1;
                            points = new List<SurfaceCrossSectionFigureHelper.CoordinatesWithColor>();

                            // A start point that cannot be projected onto the baseline aborts the
                            // whole figure creation, including runs already collected.
                            if (double.IsNaN(length))
                            {
                                if (!BaseLine.FindPointFromPoint(zero, out l, out length))
                                {
                                    return false;
                                }
                            }
                            foreach (SurfaceCrossSectionFigureHelper.CoordinatesWithColor p in fig.Points)
                            {
                                if (BaseLine.FindPointFromPoint(p.Coordinates, out l, out l1))
                                {
                                    // Station relative to the start point's station, and each
                                    // point keeps its own color for the hatch or point entity.
                                    Point3D point = new Point3D(l1 - length, p.Coordinates.Z, 0);
                                    points.Add(new SurfaceCrossSectionFigureHelper.CoordinatesWithColor(point, p.Color));
                                    if (max > p.Coordinates.Z)
                                    {
                                        max = p.Coordinates.Z;
                                    }
                                }
                            }
                            if (points.Count > 1)
                            {
                                // false marks the run to be drawn as separate hatches or points
                                // instead of a polyline.
                                lines.Add(new PolyLineHelper(false, points, fig.Layer, fig.LineName));
                            }
                        }
                    }
                }
            }
            // Nothing was collected, so no entities are added and the corners stay as they were.
            if (lines.Count == 0)
                return false;

            List<PolyLineHelper> transformedLines = new List<PolyLineHelper>();
            double rulerWidth, rulerHeight;

            // Margins are sized from the highest and lowest elevations across all runs, so the
            // drawing starts to the right of and above the ruler labels.
            CalculateDoubleRulerTextWidth(lines.Max(x => x.Points.Max(y => y.Coordinates.Y)), max, out rulerWidth, out rulerHeight);
            foreach (PolyLineHelper l in lines)
            {
                List<SurfaceCrossSectionFigureHelper.CoordinatesWithColor> points = new List<SurfaceCrossSectionFigureHelper.CoordinatesWithColor>();
                foreach (SurfaceCrossSectionFigureHelper.CoordinatesWithColor p in l.Points)
                {
                    // For example, station 250 at Scale 100 with rulerWidth 11.2 and Origin.X 0
                    // gives X 13.7, and elevation 35 with max 20 at VertScale 10 gives 1.5 above
                    // Origin.Y plus rulerHeight.
                    Point3D t = new Point3D(
                        p.Coordinates.X / Scale + Origin.X + rulerWidth,
                        (p.Coordinates.Y - max) / VertScale + Origin.Y + rulerHeight,
                        0);
                    points.Add(new SurfaceCrossSectionFigureHelper.CoordinatesWithColor(t, p.Color));
                }
                transformedLines.Add(new PolyLineHelper(l.DrawPoly, points, l.Layer, l.LineName));
            }
            // create the polylines
            foreach (var pl in transformedLines)
            {
                if (pl.DrawPoly)
                {
                    CreatePoly(MyContainer, pl.Points.Select(x => x.Coordinates), pl.Layer, pl.LineName);
                }
                else
                {
                    CreateHatchedPolys(MyContainer, pl.Points, pl.Layer);
                }
            }
            // Without a ruler size, the corners are the bounding box of the drawn points. With
            // one, they are Origin plus the margins (bottom-left) and Origin plus the ruler size
            // minus the margins (top-right). For example, ruler_x 50 and rulerWidth 11.2 give X
            // values of 11.2 and 38.8.
            if (double.IsNaN(ruler_x) || double.IsNaN(ruler_y))
            {
                msFigureSize = new Point3D(
                        transformedLines.Max(x => x.Points.Max(y => y.Coordinates.X)),
                        transformedLines.Max(x => x.Points.Max(y => y.Coordinates.Y)));
                msFigureInitPosition = new Point3D(
                        transformedLines.Min(x => x.Points.Min(y => y.Coordinates.X)),
                        transformedLines.Min(x => x.Points.Min(y => y.Coordinates.Y)));
            }
            else
            {
                msFigureSize = new Point3D(Origin.X + ruler_x - rulerWidth, Origin.Y + ruler_y - rulerHeight);
                msFigureInitPosition = new Point3D(Origin.X + rulerWidth, Origin.Y + rulerHeight);
            }
            return true;
        }

        /// <summary>
        /// CreateNames
        /// </summary>
        private void CreateNames()
        {
            // Names, arrows and the traverse always go to the world view, whatever MyContainer is.
            WorldView wv = (WorldView)m_Project.GetMemberContainer(MandatoryContainers.WorldViewContainer);
            Point3D left, right;
            // this code is only executed if baseline is defined
            left = BaseLine.FirstSegment.BeginPoint;
            right = BaseLine.LastSegment.EndPoint;
            // Flattening both ends puts the arrows and names at Z = 0.
            if (!Need3DArrow)
            {
                left.Z = 0;
                right.Z = 0;
            }

            // title1 is the far end of the first segment and title2 is the near end of the last
            // segment. They give the outward directions at each baseline end. With a one-segment
            // baseline they are simply the opposite ends.
            Point3D first = BaseLine.FirstSegment.EndPoint;
            Point3D title1 = new Point3D(first.X, first.Y, left.Z);
            first = BaseLine.LastSegment.BeginPoint;
            Point3D title2 = new Point3D(first.X, first.Y, right.Z);

            if (NeedTraverse)
            {
                List<Point3D> points = new List<Point3D>();
                foreach (Point3D p in BaseLine.Point3Ds())
                {
                    points.Add(new Point3D(p.X, p.Y, 0));
                }
                // fit is false, so the view transform does not apply to the traverse.
                CreatePoly(wv, points, CrossSectionFigureLayer, null, false);
            }

            // The world text height, which sets the text offsets and, doubled, the arrow width.
            double width = CrossSectionFigureTextStyle.GetWorldHeight(m_Project);
            if (CreateNameBoth)
            {
                string name = NameText;
                bool create = !String.IsNullOrEmpty(name);
                // The right-hand name gets a prime. With an empty NameText, the lone prime is
                // still measured to size the arrows, but no text is drawn.
                name = (create) ? NameText + "'" : "'";
                // The label length sets the arrow length in ComputeTraverseText and the text
                // offset along the baseline.
                double size = m_qtm.StringLength(width,
                                CrossSectionFigureTextStyle.WidthFactor,
                                CrossSectionFigureTextStyle.Bold,
                                CrossSectionFigureTextStyle.Italic,
                                CrossSectionFigureTextStyle.Underline,
                                CrossSectionFigureTextStyle.Typeface,
                                name,
                                false);
                double rotat;
                // Draws the left arrow and returns the rotation for the left name.
                ComputeTraverseText(wv, left, title1, size, width * 2, Side.LEFT, out rotat);

                if (create)
                {
                    // The text anchor is half a label length beyond the left end, one text height
                    // to the side, then raised by 1.2 heights. That lift cancels the 1.2-height
                    // downward shift CreateMText applies to bottom-left text.
                    Vector3D tempVec = left - title1;
                    tempVec.Length = size / 2;
                    Vector3D addVec = new Vector3D(tempVec);
                    addVec.Rotate90(Side.LEFT);
                    addVec.Length = width;
                    Point3D tempPos = left + tempVec + addVec;
                    tempPos.Y += width * 1.2;
                    // The left end gets the unprimed name at the left end's elevation, and is not
                    // fitted to the view.
                    CreateMText(wv, NameText, tempPos, CrossSectionFigureLayer, CrossSectionFigureTextStyle, true, false, left.Z).Rotation = rotat;
                }
                // Same construction as on the left, mirrored with Side.RIGHT.
                ComputeTraverseText(wv, right, title2, size, width * 2, Side.RIGHT, out rotat);
                if (create)
                {
                    Vector3D tempVec1;
                    tempVec1 = right - title2;
                    tempVec1.Length = size / 2;
                    Vector3D addVec1 = new Vector3D(tempVec1);
                    addVec1.Rotate90(Side.RIGHT);
                    addVec1.Length = width;
                    Point3D tempPos = right + tempVec1 + addVec1;
                    tempPos.Y += width * 1.2;
                    CreateMText(wv, name, tempPos, CrossSectionFigureLayer, CrossSectionFigureTextStyle, true, false, right.Z).Rotation = rotat;
                }
            }
            else
            {
                // One text placed one text height before the left end, opposite the baseline
                // direction, rotated to the baseline's angle and attached at its bottom centre.
                if (!String.IsNullOrEmpty(NameText) && UseExistingName)
                {
                    // single name mode
                    Vector3D vector = (right - left);
                    vector.Length = width;
                    Point3D tempPoint1 = left - vector;
                    CreateMText(wv, NameText, tempPoint1, vector.Angle, AttachmentPoint.AttachmentPoint_BottomCenter, CrossSectionFigureLayer, CrossSectionFigureTextStyle);
                }
                else if(!string.IsNullOrEmpty(NameText))
                {
                    Point3D tempPoint;
                    tempPoint = Point3D.Undefined;
                    // When the first segment runs down in Y, the anchor is raised 2 heights. After
                    // CreateMText's 1.2-height drop, the text sits 0.8 heights above the left end.
                    if (left.Y > title1.Y)
                    {
                        tempPoint = new Point3D(left.X, left.Y + width * 2, 0);
                    }
                    else
                    {
                        tempPoint = left;
                    }
                    CreateMText(wv, NameText, tempPoint, CrossSectionFigureLayer, CrossSectionFigureTextStyle, true, false, 0);
                }
            }
        }

        /// <summary>
        /// normal places bottom-left text 1.2 heights below point. Otherwise the label width is
        /// measured and the text is set middle-left, 1.1 widths to the left of point, so it ends
        /// just left of a vertical ruler tick. fit maps the position into the view plane when a
        /// view transform exists.
        /// </summary>
        private MText CreateMText(IMemberManagement ms, string text, Point3D point, uint layer, TextStyle style, bool normal, bool fit = true, double elevation = 0)
        {
            MText mt;
            // The text height follows the target container: sheet height for sheet containers,
            // world height otherwise.
            double height = (ms is ISheetSortOrder) ? style.GetSheetHeight(m_Project) : style.GetWorldHeight(m_Project);
            {
                Point3D position;
                double width;
                mt = (MText)ms.Add(typeof(MText));
                mt.TextString = text;
                mt.Layer = layer;
                mt.TextStyleSerial = style.SerialNumber;
                mt.Height = height;

                if (normal)
                {
                    position = new Point3D(point.X, point.Y - height * offsetFactorHori, elevation);
                    mt.AttachPoint = AttachmentPoint.AttachmentPoint_BottomLeft;
                }
                else
                {
                    width = m_qtm.StringLength(height, mt.WidthFactor, style.Bold, style.Italic, style.Underline, mt.MyTypeFaceName(), text, false);
                    position = new Point3D(point.X - width * titleOffsetFactorHori, point.Y, elevation);
                    mt.AttachPoint = AttachmentPoint.AttachmentPoint_MiddleLeft;
                }
                if (fit && figMx != null && originalFigMx != null)
                {
                    mt.Normal = ViewWorldNormal;
                    // The point is mapped about Origin by figMx, moved onto the view's elevation,
                    // then carried into the view plane by originalFigMx. The order matters because
                    // the Z correction applies between the two transforms.
                    Matrix4D.TransformPoint(figMx, ref position);
                    position.Z = matZcorrection;
                    Matrix4D.TransformPoint(originalFigMx, ref position);
                }
                else
                    mt.Normal = new Vector3D(0, 0, 1);
                mt.Point0 = position;
            }
            return mt;
        }

        /// <summary>
        /// Places text exactly at point with the given rotation and attachment, always in the XY
        /// plane and never fitted to the view, with AutoFlip taken from the style.
        /// </summary>
        private MText CreateMText(IMemberManagement ms, string text, Point3D point, double angle, AttachmentPoint att, uint layer, TextStyle style)
        {
            MText mt;
            double height = (ms is ISheetSortOrder) ? style.GetSheetHeight(m_Project) : style.GetWorldHeight(m_Project);
            {
                mt = (MText)ms.Add(typeof(MText));

                mt.TextString = text;
                mt.Layer = layer;
                mt.TextStyleSerial = style.SerialNumber;
                mt.Height = height;
                mt.RotateAngle = angle;
                mt.AttachPoint = att;

                mt.Point0 = point;
                mt.AutoFlip = style.AutoFlip;
                mt.Normal = new Vector3D(0, 0, 1); // xy-plane
            }
            return mt;
        }

        /// <summary>
        /// rulers
        /// </summary>
        private void CreateRulers(double max)
        {
            // Draws a bottom ruler in stations and a left ruler in elevations around the recorded
            // figure corners, then the axis title.
            double tempDouble;
            double pitch = CalculatePitch(RulerTextStyle);
            // draw the basic rulers for the figure
            tempDouble = (msFigureSize.X - msFigureInitPosition.X) * Scale;
            double tempDouble2 = (msFigureSize.Y - msFigureInitPosition.Y) * this.VertScale;
            // texttemp1 is the ruler frame's bottom-left corner, two pitches below and left of the
            // figure. texttemp3 is the bottom-right corner and texttemp2 the top-left.
            Point3D texttemp1 = new Point3D(msFigureInitPosition.X - pitch * 2, msFigureInitPosition.Y - pitch * 2, 0);
            Point3D texttemp3 = new Point3D(msFigureSize.X + pitch * 2, texttemp1.Y, 0);
            Point3D texttemp2 = new Point3D(texttemp1.X, msFigureSize.Y + pitch * 2, 0);
            ILinear linear = m_Project.Units.Linear;
            LinearFormatProperties prop = ((LinearFormatProperties)linear.Properties).Copy();
            prop.ShowTrailingZeros = false;
            prop.NumberOfDecimals = linear.Properties.NumberOfDecimals;
            prop.AddSuffix = false;

            CreatePoly(MyContainer, new Point3D[]{ texttemp1, texttemp3 }, RulerLayer); // bottom

            // Ticks hang one pitch below the bottom ruler line.
            double tickY = texttemp1.Y - pitch;
            int i = 0;
            Point3D texttemp = Point3D.Undefined;
            // Ticks are spaced every HorizontalRulerPitch, up to the extent plus one text pitch
            // expressed in figure units. For example, width 4 at Scale 100 with pitch 2 gives an
            // upper bound of 600, which is 13 ticks at a spacing of 50.
            for (double j = 0.0; j <= tempDouble + pitch * Scale; j += HorizontalRulerPitch)
            {
                texttemp = new Point3D(msFigureInitPosition.X + j / Scale, tickY, 0);
                // Unlabeled ticks are shortened. The last tick of a ruler that has not yet reached
                // its first interval stays full length, because the block after the loop labels
                // it.
                if (ShortenNoTextRuler)
					if (i % HorizontalRulerInterval != 0)
						if (i >= HorizontalRulerInterval || j + HorizontalRulerPitch <= tempDouble + pitch * Scale)
							texttemp.Y += pitch / 2;

                CreatePoly(MyContainer, new Point3D[]{new Point3D(texttemp.X, texttemp1.Y, 0.0), texttemp}, RulerLayer);
                int temp;
                temp = i++;
                if (temp % HorizontalRulerInterval == 0)
                {
                    CreateMText(MyContainer, linear.Format(j, prop), texttemp, RulerLayer, this.RulerTextStyle, true, true);
                }
            }
            // When only 2 to N ticks were drawn, only tick 0 has a label, so the last tick is
            // labeled with its value. For example, N = 5 and 3 ticks give labels 0 and 2 × pitch.
            if (i > 1 && i <= HorizontalRulerInterval)
            {
                if (!texttemp.IsUndefined)
                    CreateMText(MyContainer, linear.Format(HorizontalRulerPitch * (i - 1), prop), texttemp, RulerLayer, this.RulerTextStyle, true, true);
            }

            CreatePoly(MyContainer, new Point3D[] { texttemp1, texttemp2 }, RulerLayer);// left
            double tickX = texttemp1.X - pitch;
            // Aligns tick values to multiples of VerticalRulerPitch. For example, max 123 and
            // pitch 10 give -3, a first tick at 120. If that tick would sit more than one text
            // pitch below the figure in drawing units, it moves up one step, to 130.
            double offset = -max % VerticalRulerPitch;
            if (offset / VertScale < -pitch)
                offset += VerticalRulerPitch;
            i = 0;
            // On rulers longer than one label interval, this searches for the first tick whose
            // value is a multiple of N pitches and presets i so that tick is labeled. For example,
            // start 130, pitch 10 and N = 5 gives k = 2 (150) and i = 3, so the label falls on
            // 150.
            if (tempDouble2 / VerticalRulerPitch > VerticalRulerInterval)
            {
                double offset2 = VerticalRulerPitch * VerticalRulerInterval;
                double end = max + tempDouble2;
                double test = max + offset;
                for (int k = 0; test + VerticalRulerPitch * (k + VerticalRulerInterval) < end; ++k)
                {
                    if ((test + VerticalRulerPitch * k) % offset2 < 0.0001 || k == VerticalRulerInterval)
                    {
                        i = VerticalRulerInterval - k;
                        break;
                    }
                }
            }
            // up and down
            Point3D tempPoint = Point3D.Undefined;
            int tempTemp;
            // Vertical ticks continue up to the extent plus one text pitch in elevation units. The
            // tick at offset sits offset / VertScale above the figure's bottom edge, which
            // corresponds to elevation max.
            for (; offset <= tempDouble2 + pitch * VertScale; offset += VerticalRulerPitch)
            {
                tempPoint = new Point3D(tickX, msFigureInitPosition.Y + offset / VertScale, 0);
                if (ShortenNoTextRuler)
                    if (i % VerticalRulerInterval != 0)
                        if (i >= VerticalRulerInterval || offset + VerticalRulerPitch <= tempDouble2 + pitch * VertScale)
                            tempPoint.X += pitch / 2;

                CreatePoly(MyContainer, new Point3D[] { new Point3D(texttemp1.X, tempPoint.Y, 0.0), tempPoint }, RulerLayer);
                tempTemp = i++;
                if (tempTemp % VerticalRulerInterval == 0)
                {
                    // The label value is the elevation (offset + max). Non-normal text
                    // right-aligns it left of the tick.
                    CreateMText(MyContainer, linear.Format(offset + max, prop), tempPoint, RulerLayer, RulerTextStyle, false, true);
                }
            }
            // offset has stepped one pitch past the last tick when the loop ends, so subtracting a
            // pitch labels the last tick drawn.
            if (i > 1 && i <= VerticalRulerInterval)
            {
                if (!tempPoint.IsUndefined)
                    CreateMText(MyContainer, linear.Format(offset + max - VerticalRulerPitch, prop), tempPoint, RulerLayer, RulerTextStyle, false, true);
            }

            // draw axis titles
            if (string.IsNullOrEmpty(NameText))
                return;
            pitch = CalculatePitch(this.CrossSectionTitleTextStyle);
            // The title is centred over the bottom ruler and sits pitch × 1.2 × 1.05 above the
            // ruler's top. With pitch 3, that is 3.78 above.
            Point3D textTemp3 = new Point3D(
                (texttemp1.X + texttemp3.X) / 2,
                texttemp2.Y + (pitch * offsetFactorHori * titleOffsetFactorVert),
                0);
            string text = (CreateNameBoth) ? String.Format(RulerFormat_LongSuffix, NameText) : NameText;
            CreateMText(MyContainer, text, textTemp3, CrossSectionTitleLayer, this.CrossSectionTitleTextStyle, true, true);
        }

        /// <summary>
        /// Points must contain at least one element, because First() is called. Only X and Y are
        /// stored, so Z is carried by the polyline's elevation. Fitted polylines are mapped by
        /// figMx onto the view normal and elevation, and unfitted ones lie flat at the given
        /// elevation.
        /// </summary>
        Brimeto.Vce.ForeignCad.PolyLine CreatePoly(IMemberManagement ms, IEnumerable<Point3D> points, uint layer, string name = null, bool fit = true, double elevation = 0)
        {
            Brimeto.Vce.ForeignCad.PolyLine entity = (Brimeto.Vce.ForeignCad.PolyLine)ms.Add(typeof(Brimeto.Vce.ForeignCad.PolyLine));
            if (fit && figMx != null)
            {
                points = Matrix4D.TransformPoints(figMx, points);
                entity.Normal = ViewWorldNormal;
                entity.Elevation = matZcorrection;
            }
            else
            {
                entity.Normal = new Vector3D(0, 0, 1);
                entity.Elevation = elevation;
            }

            if (!string.IsNullOrEmpty(name))
                entity.Name = name;

            entity.Layer = layer;

            Point3D lastPoint;
            Brimeto.Vce.ForeignCad.PolyLineBase.PolyLineNode pln;
            // The first point is added before the loop, so the loop's first pass sees it as a 2D
            // duplicate and skips it. Later consecutive duplicates are skipped the same way.
            lastPoint = points.First();
            pln = new PolyLineBase.PolyLineNode();
            pln.X = lastPoint.X;
            pln.Y = lastPoint.Y;
            entity.AddNode(pln);
            foreach (Point3D p in points)
            {
                Point3D temp = new Point3D(p);
                if (!Point3D.IsDuplicate2D(ref lastPoint, ref temp))
                {
                    pln = new PolyLineBase.PolyLineNode();
                    pln.X = p.X;
                    pln.Y = p.Y;
                    entity.AddNode(pln);
                    lastPoint = temp;
                }
            }
            return entity;

        }
        /// <summary>
        /// Returns eight vertices at 45° steps, clockwise from the top, all at distance from the
        /// centre. The diagonal offsets are distance / √2, so distance 1.05 gives about 0.742.
        /// </summary>
        private IEnumerable<Point3D> CreateDiamond(Point3D centerPoint, double distance)
        {
            double tempDouble = distance / Math.Sqrt(2);
            return new List<Point3D>(){
                new Point3D(centerPoint.X , centerPoint.Y + distance, centerPoint.Z),
                new Point3D (centerPoint.X + tempDouble, centerPoint.Y + tempDouble, centerPoint.Z), 
                new Point3D (centerPoint.X + distance, centerPoint.Y, centerPoint.Z), 
                new Point3D (centerPoint.X + tempDouble, centerPoint.Y - tempDouble, centerPoint.Z), 
                new Point3D (centerPoint.X , centerPoint.Y - distance, centerPoint.Z), 
                new Point3D (centerPoint.X - tempDouble, centerPoint.Y - tempDouble, centerPoint.Z), 
                new Point3D (centerPoint.X - distance, centerPoint.Y, centerPoint.Z), 
                new Point3D (centerPoint.X - tempDouble, centerPoint.Y + tempDouble, centerPoint.Z)};
        }


		/// <summary>
		/// Adds a closed outline around one point and a predefined-pattern hatch that references
		/// it. Neither is fitted to the view.
		/// </summary>
		private ISnapIn CreateHatch(IMemberManagement ms, SurfaceCrossSectionFigureHelper.CoordinatesWithColor coord, uint layer)
		{
			var localHatchSize = HatchSize;

			// The inch-to-metre and metre-to-inch conversions cancel, so the net effect is
			// HatchSize / plotScale. For example, 1.05 at plot scale 100 becomes 0.0105.
			if (IsSheetView)
			{
				var unit = m_Project.Units.Linear;
				localHatchSize = unit.Convert(
					LinearType.Inch,
						localHatchSize,
						LinearType.Meter);
				localHatchSize /= plotScale;
				localHatchSize = unit.Convert(
					LinearType.Meter,
						localHatchSize,
						LinearType.Inch);
			}

			var hatchBoundarie = ms.Add(typeof(PolyLine)) as PolyLine;
			hatchBoundarie.Normal = new Vector3D(0, 0, 1);
			// Layer 0 for the boundary means "same layer as the figure".
			hatchBoundarie.Layer = HatchBoundaryLayer == 0 ? layer : HatchBoundaryLayer;
			hatchBoundarie.Color = GetColorsFromPointsTrueColor
				? coord.Color
				: ByLayer.Color;
			foreach (var p in CreateDiamond(coord.Coordinates, localHatchSize * 1.05))
			{
				hatchBoundarie.AddNode(new PolyLine.PolyLineNode()
				{
					X = p.X,
					Y = p.Y
				});
			}
			hatchBoundarie.Closed = true;

			const string patternName = "ANSI32";
			string[] definitionLines;

			var hatchPatternDefinition = Brimeto.Vce.Data.DWG.acPatternFile.GetPreDefinedHatchPatternDefinition(patternName, true, out definitionLines);
			// The hatch's single loop refers to the boundary by its serial number, so the boundary
			// must already be in the container.
			Hatch.HatchData data = new Hatch.HatchData()
			{
				m_Boundaries = new uint[1][]// the first and only boundary
				{ 
						new uint[1]{ hatchBoundarie.SerialNumber } // Boundary consists of one closed polyline
				}, 
				m_Color = GetColorsFromPointsTrueColor
					? coord.Color
					: ByLayer.Color,
				m_Layer = layer,
				m_NumberOfLoops = 1,
				m_LineTypeScale = 1.0,
				m_LineStyle = (uint)MyLineStyle.Continuous,
				m_Pattern = hatchPatternDefinition,
				m_PatternAngle = 0.0,
				m_PatternScale = 1.0,
				m_PatternType = HatchPatternType.HatchPatternType_Predefined,
				m_PatternName = hatchPatternDefinition.Name,
				m_Visible = true,
				m_HatchObjectType = HatchObjectType.HatchObjectType_HatchObject,
				m_Normal = new Vector3D(0.0, 0.0, 1.0),
				m_HatchStyle = HatchStyle.HatchStyle_Normal,
			}; 
			var hatchObject = (Hatch)ms.Add(typeof(Hatch));
			hatchObject.ImportData(data);
			hatchObject.Transparency = (byte)0;
			return hatchObject;
		}

		/// <summary>
		/// A plain point at the coordinates, used when CreateHatchObject is off. It is not fitted
		/// to the view.
		/// </summary>
		private ISnapIn CreatePoint(IMemberManagement ms, SurfaceCrossSectionFigureHelper.CoordinatesWithColor coord, uint layer)
		{
			var point = (Point)ms.Add(typeof(Point));
			point.Layer = layer;
			point.Color = 
				GetColorsFromPointsTrueColor 
				? coord.Color
				: ByLayer.Color
				;
			point.Point0 = coord.Coordinates;
			return point;
		}

		void CreateHatchedPolys(IMemberManagement ms, IEnumerable<SurfaceCrossSectionFigureHelper.CoordinatesWithColor> points, uint layer)
		{
			// The drawing function is chosen once per run, and every coordinate then gets exactly
			// one hatch or point.
			Func<IMemberManagement, SurfaceCrossSectionFigureHelper.CoordinatesWithColor, uint, ISnapIn> drawFunction;
			if (CreateHatchObject)
			{
				drawFunction = CreateHatch;
			}
			else
			{
				drawFunction = CreatePoint;
			}
			foreach (var coord in points)
			{
				drawFunction(ms, coord, layer);
            }
        }

        /// <summary>
        /// draws the direction arrow at one end of the traverse
        /// and returns the rotation for the name text.
        /// </summary>
        /// <param name="wv"></param>
        /// <param name="p1"></param>
        /// <param name="zero"></param>
        /// <param name="size"></param>
        /// <param name="width"></param>
        /// <param name="side"></param>
        /// <param name="rotate"></param>
        void ComputeTraverseText(WorldView wv, Point3D p1, Point3D zero, double size, double width, Side side, out double rotate)
        {
            // Draws two polylines at one baseline end and returns the text rotation. With size 10
            // and width 4, along the outward direction: tip is 5 beyond p1, corner 15 beyond, and
            // barb is 4 to the side of corner. The V drawn through barb starts at 13.33 beyond p1
            // and ends at 20 beyond it.
            Vector3D dir = p1 - zero;
            dir.Length = size * 0.5;
            Point3D tip = p1 + dir;
            dir.Length = size * 1.5;
            Point3D corner = p1 + dir;
            dir.Rotate90(side);
            // The perpendicular's angle, less a quarter turn, gives the text rotation along the
            // arrow direction.
            rotate = dir.Angle - Math.PI / 2;
            dir.Length = width;
            Point3D barb = corner + dir;
            CreatePoly(wv, new Point3D[] { tip, corner, barb }, CrossSectionFigureLayer, null, false, p1.Z);

            // The centroid of tip, corner and barb. Its Z is irrelevant, because CreatePoly stores
            // only X and Y.
            Point3D center = new Point3D((tip.X + corner.X + barb.X) / 3, (tip.Y + corner.Y + barb.Y) / 3, 0);
            dir = p1 - zero;
            dir.Length = size * 0.5;
            Point3D middle = center + dir;
            dir = center - middle;
            // The V's spread along the baseline is width / 1.2 on each side of middle.
            dir.Length = width / offsetFactorHori;
            center = middle + dir;
            Point3D other = middle - dir;
            CreatePoly(wv, new Point3D[] { center, barb, other }, CrossSectionFigureLayer, null, false, p1.Z);
        }

        /// <summary>
        /// The text height in sheet or world units, chosen by the current container type.
        /// </summary>
        private double CalculatePitch(TextStyle t)
        {
            if (IsSheetView)
            {
                return t.GetSheetHeight(m_Project);
            }
            return t.GetWorldHeight(m_Project);
        }


        /// <summary>
        /// One run of points plus how to draw it: DrawPoly true makes a single polyline, and false
        /// makes one hatch or point per coordinate. The list is stored by reference.
        /// </summary>
        class PolyLineHelper
        {
            bool drawPoly;
            List<SurfaceCrossSectionFigureHelper.CoordinatesWithColor> points;
            public bool DrawPoly
            {
                get { return drawPoly; }
                set { drawPoly = value; }
            }

            public List<SurfaceCrossSectionFigureHelper.CoordinatesWithColor> Points
            {
                get { return points; }
                set { points = value; }
            }

            uint layer;
            public uint Layer
            {
                get { return layer; }
                set { layer = value; }
            }

            string lineName;
            public string LineName
            {
                get { return lineName; }
                set { lineName = value; }
            }

            public PolyLineHelper(bool drawPoly, List<SurfaceCrossSectionFigureHelper.CoordinatesWithColor> points, uint layer, string lineName)
            {
                DrawPoly = drawPoly;
                Points = points;
                Layer = layer;
                LineName = lineName;
            }
        }
        #endregion
    }
}
