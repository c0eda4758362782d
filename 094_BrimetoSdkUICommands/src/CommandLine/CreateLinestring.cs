/*
 * Runs an interactive command that builds a linestring one element at a time in the assumed view's
 * member management, and keeps the linestring's layer, color and line style in step with the
 * platform pickers. Execute subscribes to picker and model-event observables, then loops, asking
 * SegmentHelper for each next element and pushing every model change through the observer as an
 * action. Model events on the linestring being built set a shared cancelledByEvent flag, so the
 * loop restarts input instead of ending. A shared finishing delegate closes or removes the
 * linestring. A nested highlighter draws the last element as a polyline with an end marker.
 */
namespace Brimeto.Sdk.UI.Commands.CommandLine
{
    using Commands;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using System.Drawing;
    using Brimeto.Vce.Interfaces.SnapIn;
    using Brimeto.Vce.License;
    using System.Reactive.Linq;
    using Brimeto.Vce.Alignment.Linestring;
    using Brimeto.Vce.ForeignCad;
    using Brimeto.Vce.Geometry;
    using Brimeto.Vce.Gem;
    using Brimeto.Vce.Interfaces.Client;
    using Brimeto.Vce.Interfaces.Core;
    using Brimeto.Vce.Interfaces.Units;
    using Brimeto.Vce.Alignment;
    using Brimeto.Sdk.UI.Commands.LinestringHelpers;
    using Vce.Graphics;
    using Brimeto.Vce.Geometry.PolySeg;
    using Brimeto.Vce.Geometry.PolySeg.Node;
    using Vce.Core;
    using System.Linq;
    using Brimeto.Sdk.Interfaces;

    /// <summary>
    /// Serves as both the command-line command and its license provider; LicenseCodes reports the
    /// two features below, and IsLicenseValid returns true without checking them.
    /// </summary>
    public class CreateLinestring : ICommandLineCommand, ILicense
    {
        private const int LinestringExtensionLength = 50;
        /// <summary>
        /// Settings key for the ExtendVertical choice: it is read when a new input helper is made
        /// and written when a linestring is created, so the last choice carries into the next run.
        /// </summary>
        private const string CreateLinestringCategory = "CreateLinestring_Constant_ExtendVerical";

        public static Feature[] LicenseFeatures = {Feature.COMP_GEM, Feature.COMP_HIGHWAY};

        /// <summary>
        /// Backing field for CommandCancelledAction; Execute stores its finishLinestring delegate
        /// here.
        /// </summary>
        private Action commandLicenseFailedAction;

        public string ImageName
        {
            get
            {
                return null;
            }
        }

        public string Key
        {
            get
            {
                return null;
            }
        }

        public string CommandName
        {
            get
            {
                return StringTable.CommandLine_CreateLinestring_CommandName;

            }
        }

        public string Caption
        {
            get
            {
                return StringTable.CommandLine_CreateLinestring_Caption;
            }
        }

        public string HelpTopic
        {
            get
            {
                return null;
            }
        }

        public Action CommandCancelledAction
        {
            get { return commandLicenseFailedAction; }
            set { commandLicenseFailedAction = value; }
        }

        public Feature[] LicenseCodes
        {
            get
            {
                return LicenseFeatures;
            }
        }

        public bool IsLicenseValid()
        {
            return true;
        }

