/*
 * Runs an interactive command that draws a filled polygon one element at a time in the current
 * view. Execute first requires an assumed project. It then subscribes to the layer, color and
 * line-style pickers and to model add, modify and delete events, chaining each subscription's
 * Dispose into one clear action. It loops on SegmentHelper.CreateElement, creating the Polygon on
 * the first element and appending each later one. All model changes go through observer.OnNext.
 * The local InputHelper, member management and two flags are shared by every handler lambda, and
 * the finally block disposes the subscriptions and turns the polygon's editing markers off again.
 */
#pragma warning disable SA1633 // File must have header

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Alignment.Semantic;
using Brimeto.Vce.Core;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Node;
using Brimeto.Vce.Common;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Sdk.UI.Commands.LinestringHelpers;
using Brimeto.Vce.License;
using Brimeto.Sdk.Interfaces;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Classes;
using System.Reactive.Linq;

namespace Brimeto.Sdk.UI.Commands.CommandLine
{
    /// <summary>
    /// Represents a command for draw a polygon.
    /// </summary>
    public class CreatePolygon : ICommandLineCommand, ILicense
    {
        /// <summary>
        /// Represents the line thickness.
        /// </summary>
        private const int LineThickness = 50;

        /// <summary>
        /// Settings key for the ExtendVertical preference. It is read when a new InputHelper is
        /// made and written back when a polygon is first created, so the choice carries over to
        /// later runs of the command.
        /// </summary>
        private const string ExtendVerticalString = "CreatePolygon_Constant_ExtendVerical";
        /// <summary>
        /// License features reported through LicenseCodes.
        /// </summary>
        public static Feature[] LicenseFeatures = new Feature[] { Feature.Field, Feature.Loader };
        public string ImageName => string.Empty;
        public string Key => nameof(CreatePolygon);
        public string CommandName => StringTable.CommandLine_CreatePolygon_CommandName;

