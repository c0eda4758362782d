/*
 * Runs an interactive command-line command that builds a polyline one picked point at a time and
 * returns it. Execute first needs an assumed project. It clears the selection and subscribes to
 * the layer, color and line-style pickers and to entity added, modified and deleted events, and
 * the finally block disposes all of them. A loop then calls PickStartPoint to create the polyline
 * with its first node, and PickNextPoint to add nodes until the end or close keyword or an empty
 * response. Each model change is passed to observer.OnNext as an action. Event handlers cancel the
 * pending input and set cancelledByEvent, so the loop prompts again instead of finishing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.License;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.UI;

namespace Brimeto.Sdk.UI.Commands.CommandLine
{
    public class CreatePolyline : ICommandLineCommand, ILicense {

        /// <summary>
        /// Keyword to finish the polyline without closing it.
        /// </summary>
        private const string keywordEndLine = @"end";

        /// <summary>
        /// Keyword to change the closed setting to true.
        /// </summary>
        private const string keywordClosePolyLine = @"close";

        /// <summary>
        /// Entries are keyed by the same constants used for lookup in PickNextPoint. The close
        /// entry is offered inside a keyword group, and the end entry is passed on its own.
        /// </summary>
        private Dictionary<string, IKeyword> keywords = new Dictionary<string, IKeyword>() {
            {
                keywordClosePolyLine,
                new Keyword(
                    keywordClosePolyLine,
                    @"close",
                    StringTable.CommandLine_CreatePolyline_KeywordCaption_Close)
            },
            {
                keywordEndLine,
                new Keyword(
                    keywordEndLine,
                    @"end", 
                    StringTable.CommandLine_CreatePolyline_EndLine)},
            };

        public string ImageName => @"Brimeto.Sdk.UI.Commands.Images.svg.icon_polyline.svg";


        public string Key => @"CreatePolyline";

        public string CommandName => StringTable.CommandLine_CreatePolyline_CommandName;


        /// <summary>
        /// Returns null without prompting when no project is assumed. Otherwise it returns the
        /// polyline reference as it stands after cleanup, which is null if a deleted event fired or
        /// the first pick was aborted.
        /// </summary>
        public async Task<object> Execute(
            ICommandLineCommandPlatform platform,
            IPlatformActionObserver observer) {

            // A polyline can't be created without a project, so the command stops here.
            if (platform.ClientSupport.InputSettings.AssumedProject == null) {
                platform.WriteToConsole(StringTable.CreatePolyline_Execute_Project_required_to_create_a_polyline_);
                return null;
            }


            platform.ClientSupport.GlobalSelection.ClearSelection(); //users usually run this command in order to create a new polyline

            // These locals are captured by the cleanup action, the event subscriptions and the
            // loop, so all of them share one state.
            IMemberManagement polylineMembers = null;
            PolyLine polyline = null;
            ICoordinateEditControl startingCoordinateEdit = null;
            ICoordinateEditControl currentCoordinateEdit = null;
            Action unsubscribe = null;
            // Zero means nothing has been created yet. The added and deleted filters require a
            // serial greater than zero, so they can't match before creation.
            uint serialNumberOfCreatedObject = 0;

            // Runs at the end of a normal loop and is also handed to the platform as
            // CommandCancelledAction, so a cancelled command gets the same tidy-up.
            Action cleanup = () => {
                // If for some reason the line was created but no points were added, we will remove it afterward
                if (polylineMembers != null && polyline != null) {
                    // A polyline holding only its start point, or no nodes, is removed, and the
                    // serial is reset so the added and deleted handlers stop matching it.
                    if (polyline.Count <= 1) {
                        observer.OnNext(() => polylineMembers.Remove(polyline.SerialNumber));
                        serialNumberOfCreatedObject = 0;
                        return;
                    }

                    // For a closed polyline, the last node is dropped when its XY duplicates the
                    // first. Example: closed nodes (0,0),(5,0),(5,5),(0,0) leave three nodes.
                    // Two-node polylines are never trimmed.
                    if (polyline.Closed && polyline.Count > 2) {
                        var firstPt = new Point3D(polyline[0].X, polyline[0].Y);
                        var ptToBeRemoved = new Point3D(LastVertex(polyline).X, LastVertex(polyline).Y);
                        if (Point3D.IsDuplicate(ref firstPt, ref ptToBeRemoved)) {
                            observer.OnNext(() => polyline.RemoveNode(polyline.Count - 1));
                        }
                    }
                }
            };

            // Lets the platform run the same cleanup if the command is cancelled from outside.
            CommandCancelledAction = cleanup;

            // Stays true while a picker subscription writes a property, so the modified-event
            // filter ignores changes the command makes itself.
            bool modifyingProperties = false;
            bool cancelledByEvent;

            try {

                // The picker subscriptions act only once a polyline exists and its value differs.
                // They push the newly selected layer, color or line style onto it.
                if (platform.SelectedLayerSerialNumberObservable != null) {
                    var subscription = platform.SelectedLayerSerialNumberObservable
                        .Where(a => polyline != null && polyline.Layer != a.Item1).Subscribe(a => {
                            {
                                modifyingProperties = true;
                                observer.OnNext(() => polyline.Layer = a.Item1);
                                modifyingProperties = false;

                            }
                        });
                    // unsubscribe is a multicast delegate that collects every Dispose, and the
                    // finally block invokes it.
                    unsubscribe += subscription.Dispose;
                }

                if (platform.SelectedColorObservable != null) {
                    var subscription = platform.SelectedColorObservable.Where(a => polyline != null && polyline.Color != a).Subscribe(a => {
                        {
                            modifyingProperties = true;
                            observer.OnNext(() => polyline.Color = a);
                            modifyingProperties = false;

                        }
                    });
                    unsubscribe += subscription.Dispose;
                }


                if (platform.SelectedLinestyleSerialObservable != null) {
                    var subscription = platform.SelectedLinestyleSerialObservable.Where(a => polyline != null && polyline.LineStyle != a.Item1).Subscribe(a => {
                        {
                            modifyingProperties = true;
                            observer.OnNext(() => polyline.LineStyle = a.Item1);
                            modifyingProperties = false;
                        }
                    });
                    unsubscribe += subscription.Dispose;
                }

                cancelledByEvent = false;

                // When the entity with the created serial is added back, the polyline reference is
                // fetched again from the project's Concordance. The pending input is then
                // cancelled, so the loop continues with the fresh object.
                if (platform.ClientSupport.ModelEvents.EntityAddedObservable != null) {
                    var subscription = platform.ClientSupport.ModelEvents.EntityAddedObservable.Where(a => a.EntitySerialNumber > 0 && a.EntitySerialNumber == serialNumberOfCreatedObject).Subscribe(a => {
                        {
                            polyline = (((IProjectInternals)a.Project).Concordance.Lookup(a.EntitySerialNumber) as PolyLine);
                            cancelledByEvent = true;
                            platform.CancelCurrentInput();
                        }
                    });

                    unsubscribe += subscription.Dispose;
                }

                // Reacts to outside edits of the polyline. It moves the start control's displayed
                // coordinate to the last vertex, mirrors layer, color and line style back into the
                // pickers, and cancels input so the next prompt uses the new shape.
                if (platform.ClientSupport.ModelEvents.EntityModifiedObservable != null) {
                    var subscription = platform.ClientSupport.ModelEvents.EntityModifiedObservable.Where(a => !modifyingProperties && a.EntitySerialNumber > 0 && a.EntitySerialNumber == polyline?.SerialNumber).Subscribe(a => {
                        {
                            if (startingCoordinateEdit != null) {
                                startingCoordinateEdit.SetCoordinate(MakeCoordinateFromUcs(startingCoordinateEdit.LockedUCS, polyline, new Point3D(LastVertex(polyline).X, LastVertex(polyline).Y)), startingCoordinateEdit.InputProject, InputMethod.ChangeDisplay, startingCoordinateEdit.ResultCoordinateSystem, startingCoordinateEdit.ClickWindow);
                            }

                            // The anchor is the node before the last one. With nodes A, B, C the
                            // anchor becomes B and the displayed coordinate C.
                            if (polyline.Count > 1) {
                                var lastnode = polyline[polyline.Count - 2];
                                startingCoordinateEdit.AnchorPoint = new MousePosition(startingCoordinateEdit.ClickWindow, MakeCoordinateFromUcs(startingCoordinateEdit.LockedUCS, polyline, new Point3D(lastnode.X, lastnode.Y)), startingCoordinateEdit.ResultCoordinateSystem);
                            }

                            currentCoordinateEdit?.SetAnchorPointFromCoordinateControl(startingCoordinateEdit);

                            // The pickers are updated with InputMethod.ChangeDisplay, and the
                            // color is set directly, but only when the value actually differs.
                            if (polyline.Layer != platform.SelectedLayerSerialNumber) {
                                platform.LayerPickerControl.SetSelectedSerialNumber(polyline.Layer, InputMethod.ChangeDisplay);
                            }

                            if (polyline.Color != platform.SelectedColor) { platform.SelectedColor = polyline.Color; }

                            if (polyline.LineStyle != platform.SelectedLinestyleSerialNumber) {
                                platform.LineStylePickerControl.SetSelectedSerialNumber(polyline.LineStyle, InputMethod.ChangeDisplay); ;
                            }

                            cancelledByEvent = true;
                            platform.CancelCurrentInput();
                        }
                    });
                    unsubscribe += subscription.Dispose;
                }

                // Clearing the reference sends the loop back to picking a start point, and a new
                // polyline is created.
                if (platform.ClientSupport.ModelEvents.EntityDeletedObservable != null) {
                    var subscription = platform.ClientSupport.ModelEvents.EntityDeletedObservable.Where(a => a.EntitySerialNumber > 0 && a.EntitySerialNumber == serialNumberOfCreatedObject).Subscribe(a => {
                        {
                            polyline = null;
                            cancelledByEvent = true;
                            platform.CancelCurrentInput();
                        }
                    });
                    unsubscribe += subscription.Dispose;
                }

                var success = false;

                while (platform.CommandRunning && !success) {
                    // Reset on each pass, so only a cancellation that happens during this pass's
                    // prompt counts.
                    cancelledByEvent = false;

                    // Pick start
                    if (polyline == null) {

                        var startPointResult = await PickStartPoint(platform);
                        // An undefined start point means the pick was aborted. That ends the loop
                        // unless an event caused the abort.
                        if (!startPointResult.Item1.IsUndefined) {
                            startingCoordinateEdit = startPointResult.Item2;
                            // The first pick's UCS and coordinate system are locked, and later
                            // picks and coordinate conversions reuse them.
                            startingCoordinateEdit.LockedUCS = startingCoordinateEdit.ResultUCS;
                            startingCoordinateEdit.LockedCoordinateSystem = startingCoordinateEdit.ResultCoordinateSystem;
                            // Member management comes from the window that was clicked, else from
                            // the assumed cursor view. Without it nothing can be added, so the
                            // command throws.
                            polylineMembers = startingCoordinateEdit?.ClickWindow?.GetViewMemberManagement() ?? platform.ClientSupport.InputSettings.AssumedCursorSupportingView.GetViewMemberManagement();
                            if (polylineMembers == null) {
                                throw new Exception("Failed to access polyline members");
                            }


                            // Creation, property setup and the first node all happen inside one
                            // observer action.
                            observer.OnNext(() =>
                            {
                                polyline = polylineMembers.Add(typeof(PolyLine)) as PolyLine;
                                // Necessary for deleting this object during the creation process.
                                serialNumberOfCreatedObject = polyline.SerialNumber;

                                polyline.Closed = false;

                            var ucs = startingCoordinateEdit?.LockedUCS;
                            // The plane normal comes from the locked UCS. When it is
                            // Vector3D.Invalid, the polyline's normal is left unchanged.
                            var normal = Matrix4D.GetProjectionPlaneNormal(ucs);

                            if (Vector3D.Equals(normal, Vector3D.Invalid) == false) {
                                polyline.Normal = normal;
                            }

                            if (startingCoordinateEdit?.LockedUCS != null) {
                                // The elevation is the UCS planar offset. MakeCoordinateFromUcs
                                // later subtracts it back out.
                                polyline.Elevation = UCSHelper.PlanarOffset(startingCoordinateEdit.LockedUCS);
                            }

                                polyline.Layer = platform.SelectedLayerSerialNumber;
                                polyline.LineStyle = platform.SelectedLinestyleSerialNumber;
                                polyline.Color = platform.SelectedColor;
                                // Only X and Y of the picked point are stored in the node.
                                polyline.AddNode(new PolyLine.PolyLineNode() { X = startPointResult.Item1.X, Y = startPointResult.Item1.Y });
                            });
                        } else {
                            success = true;
                        }
                    } else {
                        // Pick next points
                        var nextPointResult = await PickNextPoint(platform, polyline, startingCoordinateEdit);

                        // A defined point is appended as a new node. The control that produced it
                        // is kept for the modified handler's anchor update.
                        if (!nextPointResult.Item1.IsUndefined) {
                            currentCoordinateEdit = nextPointResult.Item3;
                            observer.OnNext(() =>
                            {
                                polyline.AddNode(new PolyLine.PolyLineNode() { X = nextPointResult.Item1.X, Y = nextPointResult.Item1.Y });
                            });
                        } else if (nextPointResult.Item2.Equals(keywordEndLine)) {
                            success = true;
                            cancelledByEvent = false;
                        } else if (nextPointResult.Item2.Equals(keywordClosePolyLine)) {
                            // Sets Closed and finishes. Cleanup may then remove a trailing node
                            // that duplicates the first.
                            observer.OnNext(() => polyline.Closed = true);

                            success = true;
                            cancelledByEvent = false;
                        } else if (!string.IsNullOrEmpty(nextPointResult.Item2)) {
                            // An unrecognised non-empty keyword shows an error, and the loop
                            // prompts again.
                            platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidKeyword);
                        } else {
                            // Undefined point with empty keyword is an abort (Aborted status, or a
                            // Keyword response whose value was null or empty), which finishes the
                            // command.
                            success = true;
                        }
                    }

                    if (success && cancelledByEvent) {
                        cancelledByEvent = false;
                        success = false;
                    }

                }

                cleanup();
                return polyline;
            }
            finally {

                // Runs even when an exception is thrown, so no subscription outlives the command.
                unsubscribe?.Invoke();


            }
        }

        /// <summary>
        /// Returns the point, the accepted edit control and an aborted flag. Input goes through the
        /// projection-plane transform but output does not. The validator rejects points with fewer
        /// than two dimensions and records the control it accepts.
        /// </summary>
        private async Task<(Point3D, ICoordinateEditControl, bool)> PickStartPoint(ICommandLineCommandPlatform platform) {
            ICoordinateEditControl editControl = null;

            var prompt = StringTable.CommandLine_CreateLineEntity_Prompt_SpecifyStartPoint;

            var coordinateResult = await platform.GetCoordinate(prompt, (a) => {
                a.ProjectionPlaneTransform_Input = true;
                a.ProjectionPlaneTransform_Output = false;
            }, (a) => {
                Point3D point = a.Coordinate;

                if (point.Dimensions < 2) {
                    platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidPoint);
                    return false;
                }

                editControl = a;
                return true;
            });

            // Any status other than Aborted or Success throws.
            switch (coordinateResult.Status) {
                case PlatformResponseStatus.Aborted:
                    return (Point3D.Undefined, null, true);

                case PlatformResponseStatus.Success:
                    return (coordinateResult.Value, editControl, false);

                default:
                    throw new Exception($"Unsupported response for {nameof(coordinateResult.Status)}.");
            }
        }


        /// <summary>
        /// The configure step copies the locked coordinate system, anchor, UCS and click window
        /// from the start control. It moves that control's display to the last vertex and adds a
        /// mouse check that refuses views whose UCS tilt relative to the polyline is
        /// FlatHorizontal.
        /// </summary>
        private async Task<(Point3D, string, ICoordinateEditControl, bool)> PickNextPoint(
            ICommandLineCommandPlatform platform,
            PolyLine polyline,
            ICoordinateEditControl startingCoordinateEdit) {
            ICoordinateEditControl editControl = null;
            var prompt = StringTable.CommandLine_CreateLineEntity_Prompt_SpecifyNextPoint;

            Action<ICoordinateEditControl> configure = (a) => {
                a.ProjectionPlaneTransform_Input = true;
                ((IMouseInputProperties)a).LockedCoordinateSystem = startingCoordinateEdit.ResultCoordinateSystem;
                ((IAllowCoordinateMouseInput)a).CursorStyle = CursorStyle.Dynamic;
                a.SetAnchorPointFromCoordinateControl(startingCoordinateEdit);
                a.LockedUCS = startingCoordinateEdit.ResultUCS;
                startingCoordinateEdit.SetCoordinate(MakeCoordinateFromUcs(startingCoordinateEdit.LockedUCS, polyline, new Point3D(LastVertex(polyline).X, LastVertex(polyline).Y)), startingCoordinateEdit.InputProject, InputMethod.ChangeDisplay, startingCoordinateEdit.ResultCoordinateSystem, startingCoordinateEdit.ClickWindow);
                a.ClickWindow = startingCoordinateEdit.ClickWindow;
                a.ProjectionPlaneTransform_Output = false;

                Func<IViewSupportsCursor, bool> projectionPlaneCheck = (s) => {
                    Matrix4D ucsMatrix = s.UCSToWorld;
#pragma warning disable CS0612
                    // Both enum values are cast to int and compared, so the check passes for every
                    // tilt except FlatHorizontal.
                    return (int)UCSHelper.GetUcsTiltTo(polyline, ucsMatrix) != (int)UCSTiltResult.FlatHorizontal;
#pragma warning restore CS0612
                };
                ((IMouseInputProperties)a).ValidateMouseInputFunc += projectionPlaneCheck;
                editControl = a;
            };

            // Rejects points with fewer than two dimensions, and points whose 2D distance to the
            // last vertex is at most D.D3, so consecutive nodes can't coincide.
            Func<ICoordinateEditControl, bool> validate = (a) => {
                Point3D point = a.Coordinate;

                if (point.Dimensions < 2) {
                    platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidPoint);
                    return false;
                }

                point = a.Coordinate;

                if (point.Distance2D(new Point3D(LastVertex(polyline).X, LastVertex(polyline).Y)) <= D.D3) {
                    platform.WriteToConsole(StringTable.CommandLine_Common_Error_SameAsLastPoint);
                    return false;
                }
                return true;
            };

            IPlatformResponse<Point3D, ICoordinateEditControl> coordinateResult;
            // Keywords are offered only once the polyline has at least two nodes, so end or close
            // can't be chosen with just the start point.
            if (polyline.Count > 1) {
                coordinateResult = await platform.GetCoordinateOrKeyword(prompt, new[] { keywords[keywordClosePolyLine].ToGroup()}, keywords[keywordEndLine], configure, validate);
            } else {
                coordinateResult = await platform.GetCoordinate(prompt, configure, validate);
            }

            switch (coordinateResult.Status) {
                case PlatformResponseStatus.Aborted:
                    // Aborting returns an empty keyword, which Execute treats as finishing the
                    // polyline.
                    return (Point3D.Undefined, string.Empty, (ICoordinateEditControl)null, true);

                case PlatformResponseStatus.Success:
                    return (coordinateResult.Value, string.Empty, editControl, false);

                case PlatformResponseStatus.Keyword:
                    // A null keyword value becomes empty, and Execute then handles it like an
                    // abort.
                    return (Point3D.Undefined, coordinateResult.Keyword.Value ?? string.Empty, editControl, false);

                default:
                    throw new Exception($"Unsupported response for {nameof(coordinateResult.Status)}.");
            }
        }


        /// <summary>
        /// Requires at least one node. On an empty polyline the index would be -1.
        /// </summary>
        private static PolyLine.PolyLineNode LastVertex(PolyLine polyline) {
            return polyline[polyline.Count - 1];
        }

        /// <summary>
        /// Returns source unchanged when the UCS or the polyline is null. Otherwise Z becomes the
        /// planar offset minus the elevation; with both at 10, Z is 0 before the transform. A NaN Z
        /// is forced to 0, and the point is then mapped through the UCS normal-colinear matrix.
        /// </summary>
        private static Point3D MakeCoordinateFromUcs(Matrix4D ucs, PolyLine polyline, Point3D source) {
            if (ucs == null || polyline == null) {
                return source;
            }

            var transform = UCSHelper.MakeNormalColinearMatrix(ucs);

            var resultDbPoint = new Point3D(source.X, source.Y, -polyline.Elevation + UCSHelper.PlanarOffset(ucs));

            if (double.IsNaN(resultDbPoint.Z)) {
                resultDbPoint.Z = 0;
            }

            Matrix4D.TransformPoint(transform, ref resultDbPoint);
            return resultDbPoint;
        }

        /// <summary>
        /// Execute assigns its cleanup action here before any prompting starts.
        /// </summary>
        public System.Action CommandCancelledAction { get; set; }

        public string Caption => StringTable.CommandLine_CreatePolyline_Caption;

        public string HelpTopic => @"UG_Sketchpad";

        /// <summary>
        /// The same two features are reported through LicenseCodes.
        /// </summary>
        public static Feature[] LicenseFeatures =
            new[] { Feature.CREATE_ELEVATION_ENVELOPE, Feature.COGO };
        public Feature[] LicenseCodes => LicenseFeatures;
        public bool IsLicenseValid() => true;
    }
}
