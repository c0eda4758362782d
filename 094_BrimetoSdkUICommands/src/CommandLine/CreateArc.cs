/*
 * Runs an interactive command-line command that prompts for points, an angle, a radius or a side,
 * turns them into a center, a radius and start and end angles, and adds an arc member to the
 * model. Execute calls GetArcData, which loops over five input modes chosen by a persisted
 * keyword. Each mode method chains its prompts through GetPoint, so later controls take over the
 * first control's coordinate system and UCS, and then passes the points to an ArcInputData
 * factory. The factories move the picked points into the UCS's local frame with the inverse
 * matrix, compute the arc there and transform the center back. Defaults for mode, angle, radius
 * and side are read from command settings and written back only after the arc has been created.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI.Commands.LinestringHelpers;
using Brimeto.Sdk.UI.Commands.LinestringHelpers.EditControls;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Commands;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.License;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.Commands;
using Brimeto.Vce.UI.CommandSubActions;
using Brimeto.Vce.Utils;
using Arc = Brimeto.Vce.ForeignCad.Arc;

namespace Brimeto.Sdk.UI.Commands.CommandLine
{
    /// <summary>
    /// Command entry point. Create and the static Validate methods take no instance state; all
    /// prompting state lives in locals of the async methods.
    /// </summary>
    public class CreateArc : ICommandLineCommand, ILicense
    {
        /// <summary>
        /// Immutable result of an arc computation: a world-space center, a radius, start and end
        /// angles in radians measured in the UCS plane, a normal, and the member container that
        /// will own the arc. Only the static factories can build one, because the constructor is
        /// private.
        /// </summary>
        public class ArcInputData
        {
            /// <summary>
            /// Container that Create adds the new arc to; the mode methods pass the member
            /// management of the view the first point was picked in.
            /// </summary>
            public IMemberManagement MemberManagement { get; private set; }

            /// <summary>
            /// The NaN, Undefined and Invalid initialisers on these properties are always
            /// overwritten by the private constructor.
            /// </summary>
            public Double Radius { get; private set; } = Double.NaN;

            public Double StartAngle { get; private set; } = Double.NaN;

            public Double EndAngle { get; private set; } = Double.NaN;

            public Point3D CenterPoint { get; private set; } = Point3D.Undefined;

            /// <summary>
            /// Row 3 of the UCS matrix when one was supplied, otherwise Vector3D.Invalid, in which
            /// case Create leaves the arc's own normal untouched.
            /// </summary>
            public Vector3D Normal { get; private set; } = Vector3D.Invalid;

            private ArcInputData(IMemberManagement memberManagement, Double radius, Double startAngle, Double endAngle, Point3D center, Vector3D normal)
            {
                this.MemberManagement = memberManagement;
                this.Radius = radius;
                this.StartAngle = startAngle;
                this.EndAngle = endAngle;
                this.CenterPoint = center;
                this.Normal = normal;
            }

            /// <summary>
            /// Fits the circle through three picked points. It always returns true and sets data,
            /// so point sets with no usable fit have to be rejected beforehand by
            /// ValidateStartMiddleEnd, which applies the same view conversion.
            /// </summary>
            public static Boolean CreateDataByStartMiddleEnd(IMemberManagement memberManagement, Point3D start, Point3D middle, Point3D end, Double elevation, Matrix4D matrix, out ArcInputData data)
            {
                data = null;

                // Points arrive in world coordinates; converting them with the inverse matrix puts
                // them in the UCS frame, so the angles below are measured in that plane.
                if (matrix != null)
                {
                    (start, middle, end) = CreateArc.ConvertPointsFromView(matrix, start, middle, end);
                }

                // Only the center, the radius and the turning sense are used; the last two outputs
                // are discarded.
                Brimeto.Vce.Geometry.Arc.GetThreePointArcProperties(start, middle, end, out Point3D centerPointForStartMiddleEnd, out Double radiusForStartMiddleEnd, out Boolean isClockwiseForStartMiddleEnd, out Boolean _, out Double _);

                Vector3D directionFromCenter;
                Double startAngleForStartMiddleEnd;
                Double endAngleForStartMiddleEnd;
                // For a clockwise pick order the roles swap: the start angle comes from the end
                // point and the end angle from the start point, so StartAngle to EndAngle runs in
                // one fixed turning sense whichever way the user picked.
                if (isClockwiseForStartMiddleEnd)
                {
                    directionFromCenter = end - centerPointForStartMiddleEnd;
                    startAngleForStartMiddleEnd = directionFromCenter.Angle;
                    directionFromCenter = start - centerPointForStartMiddleEnd;
                    endAngleForStartMiddleEnd = directionFromCenter.Angle;
                }
                else
                {
                    directionFromCenter = start - centerPointForStartMiddleEnd;
                    startAngleForStartMiddleEnd = directionFromCenter.Angle;
                    directionFromCenter = end - centerPointForStartMiddleEnd;
                    endAngleForStartMiddleEnd = directionFromCenter.Angle;
                }

                // The local center height is replaced by the elevation (0.0 from every caller
                // here), falling back to 0.0 for NaN or infinity. The center is then mapped back
                // to world coordinates with the forward matrix.
                centerPointForStartMiddleEnd.Z = elevation.IsInfinityOrNaN() ? 0.0 : elevation;
                if (matrix != null)
                {
                    Matrix4D.TransformPoint(matrix, ref centerPointForStartMiddleEnd);
                }
                data = new ArcInputData(memberManagement, radiusForStartMiddleEnd, startAngleForStartMiddleEnd, endAngleForStartMiddleEnd, centerPointForStartMiddleEnd, matrix != null ? matrix.Row(3) : Vector3D.Invalid);
                return true;
            }

            /// <summary>
            /// Builds an arc from a start point, a center and an end point. Returns false with data
            /// null when the center does not lie on the chord's perpendicular bisector.
            /// </summary>
            public static Boolean CreateDataByStartCenterEnd(IMemberManagement memberManagement, Point3D start, Point3D center, Point3D end, Double elevation, Matrix4D matrix, out ArcInputData data)
            {
                data = null;

                if (matrix != null)
                {
                    (start, center, end) = CreateArc.ConvertPointsFromView(matrix, start, center, end);
                }
                // Inverse yields the chord length and unit direction. Traversing half that length
                // gives the chord midpoint, and rotating the direction 90° right gives the
                // bisector that the center must lie on within GeomConstants.D3, the same test
                // ValidateStartCenterEnd makes.
                Double length = Line2D.Inverse(start, end, out Vector3D dir);
                Line2D.Traverse(start, dir, length / 2.0, out Point3D point3DProject);
                dir.Rotate90(Side.Right);
                if (Line2D.Distance2ToPoint(point3DProject, dir, center) >= GeomConstants.D3)
                {
                    return false;
                }
                Vector3D vector = end - center;
                Double length2 = vector.Length;
                vector = start - center;
                // Both angles come straight from the picked points, so the arc runs from start to
                // end with no swap.
                Double startAngle = vector.Angle;
                vector = end - center;
                Double endAngle = vector.Angle;

                center.Z = elevation.IsInfinityOrNaN() ? 0.0 : elevation;
                if (matrix != null)
                {
                    Matrix4D.TransformPoint(matrix, ref center);
                }
                // The radius is the center-to-end distance, so it can differ slightly from the
                // center-to-start distance when the center is only within tolerance of the
                // bisector.
                data = new ArcInputData(memberManagement, length2, startAngle, endAngle, center, matrix != null ? matrix.Row(3) : Vector3D.Invalid);
                return true;
            }

            /// <summary>
            /// Builds an arc from a center, a start point and a signed sweep angle in radians; it
            /// always returns true and sets data.
            /// </summary>
            public static Boolean CreateDataByCenterStartAngle(IMemberManagement memberManagement, Point3D center, Point3D start, Double angle, Double elevation, Matrix4D matrix, out ArcInputData data)
            {
                // The sign is flipped first, so a positive input angle becomes negative here and
                // takes the else branch.
                angle = -angle;
                if (matrix != null)
                {
                    (start, center, _) = CreateArc.ConvertPointsFromView(matrix, start, center, Point3D.Undefined);
                }

                // The radius is the center-to-start distance; dir is then recomputed from the same
                // points, so it holds the same vector.
                Vector3D dir = start - center;
                Double radius = dir.Length;
                dir = start - center;
                Double startAngleForCenterStartAngle;
                Double endAngleForCenterStartAngle;
                // In both branches StartAngle is below EndAngle by the absolute sweep. Example:
                // with the start direction at 0, an input of -π/2 gives angle = π/2, so the arc
                // runs from 0 to π/2. An input of +π/2 gives angle = -π/2, so the arc runs from
                // -π/2 to 0 and the picked point becomes the end.
                if (angle > 0.0)
                {
                    startAngleForCenterStartAngle = dir.Angle;
                    endAngleForCenterStartAngle = startAngleForCenterStartAngle + angle;
                }
                else
                {
                    dir = start - center;
                    endAngleForCenterStartAngle = dir.Angle;
                    startAngleForCenterStartAngle = endAngleForCenterStartAngle + angle;
                }

                center.Z = elevation.IsInfinityOrNaN() ? 0.0 : elevation;
                if (matrix != null)
                {
                    Matrix4D.TransformPoint(matrix, ref center);
                }
                data = new ArcInputData(memberManagement, radius, startAngleForCenterStartAngle, endAngleForCenterStartAngle, center, matrix != null ? matrix.Row(3) : Vector3D.Invalid);
                return true;
            }

            /// <summary>
            /// Builds an arc from two chord end points and a signed included angle in radians. As
            /// in the center-start-angle mode, the input sign is flipped before use.
            /// </summary>
            public static Boolean CreateDataByStartEndAngle(IMemberManagement memberManagement, Point3D start, Point3D end, Double angle, Double elevation, Matrix4D matrix, out ArcInputData data)
            {
                angle = -angle;
                data = null;

                if (matrix != null)
                {
                    (start, end, _) = CreateArc.ConvertPointsFromView(matrix, start, end, Point3D.Undefined);
                }

                Double length = Line2D.Inverse(start, end, out Vector3D dir);
                // A half chord of at most GeomConstants.D3 leaves no usable arc, so data stays
                // null and false is returned; ValidateTwoPointDistance applies the same limit by
                // default.
                if (length / 2.0 <= GeomConstants.D3)
                {
                    return false;
                }
                Line2D.Traverse(start, dir, length / 2.0, out Point3D point3DProject);
                Point3D center;
                Double radius;
                Double startAngle;
                Double endAngle;
                // An angle within 0.001 rad of ±π is a half circle: the center is the chord
                // midpoint and the radius is half the chord. The chord direction, reversed for
                // positive angles, decides which half is drawn.
                if (Math.Abs(Math.Abs(angle) - Math.PI) < 0.001)
                {
                    center = point3DProject;
                    radius = length / 2.0;
                    if (angle > 0.0)
                    {
                        dir.Rotate180();
                    }
                    startAngle = dir.Angle;
                    endAngle = startAngle + Math.PI;
                }
                else if (angle < 0.0)
                {
                    // For negative angles (after the flip) the center goes right of the chord for
                    // sweeps up to π and left of it for larger ones, because a sweep beyond π puts
                    // the center on the arc's own side of the chord.
                    if (Math.Abs(angle) > Math.PI)
                    {
                        dir.Rotate90(Side.Left);
                    }
                    else
                    {
                        dir.Rotate90(Side.Right);
                    }
                    // The distance from midpoint to center is (L/2)/tan(|angle|/2), taken as an
                    // absolute value because tan turns negative beyond π/2 of the half angle.
                    // Example: a chord of 10 and an angle of π/2 give 5/tan(π/4) = 5, so the
                    // radius is √(5²+5²) ≈ 7.07.
                    Line2D.Traverse(point3DProject, dir, Math.Abs(length / 2.0 / Math.Tan(Math.Abs(angle / 2.0))), out center);
                    Vector3D vector = start - center;
                    radius = vector.Length;
                    vector = end - center;
                    // In this branch the start angle is taken from the end point and the end angle
                    // from the start point, the reverse of the positive branch below.
                    startAngle = vector.Angle;
                    vector = start - center;
                    endAngle = vector.Angle;
                }
                else
                {
                    // Positive angles mirror the negative case: the center goes left of the chord
                    // up to π and right of it beyond.
                    if (Math.Abs(angle) > Math.PI)
                    {
                        dir.Rotate90(Side.Right);
                    }
                    else
                    {
                        dir.Rotate90(Side.Left);
                    }
                    Line2D.Traverse(point3DProject, dir, Math.Abs(length / 2.0 / Math.Tan(Math.Abs(angle / 2.0))), out center);
                    Vector3D vector = start - center;
                    radius = vector.Length;
                    vector = start - center;
                    startAngle = vector.Angle;
                    vector = end - center;
                    endAngle = vector.Angle;
                }
                center.Z = elevation.IsInfinityOrNaN() ? 0.0 : elevation;
                if (matrix != null)
                {
                    Matrix4D.TransformPoint(matrix, ref center);
                }
                data = new ArcInputData(memberManagement, radius, startAngle, endAngle, center, matrix != null ? matrix.Row(3) : Vector3D.Invalid);
                return true;
            }

            /// <summary>
            /// Builds an arc of the given radius through two points, with its center on the chosen
            /// side. It always returns true, so ValidateRadius has to ensure the radius exceeds
            /// half the chord, which keeps the square root below real.
            /// </summary>
            public static Boolean CreateDataByStartEndRadius(IMemberManagement memberManagement, Point3D start, Point3D end, Double radius, Side side, Double elevation, Matrix4D matrix, out ArcInputData data)
            {
                data = null;

                if (matrix != null)
                {
                    (start, end, _) = CreateArc.ConvertPointsFromView(matrix, start, end, Point3D.Undefined);
                }
                Double length = Line2D.Inverse(start, end, out Vector3D dir);
                Line2D.Traverse(start, dir, length / 2.0, out Point3D point3DProject);
                // Side.Right rotates the bisector direction right; any other value rotates it
                // left.
                if (side == Side.Right)
                {
                    dir.Rotate90(Side.Right);
                }
                else
                {
                    dir.Rotate90(Side.Left);
                }
                // The center sits on the perpendicular bisector at √(r² − (L/2)²) from the
                // midpoint. Example: a chord of 6 and a radius of 5 give √(25 − 9) = 4.
                Line2D.Traverse(point3DProject, dir, Math.Sqrt(Math.Pow(radius, 2.0) - Math.Pow(length / 2.0, 2.0)), out Point3D center);
                Vector3D vector = start - center;
                // The angles are taken from start and then end, with no swap for either side.
                Double startAngle = vector.Angle;
                vector = end - center;
                Double endAngle = vector.Angle;

                center.Z = elevation.IsInfinityOrNaN() ? 0.0 : elevation;
                if (matrix != null)
                {
                    Matrix4D.TransformPoint(matrix, ref center);
                }
                data = new ArcInputData(memberManagement, radius, startAngle, endAngle, center, matrix != null ? matrix.Row(3) : Vector3D.Invalid);
                return true;
            }
        }

        /// <summary>
        /// Mode keyword values. They are persisted under typeKeyCreateArc, so changing a value
        /// means a previously stored mode no longer matches any keyword.
        /// </summary>
        private const String ArcTypeStartMiddleEnd = "StartMiddleEnd";
        private const String ArcTypeStartCenterEnd = "StartCenterEnd";
        private const String ArcTypeCenterAngleForward = "MiddleStartAngle";
        private const String ArcTypeStartEndAngle = "StartEndAngle";
        private const String ArcTypeStartEndRadius = "StartEndRadius";

        /// <summary>
        /// Stored values for the side default: SetArcSideDefaultForStartEndRadius writes one of
        /// these two, and GetSideOfArc reads it back as a keyword value.
        /// </summary>
        private const String sideLeft = "left";
        private const String sideRight = "right";

        /// <summary>
        /// Settings keys for the persisted mode, angle, radius and side. The angle key is shared by
        /// the center-start-angle and start-end-angle modes, so an angle saved in one mode becomes
        /// the default in the other.
        /// </summary>
        private const String typeKeyCreateArc = "CommandLineCreateArc_Constant_Mode";
        private const String angleValueCreateArc = "CommandLineCreateArc_Constant_Angle";
        private const String radiusValueCreateArc = "CommandLineCreateArc_Constant_Radius";
        private const String sideValueCreateArc = "CommandLineCreateArc_Constant_Side";

        public String ImageName => "create-arc.png";

        public String Key => "1CDF8E35-55EB-4433-884C-B4EF975AD348";

        public String CommandName => StringTable.CommandLine_CreateArc_CommandName;

        public String Caption => StringTable.CommandLine_CreateArc_Caption;

        public String HelpTopic => "COMMANDLINE-CREATE-ARC";

        public System.Action CommandCancelledAction { get; set; }

        /// <summary>
        /// Rejects the command with a console message when there is no assumed project. Otherwise
        /// it clears the selection, collects arc input and, if the input was completed, hands
        /// creation to the observer. Returns the arc or null.
        /// </summary>
        public async Task<Object> Execute(ICommandLineCommandPlatform platform, IPlatformActionObserver observer)
        {
            if (platform.ClientSupport.InputSettings.AssumedProject == null)
            {
                platform.WriteToConsole(StringTable.CreateArc_Execute_Project_required_to_create_arc);
                return null;
            }

            platform.ClientSupport.GlobalSelection.ClearSelection();

            // The tuple holds the arc data, which is null when input was cancelled, and the action
            // that saves defaults.
            var(arcData, saveDefaultValue) = await GetArcData(platform);
            Arc arc = null;
            if (arcData != null)
            {
                // Creation and the saving of defaults both run inside the callback passed to
                // OnNext, so defaults are stored only when an arc is made. Because arc is assigned
                // there, the returned value is non-null only if the observer has run the callback
                // before this method returns.
                observer.OnNext(() =>
                                {
                                    // The arc gets no name and takes its layer, color and line
                                    // style from the platform's current selections.
                                    arc = CreateArc.Create(arcData, String.Empty, platform.SelectedLayerSerialNumber, platform.SelectedColor, platform.SelectedLinestyleSerialNumber);
                                    saveDefaultValue?.Invoke();
                                });
            }

            return arc;
        }

        /// <summary>
        /// Keeps prompting while the command runs, dispatching on the current mode keyword. A mode
        /// method returns early when the user picks another mode keyword at its first prompt; the
        /// check after the switch then sees a changed keyword and loops to run the new mode.
        /// Returns the last data (null on cancel) and a save action.
        /// </summary>
        private static async Task<(ArcInputData, Action)> GetArcData(ICommandLineCommandPlatform platform)
        {
            ArcInputData data = null;
            var modeKeywords = GetModeKeyword(platform.ClientSupport.CommandSettings);
            Action saveData = null;

            while (platform.CommandRunning)
            {
                var modeKeyword = modeKeywords.CurrentKeyword.Value;
                switch (modeKeyword)
                {
                    case ArcTypeStartMiddleEnd:
                        data = await GetArcData_StartMiddleEnd(platform, modeKeywords);
                        break;
                    case ArcTypeStartCenterEnd:
                        data = await GetArcData_StartCenterEnd(platform, modeKeywords);
                        break;
                    case ArcTypeCenterAngleForward:
                        (data, saveData) = await GetArcData_CenterStartAngle(platform, modeKeywords);
                        break;
                    case ArcTypeStartEndAngle:
                        (data, saveData) = await GetArcData_StartEndAngle(platform, modeKeywords);
                        break;
                    case ArcTypeStartEndRadius:
                        (data, saveData) = await GetArcData_StartEndRadius(platform, modeKeywords);
                        break;
                }

                // An unchanged keyword means the mode finished or was cancelled rather than
                // switched, so the loop ends.
                if (modeKeywords.CurrentKeyword.Equals(modeKeyword))
                {
                    break;
                }
            }

            // The save action stores the mode-specific defaults, if any, and then the final mode
            // keyword; Execute calls it only after creating the arc.
            return (data, () =>
                          {
                              saveData?.Invoke();
                              SetModeKeyword(platform.ClientSupport.CommandSettings, modeKeywords.CurrentKeyword.Value);
                          });
        }

        /// <summary>
        /// Adds a new arc member to arcData.MemberManagement and copies the geometry onto it.
        /// Thickness is forced to 0 and Weight to -1. An empty name or a line style of 0 leaves
        /// those properties as Add created them, and an invalid normal leaves the arc's normal as
        /// it was.
        /// </summary>
        public static Arc Create(ArcInputData arcData, String name, UInt32 layer, Color color, UInt32 lineStyle)
        {
            var arc = (Arc)arcData.MemberManagement.Add(typeof(Arc));
            if (!String.IsNullOrEmpty(name))
            {
                arc.Name = name;
            }
            arc.Thickness = 0.0;
            arc.Color = color;
            arc.Weight = -1;
            arc.Layer = layer;
            if (lineStyle != 0)
            {
                arc.LineStyle = lineStyle;
            }
            if (arcData.Normal.IsValid)
            {
                arc.Normal = arcData.Normal;
            }
            arc.Radius = arcData.Radius;
            arc.CenterPoint = arcData.CenterPoint;
            arc.StartAngle = arcData.StartAngle;
            arc.EndAngle = arcData.EndAngle;
            return arc;
        }

        /// <summary>
        /// Prompts for start, middle and end points. Only the start prompt offers the mode
        /// keywords, so the mode can be switched only there. Each later control is seeded from the
        /// previous one, so all three points share its locked coordinate system and UCS. Returns
        /// null when any prompt yields no point.
        /// </summary>
        private static async Task<ArcInputData> GetArcData_StartMiddleEnd(ICommandLineCommandPlatform platform, KeywordGroup modeKeywords)
        {
            ICoordinateEditControl coordianteEditS = null;
            var start = await GetPoint(platform, StringTable.CommandLine_CreateArc_Prompt_StartPoint, c =>
            {
                coordianteEditS = SetCursorStyleAndLockCoordinateSystemAndLockMatrix(c);
            }, null, modeKeywords);

            // An undefined start covers both cancellation and a mode switch; GetArcData tells them
            // apart by the current keyword.
            if (start.IsUndefined)
            {
                return null;
            }

            // The member container comes from the window the start point was clicked in, or from
            // the assumed cursor-supporting view when there is no such window.
            var cursorSupportingView = coordianteEditS?.ClickWindow?.GetViewMemberManagement() ?? platform.ClientSupport.InputSettings.AssumedCursorSupportingView.GetViewMemberManagement();

            ICoordinateEditControl coordianteEditM = null;
            var middle = await GetPoint(platform, StringTable.CommandLine_CreateArc_Prompt_MiddlePoint, c =>
            {
                coordianteEditM = SetCursorStyleAndLockCoordinateSystemAndLockMatrix(c, coordianteEditS) as ICoordinateEditControl;
            }, c =>
             {
                 return true;
             });

            if (middle.IsUndefined)
            {
                return null;
            }

            ICoordinateEditControl coordianteEditE = null;
            var end = await GetPoint(platform, StringTable.CommandLine_CreateArc_Prompt_EndPoint, c =>
            {
                coordianteEditE = SetCursorStyleAndLockCoordinateSystemAndLockMatrix(c, coordianteEditM) as ICoordinateEditControl;
            },
            c =>
            {
                return true;
            });

            if (end.IsUndefined)
            {
                return null;
            }

            // The arc is computed in the last control's locked UCS, or its result UCS if none is
            // locked. The boolean result is ignored because this factory always returns true.
            ArcInputData.CreateDataByStartMiddleEnd(cursorSupportingView, start, middle, end, 0.0, coordianteEditE.LockedUCS ?? coordianteEditE.ResultUCS, out var data);
            return data;
        }

        /// <summary>
        /// Same chained-prompt flow as the start-middle-end mode, with the second point used as the
        /// center.
        /// </summary>
        private static async Task<ArcInputData> GetArcData_StartCenterEnd(ICommandLineCommandPlatform platform, KeywordGroup modeKeywords)
        {
            ICoordinateEditControl coordianteEditS = null;
            var start = await GetPoint(platform, StringTable.CommandLine_CreateArc_Prompt_StartPoint, c =>
            {
                coordianteEditS = SetCursorStyleAndLockCoordinateSystemAndLockMatrix(c);
            }, null, modeKeywords);

            if (start.IsUndefined)
            {
                return null;
            }

            var cursorSupportingView = coordianteEditS?.ClickWindow?.GetViewMemberManagement() ?? platform.ClientSupport.InputSettings.AssumedCursorSupportingView.GetViewMemberManagement();

            ICoordinateEditControl coordianteEditC = null;
            // c => true accepts every point, and passing null for the keywords means the mode
            // cannot be switched at this prompt.
            var center = await GetPoint(platform, StringTable.CommandLine_CreateArc_Prompt_CenterPoint, c =>
            {
                coordianteEditC = SetCursorStyleAndLockCoordinateSystemAndLockMatrix(c, coordianteEditS) as ICoordinateEditControl;
            }, c => true, null);

            if (center.IsUndefined)
            {
                return null;
            }

            ICoordinateEditControl coordianteEditE = null;
            var end = await GetPoint(platform, StringTable.CommandLine_CreateArc_Prompt_EndPoint, c =>
            {
                coordianteEditE = SetCursorStyleAndLockCoordinateSystemAndLockMatrix(c, coordianteEditC) as ICoordinateEditControl;
            },
            c =>
            {
                return true;
            });

            if (end.IsUndefined)
            {
                return null;
            }

            // The factory's false result is not checked; data then stays null, and no arc is
            // created.
            ArcInputData.CreateDataByStartCenterEnd(cursorSupportingView, start, center, end, 0.0,
                             coordianteEditE.LockedUCS ?? coordianteEditE.ResultUCS, out var data);
            return data;
        }

        /// <summary>
        /// Prompts for a center, a start point and a sweep angle. Returns a save action that stores
        /// the angle as the next default.
        /// </summary>
        private static async Task<(ArcInputData, Action)> GetArcData_CenterStartAngle(ICommandLineCommandPlatform platform, KeywordGroup modeKeywords)
        {
            ICoordinateEditControl coordianteEdit = null;
            var center = await GetPoint(platform, StringTable.CommandLine_CreateArc_Prompt_CenterPoint, c =>
            {
                coordianteEdit = SetCursorStyleAndLockCoordinateSystemAndLockMatrix(c);
            }, null, modeKeywords);

            if (center.IsUndefined)
            {
                return (null, null);
            }

            var cursorSupportingView = coordianteEdit?.ClickWindow?.GetViewMemberManagement() ?? platform.ClientSupport.InputSettings.AssumedCursorSupportingView.GetViewMemberManagement();

            var start = await GetPoint(platform, StringTable.CommandLine_CreateArc_Prompt_StartPoint, c =>
            {
                // The returned control is not kept, so every later prompt in this mode is chained
                // to the center's control.
                SetCursorStyleAndLockCoordinateSystemAndLockMatrix(c, coordianteEdit);
            }, c =>
             {
                 return true;
             });

            if (start.IsUndefined)
            {
                return (null, null);
            }

            // The angle control measures from the center-to-start direction and has its
            // ArcSegmentStart set to the picked start point.
            var angle = await GetAngle(platform, c =>
            {
                SetCursorStyleAndLockCoordinateSystemAndLockMatrix(c, coordianteEdit);
                c.ZeroDirection = new Vector3D(center, start);
                c.ArcSegmentStart = start;
            });

            if (Double.IsNaN(angle))
            {
                return (null, null);
            }

            // The center's control supplies the UCS for the whole arc.
            ArcInputData.CreateDataByCenterStartAngle(cursorSupportingView, center, start, angle, 0.0,
                              coordianteEdit.LockedUCS ?? coordianteEdit.ResultUCS, out var data);

            return (data, () =>
            {
                SetAngleDefaultForCenterStartAngle(platform.ClientSupport.CommandSettings, angle);
            });
        }

        /// <summary>
        /// Prompts for start, end and included angle. The angle's zero direction is row 1 of the
        /// locked UCS when one is locked, otherwise the vector (0, 1).
        /// </summary>
        private static async Task<(ArcInputData, Action)> GetArcData_StartEndAngle(ICommandLineCommandPlatform platform, KeywordGroup modeKeywords)
        {
            ICoordinateEditControl coordianteEdit = null;
            var start = await GetPoint(platform, StringTable.CommandLine_CreateArc_Prompt_StartPoint, c =>
            {
                coordianteEdit = SetCursorStyleAndLockCoordinateSystemAndLockMatrix(c);
            },
            null, modeKeywords);

            if (start.IsUndefined)
            {
                return (null, null);
            }

            var cursorSupportingView = coordianteEdit?.ClickWindow?.GetViewMemberManagement() ?? platform.ClientSupport.InputSettings.AssumedCursorSupportingView.GetViewMemberManagement();

            var end = await GetPoint(platform, StringTable.CommandLine_CreateArc_Prompt_EndPoint, c =>
            {
                SetCursorStyleAndLockCoordinateSystemAndLockMatrix(c, coordianteEdit);
            }, c =>
             {
                 return true;
             });

            if (end.IsUndefined)
            {
                return (null, null);
            }

            var angle = await GetAngle(platform, c =>
              {
                  SetCursorStyleAndLockCoordinateSystemAndLockMatrix(c, coordianteEdit);

                  if (c.LockedUCS != null)
                  {
                      c.ZeroDirection = c.LockedUCS.Row(1);
                  }
                  else
                  {
                      c.ZeroDirection = new Vector3D(0.0, 1.0);
                  }
              });

            if (Double.IsNaN(angle))
            {
                return (null, null);
            }

            ArcInputData.CreateDataByStartEndAngle(cursorSupportingView, start, end, angle, 0.0,
                              coordianteEdit.LockedUCS ?? coordianteEdit.ResultUCS, out var data);

            return (data, () =>
            {
                // Saved under the same key as the center-start-angle mode.
                SetAngleDefaultForCenterStartAngle(platform.ClientSupport.CommandSettings, angle);
            });
        }

        /// <summary>
        /// Prompts for start, end, radius and side, and returns a save action that stores the
        /// radius and side defaults.
        /// </summary>
        private static async Task<(ArcInputData, Action)> GetArcData_StartEndRadius(ICommandLineCommandPlatform platform, KeywordGroup modeKeywords)
        {
            ICoordinateEditControl coordianteEdit = null;
            var start = await GetPoint(platform, StringTable.CommandLine_CreateArc_Prompt_StartPoint, c =>
            {
                coordianteEdit = SetCursorStyleAndLockCoordinateSystemAndLockMatrix(c);
            },
            null, modeKeywords);

            if (start.IsUndefined)
            {
                return (null, null);
            }

            var cursorSupportingView = coordianteEdit?.ClickWindow?.GetViewMemberManagement() ?? platform.ClientSupport.InputSettings.AssumedCursorSupportingView.GetViewMemberManagement();

            var end = await GetPoint(platform, StringTable.CommandLine_CreateArc_Prompt_EndPoint, c =>
            {
                SetCursorStyleAndLockCoordinateSystemAndLockMatrix(c, coordianteEdit);
            }, c =>
             {
                 return true;
             });

            if (end.IsUndefined)
            {
                return (null, null);
            }

            // NaN means the radius prompt ended without a value.
            var radius = await GetRadius(platform, p =>
            {
                SetCursorStyleAndLockCoordinateSystemAndLockMatrix(p, coordianteEdit);
            }, start, end);

            if (Double.IsNaN(radius))
            {
                return (null, null);
            }

            // Side.None means the side prompt ended without a side, for example because the
            // command stopped.
            var side = await GetSideOfArc(platform);
            if (side == Side.None)
            {
                return (null, null);
            }

            ArcInputData.CreateDataByStartEndRadius(cursorSupportingView, start, end, radius, side, 0.0,
                        coordianteEdit.LockedUCS ?? coordianteEdit.ResultUCS, out var data);

            return (data, () =>
            {
                SetRadiusDefaultForStartEndRadius(platform.ClientSupport.CommandSettings, radius);
                SetArcSideDefaultForStartEndRadius(platform.ClientSupport.CommandSettings, side);
            });
        }

        /// <summary>
        /// Prompts until a point is entered, the response is Handled, the mode changes or the
        /// command stops. The last three all return Point3D.Undefined, which callers treat as an
        /// abort. Keywords are offered only when modeKeywords is given.
        /// </summary>
        private static async Task<Point3D> GetPoint(ICommandLineCommandPlatform platform, String prompt, Action<ICoordinateEditControl> additionalSetup, Func<ICoordinateEditControl, Boolean> additionalValidate, KeywordGroup modeKeywords = null)
        {
            // Projection-plane transforms are switched off before the caller's setup runs, so the
            // caller's setup can still override them.
            System.Action<ICoordinateEditControl> setupAction = c =>
            {
                c.ProjectionPlaneTransform_Input = false;
                c.ProjectionPlaneTransform_Output = false;
                additionalSetup?.Invoke(c);
            };

            while (platform.CommandRunning)
            {
                IPlatformResponse<Point3D, ICoordinateEditControl> responseCoordinate;
                if (modeKeywords == null)
                {
                    responseCoordinate = await platform.GetCoordinate(prompt, setupAction, additionalValidate, null);
                }
                else
                {
                    responseCoordinate = await platform.GetCoordinateOrKeyword(prompt, modeKeywords.ToArray(),
                                                                       response: null,
                                                                       setupAction, additionalValidate);
                }

                if (responseCoordinate.Status == PlatformResponseStatus.Handled)
                {
                    return Point3D.Undefined;
                }
                else if (responseCoordinate.Status == PlatformResponseStatus.Success)
                {
                    // A successful pick with no click window gets the assumed cursor-supporting
                    // view, so the later ClickWindow lookups in the mode methods find a view.
                    responseCoordinate.Control.ClickWindow = responseCoordinate.Control.ClickWindow ?? platform.ClientSupport.InputSettings.AssumedCursorSupportingView;
                    return responseCoordinate.Value;
                }
                else if (responseCoordinate.Status == PlatformResponseStatus.Success_InputKeyword)
                {
                    // Choosing the mode that is already active does nothing and the prompt
                    // repeats. A different mode accepted by SetCurrentKeyword ends this prompt so
                    // GetArcData can restart in that mode. Any other keyword prints an error and
                    // re-prompts.
                    if (modeKeywords == null || !modeKeywords.CurrentKeyword.Equals(responseCoordinate.Keyword.Value))
                    {
                        if (modeKeywords != null && modeKeywords.SetCurrentKeyword(responseCoordinate.Keyword.Value))
                        {
                            return Point3D.Undefined;
                        }

                        platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidKeyword);
                    }
                }
                else
                {
                    // Any other status is treated as impossible and raises an exception.
                    throw new Exception(StringTable.CommandLine_Common_Error_Unreachable);
                }
            }

            return Point3D.Undefined;
        }

        /// <summary>
        /// Asks for an angle, offering the stored angle as the default when one exists (NaN means
        /// none). Returns NaN for any status other than Success.
        /// </summary>
        private static async Task<Double> GetAngle(ICommandLineCommandPlatform platform, Action<IAngularEditControl> additionalSetup)
        {
            var defaultAngle = GetAngleDefaultForCenterStartAngle(platform.ClientSupport.CommandSettings);

            System.Action<IAngularEditControl> setupAction = theEdit =>
            {
                theEdit.ProjectionPlaneTransform_Input = false;
                theEdit.ProjectionPlaneTransform_Output = false;
                additionalSetup?.Invoke(theEdit);
            };

            IPlatformResponse<Double, IAngularEditControl> responseAngle;
            if (!Double.IsNaN(defaultAngle))
            {
                responseAngle = await platform.GetAngleOrDefaultAngle(StringTable.CommandLine_Common_Prompt_EnterAngle, defaultAngle, setupAction, theAngularEdit => true, null);
            }
            else
            {
                responseAngle = await platform.GetAngle(StringTable.CommandLine_Common_Prompt_EnterAngle, setupAction, theAngularEdit => true, null);
            }

            if (responseAngle.Status == PlatformResponseStatus.Success)
            {
                return responseAngle.Value;
            }

            return Double.NaN;
        }

        /// <summary>
        /// Asks for a radius, offering the stored radius as the default when one exists (NaN means
        /// none). Returns NaN for any status other than Success.
        /// </summary>
        private static async Task<Double> GetRadius(ICommandLineCommandPlatform platform, Action<IDistanceEditControl> additionalSetup, Point3D start, Point3D end)
        {
            var defaultRadius = GetRadiusDefaultForStartEndRadius(platform.ClientSupport.CommandSettings);

            System.Action<IDistanceEditControl> setupAction = theEdit =>
            {
                theEdit.ProjectionPlaneTransform_Input = false;
                theEdit.ProjectionPlaneTransform_Output = false;
                additionalSetup?.Invoke(theEdit);
            };

            IPlatformResponse<Double, IDistanceEditControl> responseDistance;
            if (!Double.IsNaN(defaultRadius))
            {
                responseDistance = await platform.GetDistanceOrDefaultDistance(StringTable.CommandLine_Common_Prompt_EnterRadius, defaultRadius,
                                                                                          setupAction, theEdit => true, null);
            }
            else
            {
                responseDistance = await platform.GetDistance(StringTable.CommandLine_Common_Prompt_EnterRadius,
                                                              setupAction, theEdit => true, null);
            }

            if (responseDistance.Status == PlatformResponseStatus.Success)
            {
                return responseDistance.Value;
            }

            return Double.NaN;
        }

        /// <summary>
        /// Asks for the side that CreateDataByStartEndRadius places the center on. The default is
        /// Left when the stored keyword value equals the Left caption, otherwise Right. A chosen
        /// side or a recognised keyword returns at once, an unknown keyword re-prompts, and any
        /// other status returns Side.None.
        /// </summary>
        private static async Task<Side> GetSideOfArc(ICommandLineCommandPlatform platform)
        {
            var arcSide = GetSideOfArc(platform.ClientSupport.CommandSettings);
            String currentKeyword = arcSide.CurrentKeyword.Value;
            Side defautSide = currentKeyword.Equals(StringTable.CommandLineWindowViewModel_GetSideOrDefaultSideOrKeyword_Left) ? Side.Left : Side.Right;

            while (platform.CommandRunning)
            {
                var respondeSide = await platform.GetSideOrDefaultSideOrKeyword(StringTable.CommandLine_Common_Prompt_ArcSide, null, arcSide.ToArray(), defautSide, null, null);

                if (respondeSide.Status == PlatformResponseStatus.Success)
                {
                    return respondeSide.Value;
                }

                if (respondeSide.Status == PlatformResponseStatus.Success_InputKeyword)
                {
                    if (respondeSide.Keyword.Equals(StringTable.CommandLineWindowViewModel_GetSideOrDefaultSideOrKeyword_Left))
                    {
                        return Side.Left;
                    }
                    else if (respondeSide.Keyword.Equals(StringTable.CommandLineWindowViewModel_GetSide_Right))
                    {
                        return Side.Right;
                    }
                    else
                    {
                        platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidKeyword);
                    }
                }
                else
                {
                    return Side.None;
                }
            }

            return Side.None;
        }

        /// <summary>
        /// First control in a chain: it only sets the star cursor and returns the same control, so
        /// the caller can keep it as the source for later prompts.
        /// </summary>
        private static ICoordinateEditControl SetCursorStyleAndLockCoordinateSystemAndLockMatrix(ICoordinateEditControl controller)
        {
            controller.CursorStyle = CursorStyle.Star;
            return controller;
        }

        /// <summary>
        /// Copies the previous control's frame onto the next one: its result coordinate system or,
        /// if there is none, its locked one; likewise its result UCS or locked UCS. It also passes
        /// on the previous validation function and anchor point where the new control supports
        /// them. When the previous control has no result, it must implement the interface it is
        /// cast to, or the cast throws.
        /// </summary>
        private static IAllowCoordinateMouseInput SetCursorStyleAndLockCoordinateSystemAndLockMatrix(IAllowCoordinateMouseInput controller, ICoordinateEditControl previous)
        {
            controller.CursorStyle = CursorStyle.Star;

            if (controller is IMouseInputProperties mouse)
            {
                mouse.LockedCoordinateSystem = previous.ResultCoordinateSystem ?? ((IMouseInputProperties)previous).LockedCoordinateSystem;
                CommandHelper.SetValidateMoustInputFuncByPrevious(mouse, previous);
            }

            controller.LockedUCS = previous.ResultUCS ?? ((IAllowCoordinateMouseInput)previous).LockedUCS;

            if (controller is IAllowAnchorPointInput mouseAnchor)
            {
                mouseAnchor.SetAnchorPointFromCoordinateControl(previous);
            }

            return controller;
        }

        /// <summary>
        /// Maps world points into the matrix's local frame with its inverse. An undefined end is
        /// left as it is, which lets two-point callers pass Point3D.Undefined as the third point
        /// and discard it.
        /// </summary>
        private static (Point3D, Point3D, Point3D) ConvertPointsFromView(Matrix4D matrix, Point3D start, Point3D middle, Point3D end)
        {
            var matrixInverse = Matrix4D.Inverse(matrix);
            Matrix4D.TransformPoint(matrixInverse, ref start);
            Matrix4D.TransformPoint(matrixInverse, ref middle);
            if (!end.IsUndefined)
            {
                Matrix4D.TransformPoint(matrixInverse, ref end);
            }
            return (start, middle, end);
        }

        /// <summary>
        /// Accepts only points with at least three dimensions and writes an error otherwise.
        /// </summary>
        public static Boolean ValidateCoordinate(Point3D point, Action<String> writeError)
        {
            if (point.Dimensions < 3)
            {
                writeError?.Invoke(StringTable.CommandLine_Common_Error_InvalidPoint);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rejects points that are too close together in the local frame. By default half their
        /// distance must exceed GeomConstants.D3, matching the start-end-angle factory; when p2 is
        /// a middle point, the full distance is compared instead.
        /// </summary>
        public static Boolean ValidateTwoPointDistance(Point3D p1, Point3D p2, Matrix4D matrix, Action<String> writeError, Boolean p2isMid = false)
        {
            if (matrix != null)
            {
                (p1, p2, _) = CreateArc.ConvertPointsFromView(matrix, p1, p2, Point3D.Undefined);
            }

            if (!p2isMid && Line2D.Length(p1, p2) / 2.0 <= GeomConstants.D3 ||
                p2isMid && Line2D.Length(p1, p2) <= GeomConstants.D3)
            {
                writeError?.Invoke(StringTable.CommandLine_CreateArc_Error_TooClosePoint);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Accepts a three-point arc only when the fit gives a defined center and a finite radius
        /// above 0.001, so point sets with no finite fit are stopped before
        /// CreateDataByStartMiddleEnd runs. The radius read here is the fifth output of
        /// GetThreePointArcProperties.
        /// </summary>
        public static Boolean ValidateStartMiddleEnd(Point3D start, Point3D middle, Point3D end, Matrix4D matrix, Action<String> writeError)
        {
            if (matrix != null)
            {
                (start, middle, end) = CreateArc.ConvertPointsFromView(matrix, start, middle, end);
            }

            Brimeto.Vce.Geometry.Arc.GetThreePointArcProperties(start, middle, end, out Point3D center, out _, out _, out _, out var radius);

            if (!radius.IsInfinityOrNaN() && !center.IsUndefined && radius > 0.001)
            {
                return true;
            }

            writeError?.Invoke(StringTable.CommandLine_CreateArc_Error_InvalidPoint);
            return false;
        }

        /// <summary>
        /// Makes the same bisector test as CreateDataByStartCenterEnd, so a center that passes here
        /// makes that factory return true for the same points and matrix.
        /// </summary>
        public static Boolean ValidateStartCenterEnd(Point3D start, Point3D center, Point3D end, Matrix4D matrix, Action<String> writeError)
        {
            if (matrix != null)
            {
                (start, center, end) = CreateArc.ConvertPointsFromView(matrix, start, center, end);
            }

            Double length = Line2D.Inverse(start, end, out Vector3D dir);

            Line2D.Traverse(start, dir, length / 2.0, out Point3D traversedPoint);

            dir.Rotate90(Side.Right);

            if (Line2D.Distance2ToPoint(traversedPoint, dir, center) >= GeomConstants.D3)
            {
                writeError?.Invoke(StringTable.CommandLine_CreateArc_Error_InvalidPointForSCE);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rejects NaN, infinite and near-zero angles. The error message states the 0.001 limit in
        /// the project's angular units, or as a plain number when there is no project or unit
        /// formatter.
        /// </summary>
        public static Boolean ValidateAngle(IProject project, Double angle, Action<String> writeError)
        {
            if (angle.IsInfinityOrNaN())
            {
                writeError?.Invoke(StringTable.CommandLine_Common_Error_InvalidInput);
                return false;
            }

            if (Math.Abs(angle) <= 0.001)
            {
                var length = project?.Units?.Angular?.Format(0.001) ?? 0.001.ToString();
                writeError?.Invoke(String.Format(StringTable.CommandLine_CreateArc_Error_TooSmallAngle, length));
                return false;
            }

            return true;
        }

        /// <summary>
        /// The radius must be strictly greater than half the chord, measured in the given
        /// coordinates with no matrix applied. Example: a chord of 10 needs a radius above 5;
        /// exactly 5 is rejected, and the message shows 5 in project linear units.
        /// </summary>
        public static Boolean ValidateRadius(IProject project, Double radius, Point3D start, Point3D end, Action<String> writeError)
        {
            if (radius.IsInfinityOrNaN())
            {
                writeError?.Invoke(StringTable.CommandLine_Common_Error_InvalidInput);
                return false;
            }

            Double halfChordLength = Line2D.Length(start, end) / 2.0;
            if (radius <= halfChordLength)
            {
                String f = CommandHelper.FormatLinear(project, halfChordLength);
                writeError?.Invoke(String.Format(StringTable.CommandLine_CreateArc_Error_TooSmallRadius, f));
                return false;
            }

            return true;
        }

        private static void SetModeKeyword(Brimeto.Vce.Interfaces.ICommandSettings settings, String modeKeyword)
        {
            settings.SetString(typeKeyCreateArc, modeKeyword);
        }

        private static void SetAngleDefaultForCenterStartAngle(ICommandSettings settings, Double angle)
        {
            settings.SetDouble(angleValueCreateArc, angle);
        }

        private static void SetRadiusDefaultForStartEndRadius(ICommandSettings settings, Double radius)
        {
            settings.SetDouble(radiusValueCreateArc, radius);
        }

        /// <summary>
        /// Any side other than Left, Side.None included, is stored as right.
        /// </summary>
        private static void SetArcSideDefaultForStartEndRadius(ICommandSettings settings, Side arcSide)
        {
            settings.SetString(sideValueCreateArc, arcSide == Side.Left ? sideLeft : sideRight);
        }

        /// <summary>
        /// Returns NaN when nothing is stored, which GetAngle treats as having no default.
        /// </summary>
        private static Double GetAngleDefaultForCenterStartAngle(Brimeto.Vce.Interfaces.ICommandSettings settings)
        {
            return settings.GetDouble(angleValueCreateArc, Double.NaN);
        }

        /// <summary>
        /// Returns NaN when nothing is stored, which GetRadius treats as having no default.
        /// </summary>
        private static Double GetRadiusDefaultForStartEndRadius(Brimeto.Vce.Interfaces.ICommandSettings settings)
        {
            return settings.GetDouble(radiusValueCreateArc, Double.NaN);
        }

        /// <summary>
        /// Builds the five mode keywords and selects the stored mode, falling back to
        /// start-middle-end when no mode is stored.
        /// </summary>
        private static KeywordGroup GetModeKeyword(ICommandSettings settings)
        {
            IKeyword[] keywords = new IKeyword[5]
            {
                new Keyword(ArcTypeStartMiddleEnd, StringTable.CommandLineWindowViewModel_GetSideOrDefaultSideOrKeyword_Left, StringTable.CommandLine_CreateArc_KeywordCaption_Mode_SME),
                new Keyword(ArcTypeStartCenterEnd, StringTable.CommandLineWindowViewModel_GetSideOrDefaultSideOrKeyword_Left, StringTable.CommandLine_CreateArc_KeywordCaption_Mode_SCE),
                new Keyword(ArcTypeCenterAngleForward, StringTable.CommandLineWindowViewModel_GetSideOrDefaultSideOrKeyword_Left, StringTable.CommandLine_CreateArc_KeywordCaption_Mode_CSA),
                new Keyword(ArcTypeStartEndAngle, StringTable.CommandLineWindowViewModel_GetSideOrDefaultSideOrKeyword_Left, StringTable.CommandLine_CreateArc_KeywordCaption_Mode_SEA),
                new Keyword(ArcTypeStartEndRadius, StringTable.CommandLineWindowViewModel_GetSideOrDefaultSideOrKeyword_Left, StringTable.CommandLine_CreateArc_KeywordCaption_Mode_SER)
            };
            var kg = new KeywordGroup(keywords, StringTable.CommandLine_CreateArc_KeywordGroupCaption_Mode, true);
            var currentKeyword = settings.GetString(typeKeyCreateArc, ArcTypeStartMiddleEnd);
            kg.SetCurrentKeyword(currentKeyword);
            return kg;
        }

        /// <summary>
        /// Builds the left and right keyword pair and selects the stored side, falling back to left
        /// when none is stored.
        /// </summary>
        private static KeywordGroup GetSideOfArc(Brimeto.Vce.Interfaces.ICommandSettings settings)
        {
            IKeyword[] keywords = new IKeyword[2]
            {
                new Keyword(sideLeft, StringTable.CommandLineWindowViewModel_GetSideOrDefaultSideOrKeyword_Left, StringTable.CommandLineWindowViewModel_GetSideOrDefaultSideOrKeyword_Left),
                new Keyword(sideRight, StringTable.CommandLine_Common_Keyword_Right, StringTable.CommandLineWindowViewModel_GetSideOrDefaultSideOrKeyword_Right)
            };
            var kg = new KeywordGroup(keywords, StringTable.CommandLine_LinestringHelpers_Arc_KeywordCaption_ArcSide, false);
            var currentKeyword = settings.GetString(sideValueCreateArc, sideLeft);
            kg.SetCurrentKeyword(currentKeyword);
            return kg;
        }

        /// <summary>
        /// License codes are the shared static LicenseFeatures array.
        /// </summary>
        public Feature[] LicenseCodes => LicenseFeatures;

        /// <summary>
        /// Always reports a valid license without checking the features.
        /// </summary>
        public bool IsLicenseValid()
        {
            return true;
        }

        public static Feature[] LicenseFeatures = new Feature[2]
        {
            Feature.None,
            Feature.XY
        };
    }
}