        /// <summary>
        /// Returns the polygon being built when input ends, or null when there is no assumed
        /// project or no polygon was created.
        /// </summary>
        public async Task<object> Execute(ICommandLineCommandPlatform platform, IPlatformActionObserver observer)
        {
            // A project is a precondition. Without one the command only writes a console message
            // and stops.
            if (platform.ClientSupport.InputSettings.AssumedProject == null)
            {
                platform.WriteToConsole(StringTable.CreateLinestring_Execute_Project_required_to_create_a_linestring);
                return null;
            }
            else
            {
                platform.ClientSupport.GlobalSelection.ClearSelection();
            }

            // These locals are captured by CommandCancelled and by every subscription lambda
            // below. mm is set only when the first polygon is created, so it stays null if nothing
            // was drawn.
            IMemberManagement mm = null;
            // Holds the info of a polygon deleted while the command was running, so that an add
            // event with the same serial number can reattach it.
            LinestringInformation lastLinestringInformation = null;
            InputHelper inputHelper = null;
            Action clearAction = null;
            // Set true while this command pushes picker values onto the polygon, so the
            // EntityModified handler ignores the change it caused.
            bool modifyingProperties;
            // Marks that the current input was cancelled by a model event rather than by the user,
            // which tells the loop to restart input instead of ending.
            bool cancelledByEvent;

            // Discards a polygon that has no more than one element. A polygon with two or more
            // elements is kept as drawn. It runs after the loop and can also be invoked through
            // CommandCancelledAction.
            void CommandCancelled()
            {
                if (mm != null && inputHelper != null && inputHelper.LinestringInfo != null && mm.Contains(inputHelper.SerialNumber))
                {
                    var ls = inputHelper.Linestring;
                    // Two or more elements means a usable polygon, so it is left in the model.
                    if (ls.ElementCount > 1)
                    {
                        return;
                    }

                    lastLinestringInformation = null;
                    // ls is captured before inputHelper is cleared, so the queued removal does not
                    // depend on the helper still existing.
                    observer.OnNext(() =>
                    {
                        mm.Remove(ls.SerialNumber);
                    });
                    inputHelper = null;
                }
            }

            try
            {
                modifyingProperties = false;

                // Listen for input changes from the platform
                {
                    if (platform.SelectedLayerSerialNumberObservable != null)
                    {
                        // Subscriptions are collected by delegate combination. The previous clear
                        // action is captured and the new Dispose is appended, and combining with a
                        // null delegate yields just the new one. Invoking clearAction in finally
                        // disposes every subscription.
                        Action removeHandlerAction = clearAction;
                        // The filter skips updates when no polygon exists yet or the layer already
                        // matches, so echoes of the command's own picker updates are dropped.
                        var subscription = platform.SelectedLayerSerialNumberObservable.Where(a => inputHelper?.Linestring != null && inputHelper.Linestring.Layer != a.Item1).Subscribe(
                                  a =>
                                  {
                                      // The flag brackets the push so the EntityModified filter
                                      // below treats the resulting change as the command's own.
                                      modifyingProperties = true;
                                      observer.OnNext(() =>
                                      {
                                          inputHelper.Linestring.Layer = a.Item1;
                                      });
                                      modifyingProperties = false;
                                  });
                        clearAction = removeHandlerAction + subscription.Dispose;
                    }

                    if (platform.SelectedColorObservable != null)
                    {
                        Action removeHandlerAction = clearAction;
                        var subscription = platform.SelectedColorObservable.Where(a => inputHelper?.Linestring != null && inputHelper.Linestring.Color != a).Subscribe(
                                   a =>
                                   {
                                       modifyingProperties = true;
                                       observer.OnNext(() =>
                                       {
                                           // A picker color applies to both the outline and the
                                           // fill, matching how a new polygon is initialised.
                                           inputHelper.Linestring.Color = a;
                                           inputHelper.Linestring.FillColor = a;
                                       });
                                       modifyingProperties = false;
                                   });
                        clearAction = removeHandlerAction + subscription.Dispose;
                    }

                    if (platform.SelectedLinestyleSerialObservable != null)
                    {
                        Action removeHandlerAction = clearAction;
                        var subscription = platform.SelectedLinestyleSerialObservable.Where(a => inputHelper?.Linestring != null && inputHelper.Linestring.LineStyle != a.Item1).Subscribe(
                                   a =>
                                   {
                                       modifyingProperties = true;
                                       observer.OnNext(() =>
                                       {
                                           inputHelper.Linestring.LineStyle = a.Item1;
                                       });
                                       modifyingProperties = false;
                                   });
                        clearAction = removeHandlerAction + subscription.Dispose;
                    }
                }

                cancelledByEvent = false;

                // Register events so we can cancel the command if the user deletes the linestring.
                {
                    if (platform.ClientSupport.ModelEvents.EntityAddedObservable != null)
                    {
                        Action removeHandlerAction = clearAction;
                        // Only an add whose serial number matches a polygon previously deleted
                        // during this command is handled. A positive serial is required, so a null
                        // lastLinestringInformation never matches.
                        var subscription = platform.ClientSupport.ModelEvents.EntityAddedObservable.Where(a => a.EntitySerialNumber > 0 && a.EntitySerialNumber == (lastLinestringInformation?.SerialNumber))
                                  .Subscribe(
                                        a =>
                                        {
                                            // The concordance lookup yields null for anything that
                                            // is not a Polygon, and then the helper is left
                                            // untouched.
                                            var polygon = ((IProjectInternals)((ProjectEventArgs)a).Project).Concordance.Lookup(a.EntitySerialNumber) as Polygon;
                                            if (polygon != null)
                                            {
                                                // Reattaches the re-added polygon to the current
                                                // helper with its saved info and re-enables its
                                                // editing markers.
                                                inputHelper.SetLinestringInfo(polygon, lastLinestringInformation);
                                                this.DrawHelper(polygon, true);
                                                lastLinestringInformation = null;
                                                // An empty re-added polygon has its helper's type
                                                // reset so input starts again from the first
                                                // element.
                                                if (polygon.ElementCount == 0)
                                                {
                                                    inputHelper.ResetType();
                                                }

                                                cancelledByEvent = true;
                                            }

                                            // Cancelling the pending input makes the loop rebuild
                                            // the collector for the reattached polygon. When the
                                            // lookup was not a Polygon, cancelledByEvent stays
                                            // false and a null result ends the loop.
                                            platform.CancelCurrentInput();
                                        });
                        clearAction = removeHandlerAction + subscription.Dispose;
                    }

                    if (platform.ClientSupport.ModelEvents.EntityModifiedObservable != null)
                    {
                        Action removeHandlerAction = clearAction;
                        // Reacts only to outside edits of the polygon being drawn. The flag
                        // excludes changes the picker subscriptions made themselves.
                        var subscription = platform.ClientSupport.ModelEvents.EntityModifiedObservable.Where(a => !modifyingProperties && a.EntitySerialNumber > 0 && a.EntitySerialNumber == inputHelper?.SerialNumber)
                                  .Subscribe(
                                        a =>
                                        {
                                            // Copies the polygon's edited properties back into the
                                            // pickers. Because the values now match, the picker
                                            // filters above drop the echoes that follow.
                                            if (inputHelper.Linestring.Layer != platform.SelectedLayerSerialNumber)
                                            {
                                                platform.LayerPickerControl.SetSelectedSerialNumber(inputHelper.Linestring.Layer, InputMethod.ShowingPicker);
                                            }

                                            if (inputHelper.Linestring.Color != platform.SelectedColor)
                                            {
                                                platform.SelectedColor = inputHelper.Linestring.Color;
                                            }

                                            if (inputHelper.Linestring.LineStyle != platform.SelectedLinestyleSerialNumber)
                                            {
                                                platform.LineStylePickerControl.SetSelectedSerialNumber(inputHelper.Linestring.LineStyle, InputMethod.ShowingPicker);
                                            }

                                            // Input is restarted rather than ended so the
                                            // collector picks up the edited polygon.
                                            cancelledByEvent = true;
                                            platform.CancelCurrentInput();
                                        });

                        clearAction = removeHandlerAction + subscription.Dispose;
                    }

                    if (platform.ClientSupport.ModelEvents.EntityDeletedObservable != null)
                    {
                        Action removeHandlerAction = clearAction;
                        // On deletion of the polygon being drawn, the helper is deactivated and
                        // its info is kept for a possible re-add. The helper is dropped so the
                        // next iteration starts a fresh one.
                        var subscription = platform.ClientSupport.ModelEvents.EntityDeletedObservable
                          .Where(a => a.EntitySerialNumber > 0 && a.EntitySerialNumber == inputHelper.SerialNumber).Subscribe(
                          a =>
                          {
                              inputHelper.IsActive = false;
                              lastLinestringInformation = inputHelper.LinestringInfo;
                              inputHelper = null;
                              cancelledByEvent = true;
                              platform.CancelCurrentInput();
                          });
                        clearAction = removeHandlerAction + subscription.Dispose;
                    }

                    // Exposes the cleanup so the platform can invoke it when the command is
                    // cancelled from outside.
                    this.CommandCancelledAction = CommandCancelled;
                }

                // Ask the user for elements repeatedly until the command is cancelled
                bool continueInput = true;
                while (platform.CommandRunning && continueInput)
                {
                    // Cleared each pass so only an event raised during this await can keep the
                    // loop going.
                    cancelledByEvent = false;
                    // A null helper means either the first pass or that the previous polygon was
                    // deleted. Either way a new one is built and seeded with the saved
                    // ExtendVertical setting.
                    if (inputHelper == null)
                    {
                        inputHelper = new InputHelper(true);
                        inputHelper.ExtendVertical = platform.ClientSupport.CommandSettings.GetBoolean(ExtendVerticalString, true);
                    }

                    // Setup or update element data input collector
                    CreatePolygon.RestartElementDataInputCollector(platform, inputHelper.LinestringInfo);
                    // Waits for the user to enter one element. A non-null result is a factory for
                    // that element, and null means input ended or was cancelled.
                    System.Func<IElement> functionToCreateElement = await SegmentHelper.CreateElement(platform, inputHelper);

                    if (functionToCreateElement != null)
                    {
                        observer.OnNext(() =>
                        {
                            // Append new node to linestring.
                            Polygon linestring = null;
                            // The first element creates the polygon in the cursor view's member
                            // management. The polygon is styled from the current pickers, gets
                            // markers turned on and is made the sole selection.
                            if (inputHelper.Linestring == null)
                            {
                                // We don't have a pre-existing linestring so create one.
                                mm = platform.ClientSupport.InputSettings.AssumedCursorSupportingView.GetViewMemberManagement();
                                // mm is assigned here so CommandCancelled can later remove the
                                // polygon from the same member management.
                                linestring = mm.Add(typeof(Polygon)) as Polygon;
                                linestring.Layer = platform.SelectedLayerSerialNumber;
                                linestring.Color = platform.SelectedColor;
                                linestring.FillColor = platform.SelectedColor;
                                linestring.LineStyle = platform.SelectedLinestyleSerialNumber;
                                linestring.ExtendVertical = inputHelper.ExtendVertical;
                                inputHelper.SetLinestringInfo(linestring, inputHelper.LinestringInfo);
                                this.DrawHelper(linestring, true);
                                platform.ClientSupport.GlobalSelection.ClearSelection();

                                // Select the created linestring.
                                platform.ClientSupport.GlobalSelection.SetSelection(new uint[1] { linestring.SerialNumber });

                                // We need to save this so we can set our preferences after reactivation
                                platform.ClientSupport.CommandSettings.SetBoolean(ExtendVerticalString, inputHelper.ExtendVertical);
                            }

                            // create the element
                            var element = functionToCreateElement();
                            // The element is appended before any synchronisation, because the
                            // synchronisation step below reads it back as the polygon's last
                            // element.
                            inputHelper.Linestring.AppendElement(element);

                            // This has to be just after AppendElement because of the synchronization.
                            if (inputHelper.UCS != null)
                            {
                                // Row 2 of the UCS matrix becomes the polygon normal. The new last
                                // element is then synchronised with the project concordance under
                                // a transform built from that normal and written back at the same
                                // index.
                                inputHelper.Linestring.Normal = inputHelper.UCS.Row(2);
                                if (inputHelper.Linestring.ElementCount > 0)
                                {
                                    var lastElement = inputHelper.Linestring.ElementAt(inputHelper.Linestring.ElementCount - 1, true) as ISynchronizable;
                                    if (lastElement != null)
                                    {
                                        lastElement.Synchronize(((IProjectInternals)platform.ClientSupport.InputSettings.AssumedProject).Concordance, LinearEntity.MakeTransformMatrix(inputHelper.Linestring.Normal));
                                        inputHelper.Linestring.ReplaceElementAt(lastElement as IElement, inputHelper.Linestring.ElementCount - 1);
                                    }
                                }
                            }
                        });
                    }
                    else
                    {
                        // A null factory ends input unless the check below sees an event-driven
                        // cancellation.
                        continueInput = false;
                    }

                    // Suppose the user deletes the polygon mid-input. The delete handler sets
                    // cancelledByEvent and cancels input, CreateElement returns null, and
                    // continueInput is restored here. The next pass then builds a new InputHelper
                    // because inputHelper was cleared.
                    if (!continueInput && cancelledByEvent)
                    {
                        cancelledByEvent = false;
                        continueInput = true;
                    }
                }

                // Normal loop exit applies the same cleanup as a cancel, so a polygon with zero or
                // one element is removed.
                CommandCancelled();
            }
            finally
            {
                // Disposes every subscription collected above. It runs even when the loop throws.
                if (clearAction != null)
                {
                    clearAction();
                }

                // Editing markers are turned off only for a polygon whose helper is still active.
                // A helper for a deleted polygon was deactivated and then dropped.
                if (inputHelper?.Linestring != null)
                {
                    if (inputHelper.IsActive)
                    {
                        this.DrawHelper(inputHelper.Linestring, false);
                    }
                }
            }

            // After cleanup this is null if the polygon was removed or its helper was dropped.
            return inputHelper?.Linestring;
        }

