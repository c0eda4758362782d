/*
 * Implements a command-line command that has the user pick points and then adds a closed four-node
 * polyline to a view's member management. Execute restores the last creation mode and width from
 * the command settings. It then loops over the diagonal or three-point input routine until one
 * returns non-null: a null result means the user switched modes or the input had to be restarted,
 * and InvalidData means the user cancelled. Valid data is committed inside observer.OnNext, where
 * the current layer, color and line style are applied, Create builds the polyline, and the mode
 * and width are saved for the next run. In three-point mode the width prompt measures offsets from
 * the picked base line through LineWork, and a cursor callback previews the rectangle through
 * RectangleDrawing and CreateRectangleLastTwoPoints.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Construction;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Data;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Segment;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.License;
using Brimeto.Vce.ManagedHelpers;
using Brimeto.Vce.Units;
using Brimeto.Sdk;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UI.Commands;
using Point = System.Drawing.Point;

namespace Brimeto.Sdk.UI.Commands.CommandLine
{
    /// <summary>
    /// Command to create rectangle.
    /// </summary>
    public class CreateRectangle : ICommandLineCommand, ILicense
    {
        /// <summary>
        /// Keyword values. They are the keys of createModeKeywords, the strings stored in the
        /// command settings, and the values GetCoordinate compares typed keywords against.
        /// </summary>
        private const string cCreateModeKeyword_Diagonal = "diagonal";
        private const string cCreateModeKeyword_ThreePoint = "threePoint";
        /// <summary>
        /// Keyword names, passed as the second argument of each Keyword constructor.
        /// </summary>
        private const string cCreateModeKeywordName_Diagonal = "KEYWORD_NAME_DIAGONAL";
        private const string cCreateModeKeywordName_ThreePoint = "KEYWORD_NAME_THREE_POINT";

        /// <summary>
        /// Backing store for CommandCancelledAction. This class only gets and sets it.
        /// </summary>
        private System.Action mCommandCancelledAction;

        /// <summary>
        /// License features required by this command.
        /// </summary>
        public static Brimeto.Vce.License.Feature[] LicenseFeatures;

        /// <summary>
        /// Per-instance keyword objects. Execute and both input routines test CurrentKeyword with
        /// Equals against these exact entries, and GetCoordinate assigns CurrentKeyword from this
        /// dictionary, so the group and every comparison share the same objects.
        /// </summary>
        private Dictionary<string, IKeyword> createModeKeywords = new Dictionary<string, IKeyword>
        {
            { cCreateModeKeyword_Diagonal, new Keyword(cCreateModeKeyword_Diagonal, cCreateModeKeywordName_Diagonal, StringTable.CommandLine_CreateRectangle_KeywordCaption_Diagonal) },
            { cCreateModeKeyword_ThreePoint, new Keyword(cCreateModeKeyword_ThreePoint, cCreateModeKeywordName_ThreePoint, StringTable.CommandLine_CreateRectangle_KeywordCaption_ThreePoint) }
        };

        /// <summary>
        /// A class that stores rectangle's input data within the <see cref="CreateRectangle"/> class.
        /// </summary>
        public class RectangleInputData
        {
            /// <summary>
            /// Gets whether input data of rectangle is valid.
            /// </summary>
            public bool IsValid
            {
                // Data counts as valid only when every one of the four corners has at least three
                // dimensions. A new instance keeps its Undefined corner defaults, and Execute
                // relies on this check to tell such data apart from completed input.
                get
                {
                    if (this != null)
                    {
                        // Any(...) == false means that no corner falls below three dimensions.
                        return Corners.Any(x => x.Dimensions < 3) == false;
                    }
                    return true;
                }
            }

            /// <summary>
            /// Gets or sets the RectangleInputData's member management.
            /// </summary>
            /// <value>IMemberManagement</value>
            public Vce.Interfaces.SnapIn.IMemberManagement MemberManagement { get; set; }

            /// <summary>
            /// Gets or sets the RectangleInputData's name.
            /// </summary>
            /// <value>string</value>
            public string Name { get; set; } = string.Empty;

            /// <summary>
            /// Gets or sets the RectangleInputData's layer.
            /// </summary>
            /// <value>uint</value>
            public uint Layer { get; set; }

            /// <summary>
            /// Gets or sets the RectangleInputData's color.
            /// </summary>
            /// <value>Color</value>
            public Color Color { get; set; }

            /// <summary>
            /// Gets or sets the RectangleInputData's line style.
            /// </summary>
            /// <value>uint</value>
            public uint LineStyle { get; set; }

            /// <summary>
            /// Gets or sets the RectangleInputData's elevation.
            /// </summary>
            /// <value>double</value>
            public double Elevation { get; set; } = double.NaN;

            /// <summary>
            /// Gets or sets the RectangleInputData's first corner.
            /// </summary>
            /// <value>Point3D</value>
            public Point3D Corner1 { get; set; } = Point3D.Undefined;

            /// <summary>
            /// Gets or sets the RectangleInputData's second corner.
            /// </summary>
            /// <value>Point3D</value>
            public Point3D Corner2 { get; set; } = Point3D.Undefined;

            /// <summary>
            /// Gets or sets the RectangleInputData's third corner.
            /// </summary>
            /// <value>Point3D</value>
            public Point3D Corner3 { get; set; } = Point3D.Undefined;

            /// <summary>
            /// Gets or sets the RectangleInputData's fourth corner.
            /// </summary>
            /// <value>Point3D</value>
            public Point3D Corner4 { get; set; } = Point3D.Undefined;

            /// <summary>
            /// Gets or sets the RectangleInputData's normal.
            /// </summary>
            /// <value>Vector3D</value>
            public Vector3D Normal { get; set; } = Vector3D.Invalid;

            /// <summary>
            /// Gets or sets the RectangleInputData's view UCS.
            /// </summary>
            /// <value>Matrix4D</value>
            public Matrix4D ViewUCS { get; set; }

            /// <summary>
            /// Gets or sets the RectangleInputData's width.
            /// </summary>
            /// <value>double</value>
            public double Width { get; set; } = double.NaN;

            /// <summary>
            /// Gets the RectangleInputData's corners as Array.
            /// </summary>
            /// <value>Point3D[]</value>
            public Point3D[] Corners => new Point3D[] { Corner1, Corner2, Corner3, Corner4 };

            /// <summary>
            /// Gets a new invalid RectangleInputData.
            /// </summary>
            public static RectangleInputData InvalidData => new RectangleInputData();
        }

        /// <summary>
        /// A class that stores LineWork Station Value within the <see cref="CreateRectangle"/> class.
        /// </summary>
        public class LineWork : IStationComputation, IHorizontalPolyseg
        {
            /// <summary>
            /// A single straight segment between the two base-line points. Stations along it are
            /// plain distances from the first point.
            /// </summary>
            private PolySeg mPolySeg;
            /// <summary>
            /// The NaN placeholders are replaced by the constructor.
            /// </summary>
            private Point3D mPoint1 = new Point3D(double.NaN, double.NaN, double.NaN);
            private Point3D mPoint2 = new Point3D(double.NaN, double.NaN, double.NaN);

            /// <summary>
            /// Initializes new default instance of the <see cref="LineWork"/> class.
            /// </summary>
            public LineWork(Point3D ce1, Point3D ce2, Vector3D planeNormal)
            {
                mPoint1 = ce1;
                mPoint2 = ce2;
                // The polyseg wraps exactly one Line segment, from ce1 to ce2.
                mPolySeg = new PolySeg((Segment)new Brimeto.Vce.Geometry.PolySeg.Segment.Line(mPoint1, mPoint2));
                // The plane normal from the caller fixes which plane the segment lies in for the
                // offset calculations.
                mPolySeg.Normal = planeNormal;
            }

            /// <inheritdoc/>
            public bool AreEquationsAllowed
            {
                // Equations are neither allowed nor present, so no station conversion needs to
                // account for them.
                get { return false; }
            }

            /// <inheritdoc/>
            public bool HasEquations
            {
                get { return false; }
            }

            /// <inheritdoc/>
            public bool IsValidStation(StationValue stationValue)
            {
                // A station is checked only by its distance part; the range rule lives in
                // IsValidDistance.
                return IsValidDistance(stationValue.Station);
            }

            /// <inheritdoc/>
            public StationValue FindFirstStation(double distance)
            {
                // Every distance maps to a StationValue built from 0 and the unchanged distance,
                // so station and distance are the same number here.
                return new StationValue(0, distance);
            }

            /// <inheritdoc/>
            public StationValue[] FindMatchingStations(double distance)
            {
                // A straight single-segment line can match a distance only once, so the array
                // always holds one entry.
                var retArray = new StationValue[1];
                retArray[0] = new StationValue(0, distance);
                return retArray;
            }

            /// <inheritdoc/>
            public StationValue DistanceToStation(double distance)
            {
                return new StationValue(0, distance);
            }

            /// <inheritdoc/>
            public Point3D FindClosestPoint(Point3D point, out double distance, out double offset)
            {
                // Searches the stored polyseg from its first node to its last node. On failure the
                // distance and offset outputs become NaN and the point becomes Undefined.
                if (mPolySeg.FindPointFromPoint(point, mPolySeg.FirstNode, mPolySeg.LastNode, out Point3D rPoint,
                    out Segment rSegment, out double rMinDistance, out double rStation, out offset) == false)
                {
                    distance = double.NaN;
                    offset = double.NaN;
                    return Point3D.Undefined;
                }
                // The distance returned to the caller is the station of the closest point along
                // the line, not rMinDistance.
                distance = rStation;
                return rPoint;
            }

            /// <inheritdoc/>
            public double StationToDistance(StationValue stationValue)
            {
                return stationValue.Station;
            }

            /// <inheritdoc/>
            public bool IsValidDistance(double distance)
            {
                // A polyseg without a last node has no length, so no distance is valid on it.
                if (mPolySeg.LastNode == null)
                {
                    return false;
                }
                // The accepted range is 0 to the last node's station, both ends included. If that
                // station is 10, then 0 and 10 pass, while -0.1 and 10.5 fail.
                if (mPolySeg.LastNode.Station < distance || distance < 0.0)
                {
                    return false;
                }
                return true;
            }

            /// <inheritdoc/>
            public Point3D FindClosestPoint(Point3D point, out double distance, out double offset, double extend)
            {
                // Delegates to FindClosestPoint2, which uses an extended copy when extend is
                // positive.
                return FindClosestPoint2(point, out distance, out offset, extend);
            }

            /// <inheritdoc/>
            public Point3D FindClosestPoint(double station)
            {
                // NaN means no extension, so the lookup runs on an unextended line.
                return FindClosestPoint2(station, double.NaN);
            }

            /// <inheritdoc/>
            public Point3D FindClosestPoint(double station, double extend)
            {
                return FindClosestPoint2(station, extend);
            }

            private Point3D FindClosestPoint2(Point3D point, out double distance, out double offset, double extend)
            {
                PolySeg polyseg;
                // A NaN or non-positive extend uses the stored polyseg itself and recomputes its
                // stationing in place. A positive extend switches to an extended line from
                // ExtendedLine.
                if (double.IsNaN(extend) || extend <= 0)
                {
                    polyseg = mPolySeg;
                    polyseg.ComputeStationing();
                }
                else
                {
                    polyseg = ExtendedLine(extend);
                }
                // Same search as the unextended overload, but against the chosen polyseg. On
                // failure only distance is set to NaN here, and offset keeps what
                // FindPointFromPoint wrote.
                if (polyseg.FindPointFromPoint(point, polyseg.FirstNode, polyseg.LastNode, out Point3D rPoint,
                    out Segment rSegment, out double rMinDistance, out double rStation, out offset) == false)
                {
                    distance = double.NaN;
                    return Point3D.Undefined;
                }
                distance = rStation;
                return rPoint;
            }

            /// <summary>
            /// Always goes through ExtendedLine. With extend NaN the result is an unextended,
            /// freshly stationed line.
            /// </summary>
            private Point3D FindClosestPoint2(double station, double extend)
            {
                PolySeg polyseg = ExtendedLine(extend);
                polyseg.FindPointFromStation(station, out Segment segment, out double rOffset, out Point3D rPoint, out Vector3D rNormal);
                return rPoint;
            }

            private PolySeg ExtendedLine(double extend)
            {
                // Extension is applied to the object returned by Clone, not to mPolySeg, which the
                // other lookups and ComputePolySeg return.
                var polyseg = (PolySeg)mPolySeg.Clone();

                // Stationing is computed before Extend runs, so the extension starts from an
                // up-to-date line.
                polyseg.ComputeStationing();

                // Same condition as FindClosestPoint2: only a real positive amount extends the
                // line.
                if (!double.IsNaN(extend) && extend > 0)
                {
                    polyseg.Extend(extend);
                }

                return polyseg;
            }

            /// <summary>
            /// polySegCS is not used; both overloads hand back the same stored PolySeg.
            /// </summary>
            PolySeg IHorizontalPolyseg.ComputePolySeg(ICoordinateSystemDefinition polySegCS)
            {
                return mPolySeg;
            }

            PolySeg IHorizontalPolyseg.ComputePolySeg()
            {
                return mPolySeg;
            }
        }

        /// <summary>
        /// Every instance reports these two features through LicenseCodes.
        /// </summary>
        static CreateRectangle()
        {
            LicenseFeatures = new Brimeto.Vce.License.Feature[] { Common.Minimum, Common.Points };
        }

        /// <inheritdoc/>
        public string ImageName
        {
            get { return "points20-create-rect"; }
        }

        /// <inheritdoc/>
        public string Key
        {
            get { return "Points.CreateRectangle"; }
        }

        /// <inheritdoc/>
        public string CommandName
        {
            get { return StringTable.CommandLine_CreateRectangle_CommandName; }
        }

        /// <inheritdoc/>
        public string Caption
        {
            get { return StringTable.CommandLine_CreateRectangle_Caption; }
        }

        /// <inheritdoc/>
        public string HelpTopic
        {
            get { return "HELP_TOPIC_CREATE_RECTANGLE"; }
        }

        /// <inheritdoc/>
        public System.Action CommandCancelledAction
        {
            get { return mCommandCancelledAction; }
            set { mCommandCancelledAction = value; }
        }

        /// <inheritdoc/>
        public Brimeto.Vce.License.Feature[] LicenseCodes
        {
            get { return LicenseFeatures; }
        }

        /// <inheritdoc/>
        public bool IsLicenseValid()
        {
            // Returns true unconditionally. The required features are exposed separately through
            // LicenseCodes.
            return true;
        }

        /// <inheritdoc/>
        public async Task<object> Execute(ICommandLineCommandPlatform platform, IPlatformActionObserver observer)
        {
            // Without an assumed project the command writes a message and returns null before it
            // shows any prompt.
            if (platform.ClientSupport.InputSettings.AssumedProject == null)
            {
                platform.WriteToConsole(StringTable.CreateRectangle_Execute_Project_required_to_create_a_rectangle_);
                return null;
            }

            // The current selection is cleared before any picking starts.
            platform.ClientSupport.GlobalSelection.ClearSelection();

            // The group is built from the dictionary's own keyword instances, so the Equals tests
            // further down match whatever keyword the user chooses.
            KeywordGroup createModeKeywords = new KeywordGroup(
                new IKeyword[] { this.createModeKeywords[cCreateModeKeyword_Diagonal], this.createModeKeywords[cCreateModeKeyword_ThreePoint] },
                StringTable.CommandLine_CreateRectangle_CreateModeKeywordGroup,
                true);
            // Stays null unless the committed delegate runs Create. It is the value that Execute
            // returns.
            Brimeto.Vce.ForeignCad.PolyLine rectangle = null;

            // The settings key is the literal text "createModeKeywords", the same key SetString
            // writes below. A missing or null value falls back to diagonal mode.
            var createMode = platform.ClientSupport.CommandSettings.GetString(nameof(createModeKeywords), cCreateModeKeyword_Diagonal) ?? cCreateModeKeyword_Diagonal;
            createModeKeywords.CurrentKeyword = createModeKeywords.Get(createMode);

            // Width stays NaN until a three-point rectangle has been committed once. NaN later
            // selects the width prompt that offers no default.
            var width = platform.ClientSupport.CommandSettings.GetDouble(nameof(RectangleInputData.Width), double.NaN);

            RectangleInputData rectInputData = null;
            // The loop ends when the command stops or a routine returns non-null. A null return,
            // caused by a mode switch or a rejected input, reruns the loop, which dispatches on
            // the possibly changed CurrentKeyword.
            while (platform.CommandRunning && rectInputData == null)
            {
                // The routine is chosen by comparing CurrentKeyword with the dictionary's diagonal
                // keyword object.
                if (createModeKeywords.CurrentKeyword.Equals(this.createModeKeywords[cCreateModeKeyword_Diagonal]))
                {
                    rectInputData = await GetRectangleInputDataByDiagonal(createModeKeywords, platform);
                }
                else
                {
                    // The stored width is passed along so the width prompt can offer it as a
                    // default.
                    rectInputData = await GetRectangleInputDataByThreePoint(createModeKeywords, platform, width);
                }
            }

            // InvalidData from a cancel is non-null but is filtered out here when its corners fail
            // the dimension check, so nothing is created.
            if (rectInputData != null && rectInputData.IsValid)
            {
                // Valid corners without a member management raise an exception instead of
                // returning quietly.
                if (rectInputData.MemberManagement == null)
                {
                    throw new Exception("Point doesn't belong to a valid feature.");
                }

                // rectangle is assigned inside this delegate, so the value returned below depends
                // on the delegate having run by then.
                observer.OnNext(delegate
                {
                    // Layer, color and line style are read from the platform at commit time, not
                    // when the points were picked.
                    rectInputData.Layer = platform.SelectedLayerSerialNumber;
                    rectInputData.Color = platform.SelectedColor;
                    rectInputData.LineStyle = platform.SelectedLinestyleSerialNumber;
                    rectangle = Create(rectInputData);
                    // The chosen mode is saved under the same key that was read at the start of
                    // Execute.
                    platform.ClientSupport.CommandSettings.SetString(nameof(createModeKeywords), createModeKeywords.CurrentKeyword.Value);
                    // Width is saved only after a three-point run, so a diagonal run never
                    // overwrites the stored width with its NaN default.
                    if (createModeKeywords.CurrentKeyword.Equals(this.createModeKeywords[cCreateModeKeyword_ThreePoint]))
                    {
                        platform.ClientSupport.CommandSettings.SetDouble(nameof(RectangleInputData.Width), rectInputData.Width);
                    }
                });
            }

            return rectangle;
        }

        /// <summary>
        /// Create rectangle with input data.
        /// </summary>
        /// <param name="rectangleData">Rectangle input data.</param>
        /// <returns>Rectangle.</returns>
        public static PolyLine Create(RectangleInputData rectangleData)
        {
            // Precondition: MemberManagement must be set. The new member is created as a PolyLine
            // through Add and cast back to that type.
            PolyLine rect = (PolyLine) rectangleData.MemberManagement.Add(typeof(PolyLine));

            // An empty name leaves whatever name the new member already has.
            if (String.IsNullOrEmpty(rectangleData.Name) == false)
            {
                rect.Name = rectangleData.Name;
            }

            rect.Layer = rectangleData.Layer;
            rect.Color = rectangleData.Color;
            // A line style of 0 leaves the polyline's own line style unchanged.
            if (rectangleData.LineStyle != 0)
            {
                rect.LineStyle = rectangleData.LineStyle;
            }
            // An invalid normal, the default in RectangleInputData, leaves the polyline's normal
            // unchanged.
            if (rectangleData.Normal.IsValid)
            {
                rect.Normal = rectangleData.Normal;
            }
            rect.Elevation = rectangleData.Elevation;

            // With a view UCS, a NaN elevation first becomes 0 and the UCS planar offset is then
            // added. NaN with an offset of 5 gives 5, and 2 with an offset of 5 gives 7. Without a
            // view UCS a NaN elevation is stored as it is.
            if (rectangleData.ViewUCS != null)
            {
                if (double.IsNaN(rectangleData.Elevation))
                {
                    rect.Elevation = 0.0;
                }

                rect.Elevation += UCSHelper.PlanarOffset(rectangleData.ViewUCS);
            }

            // Nodes are added in Corner1 to Corner4 order and keep only X and Y; height comes from
            // Elevation. The corners must therefore run around the rectangle, or the closed
            // outline crosses itself.
            foreach (var corner in rectangleData.Corners)
            {
                rect.AddNode(new PolyLine.PolyLineNode
                {
                    X = corner.X,
                    Y = corner.Y
                });
            }
            // Closing the polyline adds the fourth edge, from Corner4 back to Corner1.
            rect.Closed = true;

            return rect;
        }

        /// <summary>
        /// Fills the two missing corners from two opposite ones and picks the branch so that the
        /// order runs counterclockwise in X-Y. From (0,0) to (4,3) the order is (0,0), (4,0),
        /// (4,3), (0,3). From (0,3) to (4,0) the else branch gives (0,3), (0,0), (4,0), (4,3).
        /// Equal X or Y values fall into the else branch.
        /// </summary>
        public static void SetCornerByDiagonalPoints(RectangleInputData rectangleData, Point3D corner1, Point3D corner2)
        {
            rectangleData.Corner1 = corner1;
            if ((corner1.X > corner2.X && corner1.Y > corner2.Y) ||
                (corner1.X < corner2.X && corner1.Y < corner2.Y))
            {
                rectangleData.Corner2 = new Point3D(corner2.X, corner1.Y);
                rectangleData.Corner3 = corner2;
                rectangleData.Corner4 = new Point3D(corner1.X, corner2.Y);
            }
            else
            {
                rectangleData.Corner2 = new Point3D(corner1.X, corner2.Y);
                rectangleData.Corner3 = corner2;
                rectangleData.Corner4 = new Point3D(corner2.X, corner1.Y);
            }
        }

        /// <summary>
        /// Gets rectangle input data by specifying two points as diagonal.
        /// </summary>
        /// <param name="createModeKeywords">Keyword of rectangle create mode.</param>
        /// <param name="platform">The platform of command-line command.</param>
        /// <returns>Rectangle input data.</returns>
        private async Task<RectangleInputData> GetRectangleInputDataByDiagonal(KeywordGroup createModeKeywords, ICommandLineCommandPlatform platform)
        {
            // The accepted control is captured through the validation callback, so its click
            // window and locked UCS are available for the second pick.
            ICoordinateEditControl cedCorner1 = null;
            Point3D corner1 = Point3D.Undefined;
            string titleText = StringTable.CommandLine_CreateRectangle_Prompt_PickFirstPoint;

            // A keyword response yields an Undefined point, so the prompt repeats unless the
            // keyword switched modes. An unknown keyword, or the diagonal keyword itself, simply
            // asks again.
            while (platform.CommandRunning && corner1.IsUndefined)
            {
                var response = await GetCoordinate(platform, titleText, createModeKeywords, p => cedCorner1 = p);
                // A cancel returns InvalidData, which is non-null and therefore ends the loop in
                // Execute without creating anything.
                if (response.Item2 == false)
                {
                    return RectangleInputData.InvalidData;
                }
                // Choosing three-point returns null, so Execute reruns its loop and dispatches to
                // the other routine.
                if (createModeKeywords.CurrentKeyword.Equals(this.createModeKeywords[cCreateModeKeyword_ThreePoint]))
                {
                    return null;
                }

                corner1 = response.Item1;
            }

            RectangleInputData rectInputData = new RectangleInputData();
            // The member management comes from the window that was clicked, or from the assumed
            // cursor-supporting view when no window is known.
            rectInputData.MemberManagement =
                cedCorner1?.ClickWindow?.GetViewMemberManagement() ??
                platform.ClientSupport.InputSettings.AssumedCursorSupportingView.GetViewMemberManagement();
            // The normal and view UCS come from the UCS locked on the first pick. Create uses
            // both.
            rectInputData.Normal = Matrix4D.GetProjectionPlaneNormal(cedCorner1?.LockedUCS);
            rectInputData.ViewUCS = cedCorner1?.LockedUCS;
            titleText = StringTable.CommandLine_CreateRectangle_Prompt_PickSecondPoint;
            // The second pick offers no keywords and takes the first control as its predecessor.
            // It inherits the locked coordinate system, UCS and anchor, shows a box cursor, and
            // rejects points within 0.001 of the first in 2D.
            var result = await GetCoordinate(platform, titleText, cedCorner1, null, true);
            if (result.Item2 == false)
            {
                return RectangleInputData.InvalidData;
            }

            Point3D corner3 = result.Item1;

            // An undefined corner returns null, which makes Execute restart both picks.
            if (corner1.IsUndefined || corner3.IsUndefined)
            {
                return null;
            }

            rectInputData.Corner1 = corner1;
            rectInputData.Corner3 = corner3;

            // Same counterclockwise ordering rule as SetCornerByDiagonalPoints, with corner3 as
            // the opposite corner.
            if ((corner1.X > corner3.X && corner1.Y > corner3.Y) ||
                (corner1.X < corner3.X && corner1.Y < corner3.Y))
            {
                rectInputData.Corner2 = new Point3D(corner3.X, corner1.Y);
                rectInputData.Corner4 = new Point3D(corner1.X, corner3.Y);
            }
            else
            {
                rectInputData.Corner2 = new Point3D(corner1.X, corner3.Y);
                rectInputData.Corner4 = new Point3D(corner3.X, corner1.Y);
            }

            return rectInputData;
        }

        /// <summary>
        /// Gets rectangle input data by selecting two points as lines creating right angle.
        /// </summary>
        /// <param name="createModeKeywords">Keyword of rectangle create mode.</param>
        /// <param name="platform">The platform of command-line command.</param>
        /// <param name="defaultWidth">Default rectangle width of previous usage.</param>
        /// <returns>Rectangle input data.</returns>
        private async Task<RectangleInputData> GetRectangleInputDataByThreePoint(KeywordGroup createModeKeywords, ICommandLineCommandPlatform platform, double defaultWidth)
        {
            ICoordinateEditControl cedP1 = null;
            Point3D p1 = Point3D.Undefined;
            string titleText = StringTable.CommandLine_CreateRectangle_Prompt_PickFirstPoint;

            while (platform.CommandRunning && p1.IsUndefined)
            {
                var response = await GetCoordinate(platform, titleText, createModeKeywords, p => cedP1 = p);
                if (response.Item2 == false)
                {
                    return RectangleInputData.InvalidData;
                }
                if (createModeKeywords.CurrentKeyword.Equals(this.createModeKeywords[cCreateModeKeyword_Diagonal]))
                {
                    return null;
                }

                p1 = response.Item1;
            }

            // The click window is filled in before it is used for the member management and,
            // later, by the width prompt.
            if (cedP1.ClickWindow == null)
            {
                cedP1.ClickWindow = platform.ClientSupport.InputSettings.AssumedCursorSupportingView;
            }

            RectangleInputData rectInputData = new RectangleInputData();
            rectInputData.MemberManagement =
                cedP1?.ClickWindow?.GetViewMemberManagement() ??
                platform.ClientSupport.InputSettings.AssumedCursorSupportingView.GetViewMemberManagement();
            rectInputData.Normal = Matrix4D.GetProjectionPlaneNormal(cedP1?.LockedUCS);
            rectInputData.ViewUCS = cedP1?.LockedUCS;

            ICoordinateEditControl cedP2 = null;
            titleText = StringTable.CommandLine_CreateRectangle_Prompt_PickSecondPoint;

            // cedP2 is assigned by the validation callback when the second point is accepted. The
            // width prompt needs it.
            var result = await GetCoordinate(platform, titleText, cedP1, p => cedP2 = p, true);
            if (result.Item2 == false)
            {
                return RectangleInputData.InvalidData;
            }

            Point3D p2 = result.Item1;

            if (cedP2.ClickWindow == null)
            {
                cedP2.ClickWindow = platform.ClientSupport.InputSettings.AssumedCursorSupportingView;
            }

            titleText = StringTable.CommandLine_CreateRectangle_Prompt_SpecifyWidth;
            // When a width was saved earlier it is offered as the default; otherwise the user must
            // supply one.
            var rectWidth = await GetOffsetOrDefaultOffset(platform, titleText, cedP1, cedP2, defaultWidth);
            if (rectWidth.Item2 == false)
            {
                return RectangleInputData.InvalidData;
            }

            double width = rectWidth.Item1;
            // A width that is missing or smaller than 0.001 in magnitude returns null, so Execute
            // starts the three-point input again.
            if (p1.IsUndefined || p2.IsUndefined || double.IsNaN(width) || Math.Abs(width) < 0.001)
            {
                return null;
            }

            rectInputData.Width = width;

            // The base direction p1 to p2 is turned 90° to the right and scaled to the width. If
            // Right turns (10,0) into (0,-10), then p1 (0,0), p2 (10,0) and width 3 give the
            // corners (0,0), (10,0), (10,-3), (0,-3).
            Vector3D normalVector = p2 - p1;
            normalVector.Rotate90(Side.Right);
            normalVector.Length = width;

            // The order p1, p2, p2 + n, p1 + n runs around the rectangle, as Create requires.
            rectInputData.Corner1 = p1;
            rectInputData.Corner2 = p2;
            rectInputData.Corner3 = p2 + normalVector;
            rectInputData.Corner4 = p1 + normalVector;

            return rectInputData;
        }

        /// <summary>
        /// Gets a <see cref="Point3D"/> or a create mode keyword by <see cref="ICommandLineCommandPlatform"/>.
        /// </summary>
        /// <param name="platform">The platform of <see cref="ICommandLineCommandPlatform"/>.</param>
        /// <param name="titleText">Prompt string of getting <see cref="Point3D"/>.</param>
        /// <param name="group">Keyword group offered together with the coordinate request.</param>
        /// <param name="additionalValidate">Additional action after validating of requesting <see cref="Point3D"/>.</param>
        /// <returns>The picked point and whether the request was not canceled.</returns>
        private async Task<(Point3D, bool)> GetCoordinate(ICommandLineCommandPlatform platform, string titleText, KeywordGroup group, Action<ICoordinateEditControl> additionalValidate)
        {
            // The platform call takes an array of groups; only the create-mode group is offered.
            KeywordGroup[] groups = new KeywordGroup[] { group };

            // The setup callback turns on projection-plane transforms for input and output and
            // shows an arrow cursor.
            var response = await platform.GetCoordinateOrKeyword(titleText, groups, null, control =>
            {
                control.ProjectionPlaneTransform_Input = true;
                control.ProjectionPlaneTransform_Output = true;
                control.CursorStyle = (CursorStyle)Brimeto.Vce.Interfaces.UI.CursorStyle.Arrow;
            }, control =>
            {
                // Points with fewer than three dimensions are rejected with a console message, and
                // the prompt stays open.
                if (control.Coordinate.Dimensions < 3)
                {
                    platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidPoint);
                    return false;
                }
                // The result coordinate system and UCS are locked onto the control only when none
                // is locked yet. Later prompts that receive this control inherit them.
                if (control.LockedCoordinateSystem == null)
                {
                    control.LockedCoordinateSystem = control.ResultCoordinateSystem;
                }

                if (control.LockedUCS == null)
                {
                    control.LockedUCS = control.ResultUCS;
                }

                // additionalValidate runs only for an accepted point. The callers use it to
                // capture the control.
                additionalValidate?.Invoke(control);

                return true;
            }, null);

            switch (response.Status)
            {
                case PlatformResponseType.Canceled:
                    return (Point3D.Undefined, false);
                case PlatformResponseType.Coordinate:
                    return (response.Value, true);
                case PlatformResponseType.Keyword:
                    // A recognised mode keyword becomes the group's current keyword; any other
                    // keyword only prints an error. Both cases return an Undefined point with
                    // true, so the caller's loop decides whether to ask again.
                    string keyword = response.Keyword.Value;
                    if (keyword == cCreateModeKeyword_Diagonal || keyword == cCreateModeKeyword_ThreePoint)
                    {
                        group.CurrentKeyword = createModeKeywords[response.Keyword.Value];
                    }
                    else
                    {
                        platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidKeyword);
                    }
                    return (Point3D.Undefined, true);
                default:
                    // Any status other than cancel, coordinate or keyword raises an exception.
                    throw new Exception("Invalid response type.");
            }
        }

        /// <summary>
        /// Gets <see cref="IPlatformResponse{TCoordinate, TCoordinateEditControl}"/> by <see cref="ICommandLineCommandPlatform"/> getting <see cref="Point3D"/>.
        /// </summary>
        /// <param name="platform">The platform of <see cref="ICommandLineCommandPlatform"/>.</param>
        /// <param name="titleText">Prompt string of getting <see cref="Point3D"/>.</param>
        /// <param name="beforeCoordinate">Coordinate input previous from requesting <see cref="Point3D"/>.</param>
        /// <param name="additionalValidate">Additional action after validating of requesting <see cref="Point3D"/>.</param>
        /// <param name="showBoxCursor">Show box cursor of requesting <see cref="Point3D"/>.</param>
        /// <returns>The picked point and whether the request was not canceled.</returns>
        private async Task<(Point3D, bool)> GetCoordinate(ICommandLineCommandPlatform platform, string titleText, ICoordinateEditControl beforeCoordinate, Action<ICoordinateEditControl> additionalValidate, bool showBoxCursor = false)
        {
            ICoordinateEditControl curretControl = null;

            var response = await platform.GetCoordinate(titleText, control =>
            {
                control.ProjectionPlaneTransform_Input = true;
                control.ProjectionPlaneTransform_Output = true;
                // With a previous control, the new prompt inherits its locked coordinate system,
                // UCS, anchor point and input-validation function, and uses a box or crosshair
                // cursor. Without one it falls back to an arrow cursor.
                if (beforeCoordinate != null)
                {
                    control.LockedCoordinateSystem = beforeCoordinate.LockedCoordinateSystem;
                    CommandHelper.SetValidateMoustInputFuncByPrevious(control, beforeCoordinate);
                    curretControl = control;
                    control.LockedUCS = beforeCoordinate.LockedUCS;
                    control.SetAnchorPointFromCoordinateControl(beforeCoordinate);
                    if (showBoxCursor)
                    {
                        control.CursorStyle = (CursorStyle)Brimeto.Vce.Interfaces.UI.CursorStyle.Box;
                    }
                    else
                    {
                        control.CursorStyle = (CursorStyle)Brimeto.Vce.Interfaces.UI.CursorStyle.CrossHairs;
                    }
                }
                else
                {
                    control.CursorStyle = (CursorStyle)Brimeto.Vce.Interfaces.UI.CursorStyle.Arrow;
                }
            }, control =>
            {
                var coordinate = control.Coordinate;
                if (coordinate.Dimensions < 3)
                {
                    platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidPoint);
                    return false;
                }
                else
                {
                    if (beforeCoordinate != null)
                    {
                        coordinate = control.Coordinate;
                        // Rejects a point whose 2D distance from the previous one is 0.001 or
                        // less. After (5,5), the point (5.0005,5) is refused with a "same as last
                        // point" message.
                        if (coordinate.Distance2D(beforeCoordinate.Coordinate) <= 0.001)
                        {
                            platform.WriteToConsole(StringTable.CommandLine_Common_Error_SameAsLastPoint);
                            return false;
                        }
                    }

                    // The coordinate system and UCS are locked from the result only when the
                    // inherited values are null.
                    if (control.LockedCoordinateSystem == null)
                    {
                        control.LockedCoordinateSystem = control.ResultCoordinateSystem;
                    }

                    if (control.LockedUCS == null)
                    {
                        control.LockedUCS = control.ResultUCS;
                    }

                    additionalValidate?.Invoke(control);

                    return true;
                }
            }, null);

            // No keywords are offered here, so only cancel and coordinate are expected; anything
            // else throws.
            switch (response.Status)
            {
                case PlatformResponseType.Canceled:
                    return (Point3D.Undefined, false);
                case PlatformResponseType.Coordinate:
                    return (response.Value, true);
                default:
                    throw new Exception("Invalid response type.");
            }
        }

        /// <summary>
        /// Gets <see cref="IPlatformResponse{TOffset, TOffsetEditControl}"/> by <see cref="ICommandLineCommandPlatform"/> getting <see cref="Double"/>.
        /// </summary>
        /// <param name="platform">The platform of <see cref="ICommandLineCommandPlatform"/>.</param>
        /// <param name="titleText">Prompt string of getting <see cref="Double"/>.</param>
        /// <param name="p1Control">Coordinate input of the first point of the base line.</param>
        /// <param name="p2Control">Coordinate input of the second point of the base line.</param>
        /// <param name="defaultWidth">The previous input value.</param>
        /// <returns>The offset and whether the request was not canceled.</returns>
        private async Task<(double, bool)> GetOffsetOrDefaultOffset(ICommandLineCommandPlatform platform, string titleText, ICoordinateEditControl p1Control, ICoordinateEditControl p2Control, double defaultWidth)
        {
            // NaN means no width has been saved, so the plain prompt is used. Once a width of 2.5
            // has been saved, the next run offers 2.5 as the default.
            if (double.IsNaN(defaultWidth))
            {
                return await GetOffset(platform, titleText, p1Control, p2Control);
            }
            else
            {
                return await GetOffsetOrDefaultOffset(platform, titleText, defaultWidth, p1Control, p2Control);
            }
        }

        /// <summary>
        /// Gets <see cref="IPlatformResponse{TOffset, TOffsetEditControl}"/> by <see cref="ICommandLineCommandPlatform"/> getting <see cref="Double"/>.
        /// </summary>
        /// <param name="platform">The platform of <see cref="ICommandLineCommandPlatform"/>.</param>
        /// <param name="titleText">Prompt string of getting <see cref="Double"/>.</param>
        /// <param name="p1Control">Coordinate input of the first point of the base line.</param>
        /// <param name="p2Control">Coordinate input of the second point of the base line.</param>
        /// <returns>The offset and whether the request was not canceled.</returns>
        private async Task<(double, bool)> GetOffset(ICommandLineCommandPlatform platform, string titleText, ICoordinateEditControl p1Control, ICoordinateEditControl p2Control)
        {
            void OffsetControlSetting(IOffsetEditControl control)
            {
                // Offsets are measured from a LineWork built on the projected coordinates of both
                // picks, in the plane of the second pick's UCS, so the entered value is a distance
                // perpendicular to the base line.
                LineWork lineWork = new LineWork(p1Control.CoordinateProjection, p2Control.CoordinateProjection, Matrix4D.GetProjectionPlaneNormal(p2Control.LockedUCS));
                control.StationProvider = (IStationComputation)lineWork;
                // The coordinate system of the first pick wins; the second pick's is used only
                // when the first has none. The display unit follows the chosen system.
                ICoordinateSystemDefinition cs = p1Control.ResultCoordinateSystem ?? p2Control.ResultCoordinateSystem;

                if (cs != null)
                {
                    control.LockedCoordinateSystem = cs;
                    control.DisplayUnit = ISnapInHelpers.GetLinearTypeForCoordinateSystem(cs);
                }

                // Mouse input is validated the same way as for the first picked point.
                CommandHelper.SetValidateMoustInputFuncByPrevious(control, p1Control);
            }

            bool AdditionalValidate(IOffsetEditControl control)
            {
                // Rejects a NaN offset or one smaller than 0.001 in magnitude, the same threshold
                // the three-point routine applies afterwards.
                if (double.IsNaN(control.Offset) || Math.Abs(control.Offset) < 0.001)
                {
                    platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidPoint);
                    return false;
                }

                return true;
            }

            // For each cursor event, both picks are transformed to world coordinates through their
            // own locked UCS, and a preview that follows the mouse is drawn.
            void ShowGdiCursorMethod(object sender, GdiCursorEventArgs eventArgs)
            {
                Point3D lastWorld = CommandHelper.TransformToWorld(p1Control.LockedUCS, p1Control.Coordinate);

                Point3D current = CommandHelper.TransformToWorld(p2Control.LockedUCS, p2Control.Coordinate);

                CreateRectangle.RectangleDrawing(platform, eventArgs, lastWorld, current);
            }

            // Cancel maps to (NaN, false) and an offset to its value; any other status throws.
            var response = await platform.GetOffset(titleText, OffsetControlSetting, AdditionalValidate, ShowGdiCursorMethod);
            switch (response.Status)
            {
                case PlatformResponseType.Canceled:
                    return (double.NaN, false);
                case PlatformResponseType.Offset:
                    return (response.Value, true);
                default:
                    throw new Exception("Invalid response type.");
            }
        }

        /// <summary>
        /// Gets <see cref="IPlatformResponse{TOffset, TOffsetEditControl}"/> by <see cref="ICommandLineCommandPlatform"/> getting <see cref="Double"/>.
        /// </summary>
        /// <param name="platform">The platform of <see cref="ICommandLineCommandPlatform"/>.</param>
        /// <param name="titleText">Prompt string of getting <see cref="Double"/>.</param>
        /// <param name="defaultWidth">The previous input value.</param>
        /// <param name="p1Control">Coordinate input of the first point of the base line.</param>
        /// <param name="p2Control">Coordinate input of the second point of the base line.</param>
        /// <returns>The offset and whether the request was not canceled.</returns>
        private async Task<(double, bool)> GetOffsetOrDefaultOffset(ICommandLineCommandPlatform platform, string titleText, double defaultWidth, ICoordinateEditControl p1Control, ICoordinateEditControl p2Control)
        {
            // Sets up the control exactly as in GetOffset. This overload differs only in passing
            // defaultWidth to the platform prompt.
            void OffsetControlSetting(IOffsetEditControl control)
            {
                LineWork lineWork = new LineWork(p1Control.CoordinateProjection, p2Control.CoordinateProjection, Matrix4D.GetProjectionPlaneNormal(p2Control.LockedUCS));
                control.StationProvider = (IStationComputation)lineWork;
                ICoordinateSystemDefinition cs = p1Control.ResultCoordinateSystem ?? p2Control.ResultCoordinateSystem;

                if (cs != null)
                {
                    control.LockedCoordinateSystem = cs;
                    control.DisplayUnit = ISnapInHelpers.GetLinearTypeForCoordinateSystem(cs);
                }

                CommandHelper.SetValidateMoustInputFuncByPrevious(control, p1Control);
            }

            bool AdditionalValidate(IOffsetEditControl control)
            {
                if (double.IsNaN(control.Offset) || Math.Abs(control.Offset) < 0.001)
                {
                    platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidPoint);
                    return false;
                }

                return true;
            }

            void ShowGdiCursorMethod(object sender, GdiCursorEventArgs eventArgs)
            {
                Point3D lastWorld = CommandHelper.TransformToWorld(p1Control.LockedUCS, p1Control.Coordinate);

                Point3D current = CommandHelper.TransformToWorld(p2Control.LockedUCS, p2Control.Coordinate);

                CreateRectangle.RectangleDrawing(platform, eventArgs, lastWorld, current);
            }

            // Same status handling as GetOffset, but the platform call also receives the saved
            // width as its default.
            var response = await platform.GetOffsetOrDefaultOffset(titleText, defaultWidth, OffsetControlSetting, AdditionalValidate, ShowGdiCursorMethod);
            switch (response.Status)
            {
                case PlatformResponseType.Canceled:
                    return (double.NaN, false);
                case PlatformResponseType.Offset:
                    return (response.Value, true);
                default:
                    throw new Exception("Invalid response type.");
            }
        }

        /// <summary>
        /// Draws <see cref="PolyLine "/> to the <see cref="GdiCursorEventArgs"/>.
        /// </summary>
        /// <param name="platform">The platform of <see cref="ICommandLineCommandPlatform"/>.</param>
        /// <param name="eventArgs">The arguments of <see cref="ShowGdiCursorHandler"/>.</param>
        /// <param name="p1">The first point of the <see cref="LineWork"/>.</param>
        /// <param name="p2">The second point of the <see cref="LineWork"/>.</param>
        private static void RectangleDrawing(ICommandLineCommandPlatform platform, GdiCursorEventArgs eventArgs, Point3D p1, Point3D p2)
        {
            // Views that are not an I2DProjection get no preview.
            if (!(eventArgs.MessagingView is I2DProjection projection))
            {
                return;
            }

            // The base points are converted to page coordinates so they can be compared directly
            // with the mouse position.
            Point3D projectedPoint = projection.ConvertProjectToPage(p1);

            projection.ConvertPageToProject(new Point3D(eventArgs.MousePosition.X, eventArgs.MousePosition.Y));

            Point3D projectedPoint2 = projection.ConvertProjectToPage(p2);
            Point3D mousePoint = new Point3D(eventArgs.MousePosition.X, eventArgs.MousePosition.Y);

            double width;

            Side side;

            // Returns the squared distance from the mouse to the base line, and the side the mouse
            // is on, in page units.
            Line2D.Distance2ToPoint(ref projectedPoint, ref projectedPoint2, ref mousePoint, out width, out side, 0.001);

            // The square root turns the squared distance into the preview width; a squared
            // distance of 16 gives a width of 4.
            width = Math.Sqrt(width);

            // c is the corner beside the second base point and d the corner beside the first.
            var changedTuple = CreateRectangle.CreateRectangleLastTwoPoints(projectedPoint, projectedPoint2, mousePoint, width, side);

            Point3D c = changedTuple.Item1;
            Point3D d = changedTuple.Item2;

            // Page coordinates are truncated to whole pixels for drawing.
            Point pt3 = new Point((int)c.X, (int)c.Y);
            Point pt4 = new Point((int)d.X, (int)d.Y);

            Point pt1 = new Point((int)projectedPoint.X, (int)projectedPoint.Y);
            Point pt2 = new Point((int)projectedPoint2.X, (int)projectedPoint2.Y);

            // The order pt1, pt2, pt3, pt4 runs around the rectangle, and the instruction is built
            // as a closed polyline.
            List<Point> points = new List<Point>() { pt1, pt2, pt3, pt4 };

            var instruction = new PolylineDrawingInstruction(eventArgs.MessagingView, points.ToList(), true);

            var instructions = new DrawingInstructionHidingCollection();

            // The outline is pushed as an XOR instruction into a hiding collection and handed to
            // the platform as the cursor drawing.
            instructions.PushInstruction(instruction.Xor());
            platform.DrawCursor(instructions);
        }

        /// <summary>
        /// Create Rectangle's correction at end points by point1 and point2 that are the base line at the each point of <see cref="LineWork"/>.
        /// </summary>
        /// <param name="point1">The first point of the base line.</param>
        /// <param name="point2">The second point of the base line.</param>
        /// <param name="oppositePoint">The point on the opposite side of the rectangle.</param>
        /// <param name="width">The width of the rectangle.</param>
        /// <param name="side">The side of the base line the rectangle lies on.</param>
        /// <returns>The corners opposite to point2 and point1.</returns>
        public static (Point3D, Point3D) CreateRectangleLastTwoPoints(Point3D point1, Point3D point2, Point3D oppositePoint, double width, Side side)
        {
            // The unit direction from point1 to point2 supplies the angle for the perpendicular
            // offset.
            Vector3D lineDirection = new Vector3D(point1, point2);
            lineDirection.Normalize();

            Point3D output = Point3D.Undefined;
            Point3D input = Point3D.Undefined;

            double lineAngle = lineDirection.Angle;

            // Compute the points to create a rectangle on the direction of right.
            if (side == Side.Right)
            {
                // If Angle is measured counterclockwise from the X axis, (sin, -cos) is the unit
                // vector 90° clockwise from the line. For a line along +X with width 2, both new
                // corners lie (0,-2) from their base points.
                output.X = point2.X + width * Math.Sin(lineAngle);
                output.Y = point2.Y - width * Math.Cos(lineAngle);

                input.X = point1.X + width * Math.Sin(lineAngle);
                input.Y = point1.Y - width * Math.Cos(lineAngle);
            }
            // Compute the points to create a rectangle on the direction of left.
            else
            {
                // The left side uses the opposite perpendicular, (-sin, cos).
                output.X = point2.X - width * Math.Sin(lineAngle);
                output.Y = point2.Y + width * Math.Cos(lineAngle);

                input.X = point1.X - width * Math.Sin(lineAngle);
                input.Y = point1.Y + width * Math.Cos(lineAngle);
            }

            // Each new corner starts at the height of the base point beside it.
            output.Z = point2.Z;
            input.Z = point1.Z;

            //If selected 3 points is 3D.
            if (oppositePoint.Is3D && output.Is3D && input.Is3D)
            {
                Vector3D difference = output - input;
                if (difference.X != 0)
                {
                    var xyLineSlope = difference.Z / difference.X;
                    var slopeWithOppositePointX = oppositePoint.X - input.X;
                    var heightWhereSlopeWIthOppositePointX = input.Z + xyLineSlope * slopeWithOppositePointX;
                    var yDistance = oppositePoint.Z - heightWhereSlopeWIthOppositePointX;
                    output.Z += yDistance;
                    input.Z += yDistance;
                }
                else if (difference.Y != 0)
                {
                    var xyLineSlope = difference.Z / difference.Y;
                    var slopeWithOppositePointY = oppositePoint.Y - input.Y;
                    var heightWhereSlopeWIthOppositePointY = input.Z + xyLineSlope * slopeWithOppositePointY;
                    var yDistance = oppositePoint.Z - heightWhereSlopeWIthOppositePointY;
                    output.Z += yDistance;
                    input.Z += yDistance;
                }

            }

            // The result is (corner beside point2, corner beside point1), so the first value
            // follows point2 when the outline is drawn.
            return (output, input);
        }
    }
}
