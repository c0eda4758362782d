/*
 * Asks the user for a circle, either as a center and radius or as three points, and adds the
 * result as a Circle member through a view's member management. Execute reads the last-used mode
 * keyword and default radius from command settings, then loops over the two mode methods. A null
 * result means the user typed the other mode's keyword, so the loop runs the other method next.
 * The mode methods collect points through the GetCenterPoint overloads and a radius through
 * GetRadius, passing the earlier coordinate control along so later prompts share its locked
 * coordinate system and UCS. Once the data is valid, an action given to the observer creates the
 * circle and writes the keyword and radius back to settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using Brimeto.Sdk.UI.Commands.Commands;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.License;
using Brimeto.Vce.Utilities;

namespace Brimeto.Sdk.UI.Commands.CommandLine
{
    public class CreateCircle : ICommandLineCommand, ILicense
    {
        public string ImageName => nameof(CreateCircle);
        public string Key => nameof(CreateCircle);
        public string CommandName => StringTable.CommandLine_CreateCircle_CommandName;
        public string Caption => StringTable.CommandLine_CreateCircle_Caption;
        public string HelpTopic => nameof(CreateCircle);

        private System.Action commandCancelledAction;

        /// <summary>
        /// Maps each mode constant to its keyword object. Execute and the mode methods compare
        /// CurrentKeyword against these exact instances, and GetCenterPoint assigns them to the
        /// group. The constants are declared below, but they are compile-time values, so this
        /// initializer can use them.
        /// </summary>
        private Dictionary<string, IKeyword> keywords = new Dictionary<string, IKeyword>
        {
            {centerAndRadisus, new Keyword(centerAndRadisus, "X", StringTable.CommandLine_CreateCircle_KeywordCaption_CenterAndRadius)},
            {threePoint, new Keyword(threePoint, "T", StringTable.CommandLine_CreateCircle_KeywordCaption_ThreePoint)},
        };

        private const string centerAndRadisus = "centerAndRadisus";
        private const string threePoint = "threePoint";

        #region input data

        public class CircleInputData
        {
            /// <summary>
            /// A circle is valid only when Radius is a number, CenterPoint has at least two
            /// dimensions and Radius is not negative. For example, InvalidData has Radius NaN and
            /// is rejected. A radius of 0 with a 2D center passes.
            /// </summary>
            public bool IsValid
            {
                get
                {
                    if (this == null)
                    {
                        return false;
                    }

                    var centerP = this.CenterPoint;
                    if (!double.IsNaN(this.Radius))
                    {
                        if (centerP.Dimensions < 2)
                        {
                            return false;
                        }

                        if (this.Radius < 0)
                        {
                            return false;
                        }

                        return true;
                    }

                    return false;
                }
            }

            public Brimeto.Vce.Interfaces.SnapIn.IMemberManagement MemberManagement { get; set; }
            public string Name { get; set; } = string.Empty;
            public uint Layer { get; set; }
            public System.Drawing.Color Color { get; set; }
            public uint LineStyle { get; set; }
            /// <summary>
            /// These Undefined, NaN and Invalid defaults mark values not yet supplied. Create
            /// applies Normal only when it is valid.
            /// </summary>
            public Point3D CenterPoint { get; set; } = Point3D.Undefined;
            public double Radius { get; set; } = double.NaN;
            public Vector3D Normal { get; set; } = Vector3D.Invalid;
            /// <summary>
            /// Builds a new default instance on each access. The mode methods return it on
            /// cancellation: it is non-null, so Execute's loop stops, and because IsValid is false
            /// no circle is created.
            /// </summary>
            public static CircleInputData InvalidData => new CircleInputData();
        }
        #endregion

        #region ICommand
        public System.Action CommandCancelledAction { get => commandCancelledAction; set => commandCancelledAction = value; }

        public Feature[] LicenseCodes
        {
            get
            {
                return LicenseFeatures;
            }
        }

        /// <summary>
        /// Always reports the license as valid. LicenseCodes still exposes the required features.
        /// </summary>
        public bool IsLicenseValid()
        {
            return true;
        }

        /// <summary>
        /// Lists the features this command requires. LicenseCodes returns this shared static array.
        /// </summary>
        public static Feature[] LicenseFeatures = new Feature[]
        {
            Feature.ExecuteWorkOrSetOut,
            Feature.CreateEntityLayerStyle,
        };

        public async Task<object> Execute(ICommandLineCommandPlatform platform, IPlatformActionObserver observer)
        {
            // Without an assumed project the command prints a message and returns null before
            // prompting.
            if (platform.ClientSupport.InputSettings.AssumedProject == null)
            {
                platform.WriteToConsole(StringTable.CreateCircle_Execute_Project_required_to_create_a_circle_);
                return null;
            }
            KeywordGroup createModeKeywords = new KeywordGroup(
                new IKeyword[] { this.keywords[centerAndRadisus], this.keywords[threePoint] },
                StringTable.CommandLine_CreateCircle_CreateModeKeywordGroup,
                true);

            // Clears the global selection before input starts.
            platform.ClientSupport.GlobalSelection.ClearSelection();

            CircleInputData circleInputData = null;
            Brimeto.Vce.ForeignCad.Circle circle = null;
            // The last-used mode is stored under the system keyword setting and defaults to
            // center-and-radius. If the stored text returns null, it falls back to the same
            // default.
            string keyword = platform.ClientSupport.CommandSettings.GetString(nameof(ICommandLineSettingKeysForSystem.KeywordOnCreateCircle), centerAndRadisus);
            if (keyword == null)
            {
                keyword = centerAndRadisus;
            }
            createModeKeywords.CurrentKeyword = createModeKeywords.Get(keyword);
            // With no stored radius this is NaN, which makes GetRadius use a plain distance prompt
            // instead of one that offers a default.
            double defaultRadius = platform.ClientSupport.CommandSettings.GetDouble(nameof(ICommandLineSettingKeysFor3DReferenceElevations.DefaultCircleRadius), double.NaN);
            circleInputData = null;
            // Repeats while the command runs and no result exists. A mode method returns null when
            // the user switches modes, so the next pass follows the new CurrentKeyword.
            // InvalidData or real data ends the loop.
            while (platform.CommandRunning && circleInputData == null)
            {
                if (createModeKeywords.CurrentKeyword.Equals(this.keywords[centerAndRadisus]))
                {
                    circleInputData = await this.CreateCenterAndRadiusCircle(
                        createModeKeywords,
                        platform,
                        defaultRadius);
                }
                else
                {
                    circleInputData = await this.CreateThreePointCircle(
                        createModeKeywords,
                        platform);
                }
            }

            // A cancelled prompt gives InvalidData, which fails IsValid, so nothing is created or
            // saved.
            if (circleInputData != null && circleInputData.IsValid)
            {
                if (circleInputData.MemberManagement == null)
                {
                    throw new Exception();
                }
                // The platform's current layer, line style and color replace whatever the mode
                // methods left in the data.
                circleInputData.Layer = platform.SelectedLayerSerialNumber;
                circleInputData.LineStyle = platform.SelectedLinestyleSerialNumber;
                circleInputData.Color = platform.SelectedColor;
                // Creation and saving of settings run inside the action passed to the observer.
                // circle is assigned only when that action runs, so the returned value is null
                // until then.
                observer.OnNext(() =>
                {
                    circle = CreateCircle.Create(circleInputData);
                    platform.ClientSupport.CommandSettings.SetString(nameof(ICommandLineSettingKeysForSystem.KeywordOnCreateCircle), createModeKeywords.CurrentKeyword.Value);
                    // The radius is remembered only for center-and-radius mode. For example,
                    // entering 2.5 there makes the next run offer 2.5 as the default.
                    if (createModeKeywords.CurrentKeyword.Equals(this.keywords[centerAndRadisus]))
                    {
                        platform.ClientSupport.CommandSettings.SetDouble(nameof(ICommandLineSettingKeysFor3DReferenceElevations.DefaultCircleRadius), circleInputData.Radius);
                    }
                });
            }

            return circle;
        }

        /// <summary>
        /// Adds a new Circle member through the data's MemberManagement and casts the result. Name
        /// is set only when not empty, LineStyle only when non-zero and Normal only when valid;
        /// otherwise the new member keeps its own values. Center and radius are always copied.
        /// </summary>
        public static Circle Create(CircleInputData circleInputData)
        {
            var circle = (Circle)circleInputData.MemberManagement.Add(typeof(Circle));
            if (!string.IsNullOrEmpty(circleInputData.Name))
            {
                circle.Name = circleInputData.Name;
            }
            circle.Layer = circleInputData.Layer;
            circle.Color = circleInputData.Color;
            if (circleInputData.LineStyle != 0)
            {
                circle.LineStyle = circleInputData.LineStyle;
            }
            if (circleInputData.Normal.IsValid)
            {
                circle.Normal = circleInputData.Normal;
            }
            circle.CenterPoint = circleInputData.CenterPoint;
            circle.Radius = circleInputData.Radius;
            return circle;
        }
        #endregion

        #region create by keyword
        /// <summary>
        /// Returns InvalidData when a prompt is cancelled, null when the user chooses the
        /// three-point keyword, and otherwise data with the center in world coordinates and the
        /// radius. The center point's coordinate control is kept so the radius prompt can anchor to
        /// it.
        /// </summary>
        private async Task<CircleInputData> CreateCenterAndRadiusCircle(
            KeywordGroup createModeKeywords, ICommandLineCommandPlatform platform, double defaultRadius)
        {
            Point3D centerP = Point3D.Undefined;
            Brimeto.Vce.Geometry.Matrix4D lockedUCS = null;
            ICoordinateEditControl cedCenter = null;
            // GetCenterPoint returns an undefined point with success when a keyword was typed. If
            // that keyword still selects this mode, or was invalid, centerP stays undefined and
            // the prompt repeats.
            while (platform.CommandRunning && centerP.IsUndefined)
            {
                // The callback runs during mouse validation and captures the control that produced
                // the center. Later steps use it for the view, the locked UCS and the radius
                // anchor.
                var centerPoints = await this.GetCenterPoint(platform, StringTable.CommandLine_CreateCircle_Prompt_PickCenterPoint, createModeKeywords, (control) =>
                 {
                     cedCenter = control;
                 });
                if (centerPoints.isSuccess == false)
                {
                    return CircleInputData.InvalidData;
                }
                if (createModeKeywords.CurrentKeyword.Equals(this.keywords[centerAndRadisus]) == false)
                {
                    return null;
                }
                centerP = centerPoints.point;
            }

            CircleInputData circleInputData = new CircleInputData();
            // Uses the member management of the window that was clicked. If there is no control or
            // no window, it falls back to the assumed cursor-supporting view.
            circleInputData.MemberManagement = cedCenter?.ClickWindow?.GetViewMemberManagement() ?? platform.ClientSupport.InputSettings.AssumedCursorSupportingView.GetViewMemberManagement();
            // The normal comes from the locked UCS of the center control, which may be null when
            // no control was captured.
            circleInputData.Normal = Matrix4D.GetProjectionPlaneNormal(cedCenter?.LockedUCS);
            lockedUCS = cedCenter?.LockedUCS;

            //get radius
            var radiuObj =
                 await this.GetRadius(
                     platform,
                     StringTable.CommandLine_CreateCircle_Prompt_Radius,
                     cedCenter, defaultRadius);

            if (radiuObj.isSuccess == false)
            {
                return CircleInputData.InvalidData;
            }
            double radiu = radiuObj.distance;

            // Either value can still be missing when the command stopped running, so null is
            // returned.
            if (centerP.IsUndefined || double.IsNaN(radiu))
            {
                return null;
            }

            // Z is forced to 0 so the center lies on the plane of the locked UCS. It is then
            // converted to world coordinates with that UCS when one exists.
            centerP.Z = 0;

            if (lockedUCS != null)
            {
                centerP = CommandHelper.TransformToWorld(lockedUCS, centerP);
            }

            if (radiu < 0)
            {
                throw new Exception("Radius sould be larger than 0.");
            }
            circleInputData.CenterPoint = centerP;
            circleInputData.Radius = radiu;

            return circleInputData;
        }

        /// <summary>
        /// Same result rules as the center mode: InvalidData on cancel, null when the user switches
        /// to the center keyword. Only the first point accepts keywords. The second and third
        /// prompts chain to the previous point's control. The center is found in the XY plane of
        /// the locked UCS and then moved to world coordinates.
        /// </summary>
        private async Task<CircleInputData> CreateThreePointCircle(
            KeywordGroup createModeKeywords, ICommandLineCommandPlatform platform)
        {
            Matrix4D viewUCS = null;
            Point3D p1 = Point3D.Undefined;

            ICoordinateEditControl cedP1 = null;

            while (platform.CommandRunning && p1.IsUndefined)
            {
                var p1Result =
                    await this.GetCenterPoint(platform, StringTable.CommandLine_CreateCircle_Prompt_PickFirstPoint, createModeKeywords, (control) =>
                    {
                        cedP1 = control;
                    });
                if (p1Result.isSuccess == false)
                {
                    return CircleInputData.InvalidData;
                }
                if (createModeKeywords.CurrentKeyword.Equals(this.keywords[threePoint]) == false)
                {
                    return null;
                }

                p1 = p1Result.point;
            }

            ICoordinateEditControl cedP2 = null;

            // A missing click window is filled with the assumed view on the control itself. Member
            // management below and later anchored controls then have a window to use.
            cedP1.ClickWindow = cedP1.ClickWindow ?? platform.ClientSupport.InputSettings.AssumedCursorSupportingView;
            CircleInputData circleInputData = new CircleInputData();
            circleInputData.MemberManagement = cedP1?.ClickWindow?.GetViewMemberManagement() ?? platform.ClientSupport.InputSettings.AssumedCursorSupportingView.GetViewMemberManagement();
            circleInputData.Normal = Matrix4D.GetProjectionPlaneNormal(cedP1?.LockedUCS);

            viewUCS = cedP1?.LockedUCS;

            // Passing cedP1 as the previous control locks the same coordinate system and UCS,
            // anchors to the first point, and rejects a second point at zero 2D distance from it.
            var p2Result =
                    await this.GetCenterPoint(platform, StringTable.CommandLine_CreateCircle_Prompt_PickSecondPoint, cedP1, (control) =>
                     {
                         cedP2 = control;
                     });
            if (p2Result.isSuccess == false)
            {
                return CircleInputData.InvalidData;
            }

            Point3D p2 = p2Result.point;
            cedP2.ClickWindow = cedP2.ClickWindow ?? platform.ClientSupport.InputSettings.AssumedCursorSupportingView;

            // The preview is set up only when both points are defined. It redraws a circle through
            // the two world points and the mouse position on each cursor event.
            Action<GdiCursorEventArgs> showCursor = null;
            if (p1.IsUndefined == false && p2.IsUndefined == false)
            {
                showCursor = (arg) =>
              {
                  DrawCircle(platform,
                    arg,
                    CommandHelper.TransformToWorld(viewUCS, p1),
                    CommandHelper.TransformToWorld(viewUCS, p2));
              };
            }
            Point3D p3 = Point3D.Undefined;

            double radius = double.NaN;
            Point3D center = Point3D.Undefined;
            // Loops until a third point gives a usable circle. When CircumCenter returns false, an
            // error is printed and p3 is reset, so the prompt repeats.
            while (platform.CommandRunning && p3.IsUndefined)
            {
                var p3Result = await this.GetCenterPoint(
                    platform,
                    StringTable.CommandLine_CreateCircle_Prompt_PickThirdPoint,
                    cedP2,
                    null,
                    showCursor);
                if (p3Result.isSuccess == false)
                {
                    return CircleInputData.InvalidData;
                }

                p3 = p3Result.point;
                if (p3.IsUndefined == false)
                {
                    // Only X and Y are used, so the circle is solved in the UCS plane. For
                    // example, (0,0), (2,0) and (1,1) give center (1,0) and radius 1.
                    Point3D p1_cst = new Point3D(p1.X, p1.Y);
                    Point3D p2_cst = new Point3D(p2.X, p2.Y);
                    Point3D p3_cst = new Point3D(p3.X, p3.Y);
                    if (Brimeto.Vce.Geometry.Circle3D.CircumCenter(ref p1_cst, ref p2_cst, ref p3_cst, out radius, out center))
                    {
                        // Z is set to 0 on the plane, then the center is converted to world
                        // coordinates with the first point's UCS.
                        center.Z = 0;
                        center = CommandHelper.TransformToWorld(viewUCS, center);
                    }
                    else
                    {
                        platform.WriteToConsole(StringTable.CommandLine_CreateCircle_Error_InvalidThreePoints);
                        p3 = Point3D.Undefined;
                    }
                }
            }

            // The loop can end because the command stopped running, which leaves the center
            // undefined or the radius NaN.
            if (center.IsUndefined || double.IsNaN(radius) || radius < 0)
            {
                return null;
            }

            circleInputData.CenterPoint = center;
            circleInputData.Radius = radius;

            return circleInputData;
        }
        #endregion

        #region get point or radius values
        /// <summary>
        /// Prompts for a point or one of the mode keywords. It returns (point, true) on success,
        /// (Undefined, false) on cancel, and (Undefined, true) after a keyword, having set
        /// group.CurrentKeyword for a known keyword or printed an error for any other. Any other
        /// status throws.
        /// </summary>
        private async Task<(Point3D point, bool isSuccess)> GetCenterPoint(
            ICommandLineCommandPlatform platform, string titleText, KeywordGroup group, Action<ICoordinateEditControl> additionalValidate)
        {
            var pointResult = await platform.GetCoordinateOrKeyword(
                    titleText,
                    new KeywordGroup[] { group },
                    validateAction: (control) =>
                    {
                        control.ProjectionPlaneTransform_Input = true;
                        control.ProjectionPlaneTransform_Output = false;
                        control.CursorStyle = CursorStyle.MouseAndKeyboardCursor;
                    },
                    validateMouseInputAction: (control) =>
                    {
                        // Rejects points with fewer than two dimensions. An accepted point locks
                        // the coordinate system and UCS it was entered in, unless they are already
                        // locked. The caller's callback then runs, which is how the mode methods
                        // capture this control.
                        Point3D p = control.Coordinate;
                        if (p.Dimensions < 2)
                        {
                            platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidPoint);
                            return false;
                        }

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
                    );
            if (pointResult.Status == PlatformResult.PlatformResultStatus.Cancelled)
            {
                return (point: Point3D.Undefined, false);
            }

            if (pointResult.Status == PlatformResult.PlatformResultStatus.Success)
            {
                return (pointResult.Value, true);
            }

            if (pointResult.Status == PlatformResult.PlatformResultStatus.Keyword)
            {
                string keyword = pointResult.Keyword.Value;
                if (keyword == centerAndRadisus || keyword == threePoint)
                {
                    group.CurrentKeyword = this.keywords[pointResult.Keyword.Value];
                }
                else
                {
                    platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidKeyword);
                }

                return (point: Point3D.Undefined, true);
            }

            throw new Exception("Unknown status of platform result");
        }

        /// <summary>
        /// Point prompt without keywords. With a previous control, the new control inherits its
        /// locked coordinate system and UCS, anchors to it, uses its mouse-validation function and
        /// shows a mouse-only cursor. Only Cancelled and Success are expected; any other status
        /// throws.
        /// </summary>
        private async Task<(Point3D point, bool isSuccess)> GetCenterPoint(
            ICommandLineCommandPlatform platform, string titleText,
            ICoordinateEditControl beforeCoordinate,
            Action<ICoordinateEditControl> additionalValidate,
            Action<GdiCursorEventArgs> showCursor = null)
        {
            ICoordinateEditControl curretControl = null;
            var pointResult = await platform.GetCoordinate(
                    titleText,
                    (control) =>
                    {
                        control.ProjectionPlaneTransform_Input = true;
                        control.ProjectionPlaneTransform_Output = false;
                        if (beforeCoordinate != null)
                        {
                            control.LockedCoordinateSystem = beforeCoordinate.LockedCoordinateSystem;
                            curretControl = control;
                            control.LockedUCS = beforeCoordinate.LockedUCS;
                            control.SetAnchorPointFromCoordinateControl(beforeCoordinate);
                            control.SetValidateMoustInputFuncByPrevious(beforeCoordinate);

                            control.CursorStyle = CursorStyle.MouseOnlyCursor;
                        }
                        else
                        {
                            control.CursorStyle = CursorStyle.MouseAndKeyboardCursor;
                        }
                    },
                   (control) =>
                   {
                       Point3D p = control.Coordinate;
                       if (p.Dimensions < 2)
                       {
                           platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidPoint);
                           return false;
                       }

                       if (beforeCoordinate != null)
                       {
                           p = control.Coordinate;
                           // A point at zero 2D distance from the previous one is rejected with a
                           // message. This blocks a zero-length step between chained points.
                           if (p.Distance2D(beforeCoordinate.Coordinate) <= 0)
                           {
                               platform.WriteToConsole(StringTable.CommandLine_Common_Error_SameAsLastPoint);
                               return false;
                           }
                       }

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
                   },
                (_, arg) =>
                    {
                        showCursor?.Invoke(arg);
                    });
            if (pointResult.Status == PlatformResult.PlatformResultStatus.Cancelled)
            {
                return (point: Point3D.Undefined, false);
            }

            return pointResult.Status == PlatformResult.PlatformResultStatus.Success
                ? (pointResult.Value, true)
                : throw new Exception("Unknown status of platform result");
        }

        /// <summary>
        /// Prompts for a radius anchored at the center control. Cancel gives (NaN, false), success
        /// gives the distance, and any other status throws.
        /// </summary>
        private async Task<(double distance, bool isSuccess)> GetRadius(
            ICommandLineCommandPlatform platform, string titleText,
            ICoordinateEditControl beforeCoordinate,
            double defaultRadius)
        {
            // defaultRadius == defaultRadius is false only for NaN. A stored radius therefore uses
            // the prompt that offers it as a default; otherwise a plain distance prompt is used.
            var distanceResult = (defaultRadius == defaultRadius)
                ? await platform.GetDistanceOrDefaultDistance(
                           titleText,
                           defaultRadius,
                           (control) =>
                           {
                               control.ProjectionPlaneTransform_Input = true;
                               control.ProjectionPlaneTransform_Output = false;
                               if (beforeCoordinate != null)
                               {
                                   control.LockedCoordinateSystem = beforeCoordinate.LockedCoordinateSystem;
                                   control.LockedUCS = beforeCoordinate.LockedUCS;
                                   control.SetAnchorPointFromCoordinateControl(beforeCoordinate);
                                   control.SetValidateMoustInputFuncByPrevious(beforeCoordinate);
                                   control.CursorStyle = CursorStyle.MouseOnlyCursor;
                               }
                           },
                           (control) =>
                           {
                               // A NaN or negative distance is refused with the invalid-radius
                               // message, formatted with 0. A radius of exactly 0 is accepted.
                               if (double.IsNaN(control.Distance))
                               {
                                   platform.WriteToConsole(string.Format(StringTable.CommandLine_CreateCircle_Error_InvalidRadius, 0));
                                   return false;
                               }

                               if (control.Distance < 0)
                               {
                                   platform.WriteToConsole(string.Format(StringTable.CommandLine_CreateCircle_Error_InvalidRadius, 0));
                                   return false;
                               }
                               return true;
                           })
                : await platform.GetDistance(
                    titleText,
                    (control) =>
                    {
                        control.ProjectionPlaneTransform_Input = true;
                        control.ProjectionPlaneTransform_Output = false;
                        if (beforeCoordinate != null)
                        {
                            control.LockedCoordinateSystem = beforeCoordinate.LockedCoordinateSystem;
                            control.LockedUCS = beforeCoordinate.LockedUCS;
                            control.SetAnchorPointFromCoordinateControl(beforeCoordinate);
                            control.SetValidateMoustInputFuncByPrevious(beforeCoordinate);
                            control.CursorStyle = CursorStyle.MouseOnlyCursor;
                        }
                    },
                (control) =>
                {
                    if (double.IsNaN(control.Distance))
                    {
                        platform.WriteToConsole(string.Format(StringTable.CommandLine_CreateCircle_Error_InvalidRadius, 0));
                        return false;
                    }

                    if (control.Distance < 0)
                    {
                        platform.WriteToConsole(string.Format(StringTable.CommandLine_CreateCircle_Error_InvalidRadius, 0));
                        return false;
                    }
                    return true;
                });

            if (distanceResult.Status == PlatformResult.PlatformResultStatus.Cancelled)
            {
                return (distance: double.NaN, isSuccess: false);
            }

            return distanceResult.Status == PlatformResult.PlatformResultStatus.Success
                ? (distance: distanceResult.Value, isSuccess: true)
                : throw new Exception("Unknown status of platform result");
        }
        #endregion

        #region show cursor
        /// <summary>
        /// Draws the three-point preview only in views that implement I2DProjection. The two picked
        /// points are converted to page coordinates, a circle through them and the mouse position
        /// plus a line between them are pushed as XOR instructions, and the result is drawn as the
        /// cursor.
        /// </summary>
        private static void DrawCircle(ICommandLineCommandPlatform platform, GdiCursorEventArgs e, Point3D p1, Point3D p2)
        {
            if (!(e.MessagingView is I2DProjection view))
            {
                return;
            }

            var instructions = new DrawingInstructionHidingCollection();
            // A NaN Z is replaced with 0 before conversion to the page, so a point without height
            // can still be projected.
            if (double.IsNaN(p1.Z))
            {
                p1.Z = 0;
            }

            if (double.IsNaN(p2.Z))
            {
                p2.Z = 0;
            }

            Point3D sp1 = view.ConvertProjectToPage(p1);
            // The page coordinates are cast to int, which truncates toward zero. For example, 10.7
            // becomes 10 and -0.5 becomes 0.
            System.Drawing.Point spt1 = new System.Drawing.Point((int)sp1.X, (int)sp1.Y);

            Point3D sp2 = view.ConvertProjectToPage(p2);
            System.Drawing.Point spt2 = new System.Drawing.Point((int)sp2.X, (int)sp2.Y);

            var insP1 = new ThreePointCircleDrawingInstruction(e.MessagingView, spt1, spt2, e.MousePosition);
            var insP2 = new LineDrawingInstruction(e.MessagingView, spt1, spt2);

            instructions.PushInstruction(insP1.Xor());
            instructions.PushInstruction(insP2.Xor());

            platform.DrawCursor(instructions);
        }
        #endregion
    }
}