        /// <summary>
        /// Returns null when no project is assumed; otherwise returns the current helper's
        /// linestring after input ends, which is null if the empty linestring was removed or the
        /// helper was dropped on deletion.
        /// </summary>
        public async Task<object> Execute(ICommandLineCommandPlatform platform,
            IPlatformActionObserver observer)
        {
            if (platform.ClientSupport.InputSettings.AssumedProject == null)
            {
                    platform.WriteToConsole(StringTable.CreateLinestring_Execute_Project_required_to_create_a_linestring);
                    return null;
            }

            // Clears the selection so that, once the linestring exists, only it is selected.
            platform.ClientSupport.GlobalSelection.ClearSelection();
            // These locals are captured by the subscription handlers and closures below: mm is set
            // when the first element creates the linestring, and inputHelper is replaced when the
            // linestring is deleted.
            IMemberManagement mm = null;
            InputHelper inputHelper = null;
            // Holds the info of a deleted linestring so it can be reattached if an entity with
            // that serial number is added again.
            LinestringInformation lastLinestringInformation = null;
            // Multicast chain of Dispose calls, one per subscription, run once in the finally
            // block.
            Action actionForDispose = null;

            try
            {
                // True while a picker handler pushes a property change, so the EntityModified
                // handler ignores that change instead of cancelling input.
                bool modifyingProperties = false;

                if (platform.SelectedLayerSerialNumberObservable != null)
                {
                    // Each block reads the current chain, then combines it with its own
                    // subscription's Dispose, so the chain grows by one call per subscription
                    // made.
                    var tempAction = actionForDispose;
                    // Only layers that differ from the linestring's current layer pass, so a value
                    // already applied causes no model change.
                    var tempOnSelectedLayerSerialNumberObservable = platform.SelectedLayerSerialNumberObservable.Where(n => inputHelper?.Linestring != null && inputHelper.Linestring.Layer != n.Item1).Subscribe(valueTuple => {
                            modifyingProperties = true;
                            observer.OnNext(() => inputHelper.Linestring.Layer = valueTuple.Item1);
                            modifyingProperties = false;
                        }
                    );
                    actionForDispose = (Action)Delegate.Combine(tempAction, new Action(tempOnSelectedLayerSerialNumberObservable.Dispose));
                }

                if (platform.SelectedColorObservable != null)
                {
                    var tempAction = actionForDispose;
                    var tempOnSelectedColorObservable = platform.SelectedColorObservable.Where(n => inputHelper?.Linestring != null && inputHelper.Linestring.Color != n).Subscribe(c => {
                            modifyingProperties = true;
                            observer.OnNext(() => inputHelper.Linestring.Color = c);

                            modifyingProperties = false;
                        }
                    );
                    actionForDispose = (Action)Delegate.Combine(tempAction, new Action(tempOnSelectedColorObservable.Dispose));
                }

                if (platform.SelectedLinestyleSerialObservable != null)
                {
                    var tempAction = actionForDispose;
                    // Line styles tagged CommandOption are skipped; the modified handler uses that
                    // tag when it pushes the linestring's own style back to the picker, so the
                    // value is not written back to the linestring.
                    var tempOnSelectedLinestyleSerialObservable = platform.SelectedLinestyleSerialObservable.Where(n => n.Item2 != InputMethod.CommandOption && inputHelper?.Linestring != null && inputHelper.Linestring.LineStyle != n.Item1).Subscribe(valueTuple => {
                            modifyingProperties = true;

                            observer.OnNext(() => inputHelper.Linestring.LineStyle = valueTuple.Item1);
                            modifyingProperties = false;
                        }
                    );
                    actionForDispose = (Action)Delegate.Combine(tempAction, new Action(tempOnSelectedLinestyleSerialObservable.Dispose));
                }

                // Set by model-event handlers before they cancel input; the loop checks it to tell
                // an event-driven cancel, which restarts input, from one that ends the command.
                bool cancelledByEvent = false;

                if (platform.ClientSupport.ModelEvents.EntityAddedObservable != null)
                {
                    var tempAction = actionForDispose;
                    // Passes only when an added entity's serial number matches a deleted
                    // linestring's saved info; the handler finds it in the project concordance,
                    // reattaches it with the saved info, turns its markings back on and resets the
                    // input type if it has no elements.
                    var tempOnEntityAddedObservable = platform.ClientSupport.ModelEvents.EntityAddedObservable.Where(n => n.EntitySerialNumber > 0 && (lastLinestringInformation != null && n.EntitySerialNumber == lastLinestringInformation.SerialNumber)).Subscribe(e => {
                            var newLinestring = ((IProjectInternals)e.Project).Concordance.Lookup(e.EntitySerialNumber) as Linestring;

                            if (newLinestring != null)
                            {
                                inputHelper.SetLinestringInfo(newLinestring, lastLinestringInformation);
                                lastLinestringInformation = null;
                                SetLineMarkingOverrides(newLinestring, true);
                                if (newLinestring.ElementCount == 0)
                                {
                                    inputHelper.ResetType();
                                }

                                cancelledByEvent = true;
                            }

                            // Input is cancelled even when the lookup fails; cancelledByEvent then
                            // stays false, so the loop ends.
                            platform.CancelCurrentInput();
                        }
                    );
                    
                    actionForDispose = (Action)Delegate.Combine(tempAction, new Action(tempOnEntityAddedObservable.Dispose));
                }

                if (platform.ClientSupport.ModelEvents.EntityModifiedObservable != null)
                {
                    var tempAction = actionForDispose;
                    // Changes made by this command's own picker handlers are filtered out by
                    // modifyingProperties; other edits to the linestring copy its layer, color and
                    // style back to the pickers.
                    var tempOnEntityModifiedObservable = platform.ClientSupport.ModelEvents.EntityModifiedObservable.Where(n => !modifyingProperties && n.EntitySerialNumber > 0 && inputHelper != null && n.EntitySerialNumber == inputHelper.SerialNumber).Subscribe(e => {
                            if (inputHelper.Linestring.Layer != platform.SelectedLayerSerialNumber)
                            {
                                platform.LayerPickerControl.SetSelectedSerialNumber(inputHelper.Linestring.Layer, InputMethod.CommandOption);
                            }

                            if (inputHelper.Linestring.Color != platform.SelectedColor)
                            {
                                platform.SelectedColor = inputHelper.Linestring.Color;
                            }

                            if (inputHelper.Linestring.LineStyle != platform.SelectedLinestyleSerialNumber)
                            {
                                platform.LineStylePickerControl.SetSelectedSerialNumber(inputHelper.Linestring.LineStyle, InputMethod.CommandOption);
                            }

                            // An open linestring restarts input after the cancel; a closed one
                            // leaves the flag false, so the loop ends.
                            if (!inputHelper.Linestring.Closed)
                            {
                                cancelledByEvent = true;
                            }

                            platform.CancelCurrentInput();
                        }
                    );
                    
                    actionForDispose = (Action)Delegate.Combine(tempAction, new Action(tempOnEntityModifiedObservable.Dispose));
                }
                
                if (platform.ClientSupport.ModelEvents.EntityDeletedObservable != null)
                {
                    var tempAction = actionForDispose;
                    // On deletion the helper is deactivated, its info is kept for a later re-add,
                    // and it is dropped so the next loop pass builds a fresh helper.
                    var tempOnEntityDeletedObservable = platform.ClientSupport.ModelEvents.EntityDeletedObservable.Where(n => n.EntitySerialNumber > 0 && inputHelper != null && n.EntitySerialNumber == inputHelper.SerialNumber).Subscribe(e => {
                            inputHelper.IsActive = false;
                            lastLinestringInformation = inputHelper.LinestringInfo;
                            cancelledByEvent = true;
                            platform.CancelCurrentInput();
                            inputHelper = null;
                        }
                    );
                    
                    actionForDispose = (Action)Delegate.Combine(tempAction, new Action(tempOnEntityDeletedObservable.Dispose));
                }

                // Does nothing unless member management, a helper with info, and the linestring as
                // a member all exist. A linestring with elements is closed if requested; an empty
                // one is removed and the helper cleared, so Execute returns null.
                Action finishLinestring = () => {
                    if (mm == null)
                    {
                        return;
                    }

                    if (inputHelper == null)
                    {
                        return;
                    }

                    if (inputHelper.LinestringInfo == null)
                    {
                        return;
                    }

                    if (!mm.Contains(inputHelper.SerialNumber))
                    {
                        return;
                    }

                    var ls = inputHelper.Linestring;

                    if (ls.ElementCount > 0)
                    {
                        if (inputHelper.CloseLinestring)
                        {
                            PolySeg polySeg = ls.ComputePolySeg();
                            Point3D startPoint = polySeg.FirstSegment.BeginPoint;
                            Point3D endPoint = polySeg.LastSegment.EndPoint;

                            // If the end point of the last segment duplicates the start point of
                            // the first, the last element is removed before Closed is set, so the
                            // closed linestring does not repeat its start point.
                            observer.OnNext(() =>
                            {
                                if (Point3D.IsDuplicate(ref startPoint, ref endPoint))
                                {
                                    ls.RemoveElementAt(ls.ElementCount - 1);
                                }

                                ls.Closed = inputHelper.CloseLinestring;
                            });
                        }

                        return;
                    }

                    observer.OnNext(() => mm.Remove(ls.SerialNumber));
                    inputHelper = null;
                    lastLinestringInformation = null;
                };

                CommandCancelledAction = finishLinestring;

                bool keepGoing = true;

                // Runs until SegmentHelper returns null without an event-driven cancel, or until
                // the platform stops the command.
                while (keepGoing && platform.CommandRunning)
                {
                    // Reset each pass so only events raised during this pass's input can restart
                    // the loop.
                    cancelledByEvent = false;

                    if (inputHelper == null)
                    {
                        inputHelper = new InputHelper(false);
                        // Defaults to true when no setting has been stored.
                        inputHelper.ExtendVertical = platform.ClientSupport.CommandSettings.GetBoolean(CreateLinestringCategory, true);
                    }

                    // Installs the highlight callback for the current helper's info before each
                    // element is requested.
                    CreateLinestring.SetHighlighting(platform, inputHelper.LinestringInfo);

                    // Awaits user input for the next element; a null result means input ended or
                    // was cancelled.
                    var functionToCreateElement = await SegmentHelper.CreateElement(platform, inputHelper);
                    if (functionToCreateElement != null)
                    {
                        observer.OnNext(() =>
                        {
                            // The linestring is created lazily on the first element, taking its
                            // color, layer, line style and ExtendVertical from the pickers and
                            // helper, and becoming the only selected entity.
                            if (inputHelper.Linestring == null)
                            {
                                var viewMemberManagement = platform.ClientSupport.InputSettings.AssumedCursorSupportingView.GetViewMemberManagement();
                                mm = viewMemberManagement;

                                var ls = (Linestring)mm.Add(typeof(Linestring));
                                inputHelper.SetLinestringInfo(ls, inputHelper.LinestringInfo);
                                ls.Color = platform.SelectedColor;
                                ls.Layer = platform.SelectedLayerSerialNumber;
                                ls.LineStyle = platform.SelectedLinestyleSerialNumber;
                                ls.ExtendVertical = inputHelper.ExtendVertical;
                                platform.ClientSupport.GlobalSelection.ClearSelection();
                                platform.ClientSupport.GlobalSelection.SetSelection(new[] { ls.SerialNumber });
                                SetLineMarkingOverrides(ls, true);
                                platform.ClientSupport.CommandSettings.SetBoolean(CreateLinestringCategory, inputHelper.ExtendVertical);
                            }

                            var element = functionToCreateElement();
                            inputHelper.Linestring.AppendElement(element);
                            // With a UCS, the normal is taken from the UCS's third row, and the
                            // newly appended element is synchronized against the project
                            // concordance with a transform built from that normal, then written
                            // back in place.
                            if (inputHelper.UCS != null)
                            {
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
                        keepGoing = false;
                    }

                    // An event-driven cancel turns a loop exit back into another pass.
                    if (!keepGoing && cancelledByEvent)
                    {
                        cancelledByEvent = false;
                        keepGoing = true;
                    }
                }

                // Also runs on the normal exit path, closing or removing the linestring just as
                // CommandCancelledAction would.
                finishLinestring();
            }
            finally
            {
                // Runs even when input throws, so every subscription is disposed; markings stay on
                // only for a helper deactivated by deletion.
                Action localAction = actionForDispose;

                localAction?.Invoke();

                if (inputHelper?.Linestring != null && inputHelper.IsActive)
                {
                    SetLineMarkingOverrides(inputHelper.Linestring, false);
                }
            }
            
            return inputHelper?.Linestring;
        }

        /// <summary>
        /// Registers a highlighter for the given info, drawn in red with thickness 2, as the
        /// platform's highlight action; returns true.
        /// </summary>
        private static bool SetHighlighting(ICommandLineCommandPlatform platform, LinestringInformation linestringInfo)
        {
            var highlighter = new LinestringModificationObservable();
            highlighter.m_linestringInfo = linestringInfo;
            ISnapInHelpers.GetViewSite((ISnapIn)highlighter.m_linestringInfo.Linestring, out ISnapIn _);
            highlighter.project = platform.ClientSupport.InputSettings.AssumedProject;
            highlighter.thickness = 2;
            highlighter.baseColor = Color.Red.ToArgb();
            platform.ClientSupport.Highlighting.SetHighlightAction(new Action<IHighlightBag>(highlighter.LinestringModificationObservableCallback));
            return true;
        }

        /// <summary>
        /// Switches the six horizontal and VPI marker and label overrides together: on when a
        /// linestring is created or re-added, off when the command ends.
        /// </summary>
        private void SetLineMarkingOverrides(Linestring linestring, bool show)
        {
            linestring.LineMarkingOverride.OverrideShowHorizontalLineEndPointMarkers(show);
            linestring.LineMarkingOverride.OverrideShowHorizontalSegmentEndPointMarkers(show);
            linestring.LineMarkingOverride.OverrideShowHorizontalSegmentEndPointLabels(show);
            linestring.LineMarkingOverride.OverrideShowVpiMarkingOnLineExtension(show);
            linestring.LineMarkingOverride.OverrideShowVpiLabels(show);
            linestring.LineMarkingOverride.OverrideShowVpiMarkers(show);
        }

        private sealed class LinestringModificationObservable
        {
            internal LinestringInformation m_linestringInfo;
            internal IProject project;
            internal int thickness;
            internal int baseColor;

            /// <summary>
            /// Draws only the last element of an active, non-empty linestring: its polyseg is
            /// linearized, its visible node runs collected, and the points converted to world
            /// coordinates before drawing.
            /// </summary>
            internal void LinestringModificationObservableCallback(IHighlightBag bag)
            {
                if (m_linestringInfo?.Linestring == null ||
                    m_linestringInfo.Linestring.ElementCount == 0 ||
                    !m_linestringInfo.IsActive)
                {
                    return;
                }

                Linestring xs1 = m_linestringInfo.Linestring;
                // Returns when the last element has no polyseg or the polyseg has no nodes.
                PolySeg xs = xs1.GetElementPolysegAt(xs1.ElementCount - 1, true);

                if (xs == null || (xs.NumberOfNodes == 0 ? 1 : 0) != 0)
                {
                    return;
                }

                // Stays 1.0 when the target view is not an IViewBase, leaving Y unscaled.
                double verticalExaggeration = 1.0;
                if (m_linestringInfo.TargetView is IViewBase targetView)
                {
                    verticalExaggeration = targetView.VerticalExaggeration;
                }

                var lengthUnits = ISnapInHelpers.GetLinearTypeForCoordinateSystem(m_linestringInfo.CoordinateSystem);
                var modelDetails = Model3DCompSettings.ProvideSettingsObject(project);
                
                // Tolerances from the model settings are multiplied by 12 for US survey units and
                // left as they are otherwise; a horizontal tolerance of 0.05 becomes 0.6.
                double metricImperialUnitConversion = lengthUnits == LinearType.USSurvey ? 12.0 : 1.0;
                
                var proximityTolerance = modelDetails.HorzProximityTolerance * metricImperialUnitConversion;

                var segmentLaunches = new List<Point3D>();

                var elevationTolerance = modelDetails.VertProximityTolerance * metricImperialUnitConversion;

                var maximumSegmentLength = modelDetails.MaximumSegmentLength * metricImperialUnitConversion;

                xs = xs.Linearize(proximityTolerance, elevationTolerance,
                                  maximumSegmentLength, 30, null, false,
                                  xs1.ElementCount - 1);

                {
                    // A node is kept when it is visible or the previous node was visible, and the
                    // first node is always kept; for visibility visible, hidden, hidden, visible,
                    // nodes 1, 2 and 4 are kept. Y is scaled by the vertical exaggeration.
                    Node setRange = xs.FirstNode;

                    bool IsDisplayable = true;

                    while (setRange != null)
                    {
                        if (setRange.Visible || IsDisplayable)
                        {
                            segmentLaunches.Add(new Point3D(setRange.Point.X, setRange.Point.Y * verticalExaggeration, setRange.Point.Z));
                        }

                        IsDisplayable = setRange.Visible;

                        setRange = setRange.Next;
                    }
                }

                {
                    segmentLaunches =
                        ((IEnumerable<Point3D>) xs1.ToWorld(segmentLaunches)).ToList();
                }

                // For thickness 2 this gives 2 × 1.6875 / 9 = 0.375, which the minimum below
                // raises to 6.
                double markerSize = (double) thickness * 1.6875 / 9.0;

                if (markerSize < 6.0)
                {
                    markerSize = 6.0;
                }

                // Two or more points draw an open square at the last point and a polyline of
                // thickness + 2; one point draws only the square; none draws nothing before Draw.
                if (segmentLaunches.Count > 1)
                {
                    bag.AddMarker(segmentLaunches[segmentLaunches.Count - 1],
                                  GraphicMarkerTypes.OpenSquare,
                                  baseColor,
                                  String.Empty,
                                  baseColor,
                                  0,
                                  markerSize);
                    bag.AddPolyline(segmentLaunches.ToArray(),
                                    baseColor,
                                    (double) (thickness + 2));
                }
                else
                {
                    if (segmentLaunches.Count == 1)
                    {
                        bag.AddMarker(segmentLaunches[0],
                                      GraphicMarkerTypes.OpenSquare,
                                      baseColor,
                                      String.Empty,
                                      baseColor,
                                      0,
                                      markerSize);
                    }
                }



                bag.Draw();
            }
        }

    }
}