        /// <summary>
        /// Installs the highlight callback that draws the polygon's last element as a red preview
        /// polyline with a square marker at its end. It always returns true.
        /// </summary>
        private static bool RestartElementDataInputCollector(ICommandLineCommandPlatform platform, LinestringInformation linestringInfo)
        {
            var project = platform.ClientSupport.InputSettings.AssumedProject;
            ISnapInHelpers.GetViewSite((ISnapIn)linestringInfo.Linestring, out ISnapIn vsViewSite);
            int baseColor = System.Drawing.Color.Red.ToArgb();
            var thickness = 2;

            platform.ClientSupport.Highlighting.SetHighlightAction(bag =>
            {
                // Nothing is drawn before the first element exists or after the helper is
                // deactivated.
                if ((linestringInfo?.Linestring == null) || (linestringInfo.Linestring.ElementCount == 0) || !linestringInfo.IsActive)
                {
                    return;
                }

                var ls = linestringInfo.Linestring;
                var segment = ls.GetElementPolysegAt(ls.ElementCount - 1, true);

                if ((segment == null) || (segment.NumberOfNodes == 0))
                {
                    return;
                }

                var vsViewBase = linestringInfo.TargetView as IViewBase;
                // Without an IViewBase target view, the exaggeration defaults to 1 and heights are
                // drawn unscaled.
                var exaggeration = vsViewBase == null ? 1 : vsViewBase.VerticalExaggeration;
                var nodes = new List<Point3D>();
                var linearType = ISnapInHelpers.GetLinearTypeForCoordinateSystem(linestringInfo.CoordinateSystem);

                var mdlCmpSettings = Model3DCompSettings.ProvideSettingsObject(project);

                var unitScale = 1.0;
                // For a US linear type the tolerances and maximum segment length are multiplied by
                // 12. For example, a horizontal tolerance of 0.01 becomes 0.12.
                if (linearType == LinearType.US)
                {
                    unitScale = 12.0;
                }

                var proximityTolHoriz = mdlCmpSettings.HorzProximityTolerance * unitScale;
                var proximityTolVert = mdlCmpSettings.VertProximityTolerance * unitScale;
                var maxSegLen = mdlCmpSettings.MaximumSegmentLength * unitScale;
                var visible = false;

                // The last element is linearised into a node chain, bounded by the scaled
                // tolerances, the maximum segment length and the cross-section limit.
                var segLinearize = segment.Linearize(
                  proximityTolHoriz,
                  proximityTolVert,
                  maxSegLen,
                  Statics.MaxNumberOfCrossSections,
                  null,
                  false,
                  ls.ElementCount - 1);

                // Build 3D line.
                var node = segLinearize.FirstNode;
                // A node is kept if it or the node before it is visible, so each visible run keeps
                // its closing point. For visibility V, I, I, V the first, second and fourth nodes
                // are kept. Y is scaled by the exaggeration.
                while (node != null)
                {
                    if (node.Visible || visible)
                    {
                        nodes.Add(new Point3D(node.Point.X, node.Point.Y * exaggeration, node.Point.Z));
                    }

                    visible = node.Visible;
                    node = node.Next;
                }

                // The collected points are converted to world coordinates before being drawn.
                nodes = ls.ToWorld(nodes).ToList();
                double markerSize;
                // The loop runs at most once because of the break, so it acts as a lower bound.
                // With thickness 2 the computed size is 1.33, which is raised to 5.
                while ((markerSize = ((double)thickness * 2) / 3) < 5)
                {
                    markerSize = 5;
                    break; // Beware of while loop.
                }

                // Two or more points draw a polyline of thickness 4 with a marker on its last
                // point. One point draws only the marker, and zero points draw nothing before Draw
                // is called.
                if (nodes.Count > 1)
                {
                    bag.AddMarker(nodes[nodes.Count - 1], GraphicMarkerTypes.MarkerSquareSolid, baseColor, string.Empty, baseColor, 0, markerSize);
                    bag.AddPolyline(nodes.ToArray(), baseColor, thickness + 2);
                }
                else if (nodes.Count == 1) // Only one vertex to show.
                {
                    bag.AddMarker(nodes[0], GraphicMarkerTypes.MarkerSquareSolid, baseColor, string.Empty, baseColor, 0, markerSize);
                }

                bag.Draw();
            });

            return true;
        }

        /// <summary>
        /// Switches all six horizontal and VPI marker and label overrides together. It is passed
        /// true while the polygon is being edited and false on exit.
        /// </summary>
        private void DrawHelper(Linestring linestring, bool value)
        {
            linestring.LineMarkingOverride.OverrideShowHorizontalLineEndPointMarkers(value);
            linestring.LineMarkingOverride.OverrideShowHorizontalSegmentEndPointMarkers(value);
            linestring.LineMarkingOverride.OverrideShowHorizontalSegmentEndPointLabels(value);
            linestring.LineMarkingOverride.OverrideShowVpiMarkingOnLineExtension(value);
            linestring.LineMarkingOverride.OverrideShowVpiMarkers(value);
            linestring.LineMarkingOverride.OverrideShowVpiLabels(value);
            return;
        }

        public string Caption => StringTable.CommandLine_CreatePolygon_Caption;

        public string HelpTopic => nameof(CreatePolygon);

        public Action CommandCancelledAction { get; set; }

        public Feature[] LicenseCodes => LicenseFeatures;

        /// <summary>
        /// Always reports a valid license, whatever LicenseCodes contains.
        /// </summary>
        public bool IsLicenseValid() => true;
    }
}
