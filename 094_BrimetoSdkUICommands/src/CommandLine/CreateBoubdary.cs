/*
 * Runs an interactive command-line command that creates a boundary in the assumed project by one
 * of three methods: clicking polygon points, offsetting a selected alignment into a corridor, or
 * copying the outline of a selected closed line. Execute prompts for a name, then repeatedly calls
 * the helper for the method keyword currently selected. Each helper returns either a member
 * container plus a deferred action that fills in the geometry, or nulls, in which case the loop
 * reads the keywords again and calls a helper again. Create then adds the boundary through that
 * container and applies the action inside the observer callback. Keyword choices and corridor
 * offsets are written to command settings for the next run. For polygons the command keeps
 * prompting for further points after creation, and model events for the boundary cancel the
 * pending prompt.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reactive.Linq;
using System.Threading.Tasks;

using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI.Commands.Calculators;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.CIS;
using Brimeto.Vce.Data.Construction;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Node;
using Brimeto.Vce.Geometry.PolySeg.Segment;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.License;
using PolyLineNode = Brimeto.Vce.ForeignCad.PolyLineBase.PolyLineNode;
using Arc = Brimeto.Vce.Geometry.PolySeg.Node.Arc;

namespace Brimeto.Sdk.UI.Commands.CommandLine
{
    /// <summary>
    /// Provides a UI driven means of creating boundaries.
    /// </summary>
    public class CreateBoubdary : ICommandLineCommand, ILicense
    {
        /// <summary>
        /// Mutable state shared by Execute, GetClosePolygon, GetNextPoint and the event
        /// subscriptions; one instance lives for a whole run of the command.
        /// </summary>
        private class InputData
        {
            /// <summary>
            /// Null until Create runs inside the observer callback. GetNextPoint reads it to find
            /// the closing point and anchor, so it is still null while the first two polygon points
            /// are gathered.
            /// </summary>
            public Boundary Boundary { get; set; }
            /// <summary>
            /// First clicked polygon point, set by GetClosePolygon. It is read when the deferred
            /// creation action runs, and it is the anchor in GetNextPoint until the boundary has
            /// segments.
            /// </summary>
            public Point3D StartPoint
            {
                get { return _startPoint; }
                set { _startPoint = value; }
            }
            private Point3D _startPoint = Point3D.Undefined;
            /// <summary>
            /// Set by the entity-modified subscription before it cancels the current input, and
            /// cleared whenever GetNextPoint's control setup is applied. Execute uses it to tell a
            /// cancel caused by an event, which re-prompts, from the user ending the polygon, which
            /// stops.
            /// </summary>
            public bool CancelledByEvent
            {
                get { return _cansceledByEvent; }
                set { _cansceledByEvent = value; }
            }
            private bool _cansceledByEvent = false;
        }

        #region Constants
        /// <summary>
        /// Keyword values for boundary types, section types and creation methods. GetBoundaryType,
        /// GetSectionType, HandleKeyword and the keyword groups compare against these exact
        /// strings, so a value changed here changes every match. AvoidaceZone maps to
        /// BoundaryType.AvoidanceZone, and ProjectBoundry holds the string "ProjectBoundary".
        /// </summary>
        private const string GenericBoundary = "GenericBoundary";
        private const string BorrowPit = "BorrowPit";
        private const string DumpZone = "DumpZone";
        private const string AvoidaceZone = "AvoidaceZone";
        private const string Stockpile = "Stockpile";
        private const string CutZone = "CutZone";
        private const string FillZone = "FillZone";
        private const string ProjectBoundry = "ProjectBoundary";
        private const string SectionBoundary = "SectionBoundary";
        private const string Compaction = "Compaction";
        private const string Utilities = "Utilities";
        private const string Polygon = "Polygon";
        private const string AlignmentCorridor = "AlignmentCorridor";
        private const string FromCloseLine = "FromCloseLine";
        private const string LimitStation = "LimitStation";
        private const string End = "End";
        /// <summary>
        /// Keys under which ICommandSettings keeps, between runs, the last name, boundary type,
        /// section type, security ID, method, corridor offsets and limit-station flag.
        /// </summary>
        private const string Name = "CreateBoundary_Constant_Name";
        private const string BoundaryTypeSetting = "CreateBoundary_Constant_BoundaryType";
        private const string SectionTypeSetting = "CreateBoundary_Constant_Section";
        private const string SecurityID = "CreateBoundary_Constant_SecurityID";
        private const string Method = "CreateBoundary_Constant_Method";
        private const string LeftOffset = "CreateBoundary_Constant_OffsetLeft";
        private const string RightOffset = "CreateBoundary_Constant_OffsetRight";
        private const string LimitedStation = "CreateBoundary_Constant_LimitStation";
        #endregion

        /// <summary>
        /// Features reported through LicenseCodes; the static constructor fills it once with two
        /// entries.
        /// </summary>
        public static Feature[] LicenseFeatures;

        private Action _commandCancelledAction;

        static CreateBoubdary()
        {
            LicenseFeatures = new Feature[]
            {
                Feature.BaseProduct,
                Feature.WorkbookImport
            };
        }

        public CreateBoubdary()
        {
        }

        #region Properties
        /// <summary>
        /// Gets the name of the image to show next to the command name in a user interface
        /// and the parameter dialog window.
        /// </summary>
        public string ImageName
        {
            get
            {
                return "createboundaryimage.png";
            }
        }

        /// <summary>
        /// Gets the key to use to add this class to the client host.
        /// </summary>
        public string Key
        {
            get
            {
                return "createboundary";
            }
        }

        /// <summary>
        /// Gets the key that provides the string to display as the command name in a user interface.
        /// This string should already be localized before it is returned.
        /// </summary>
        public string CommandName
        {
            get
            {
                return StringTable.CommandLine_CreateBoundary_CommandName;
            }
        }

        public string Caption
        {
            get
            {
                return StringTable.CommandLine_CreateBoundary_Caption;
            }
        }

        public string HelpTopic
        {
            get
            {
                return "CreateBoundary";
            }
        }

        public Action CommandCancelledAction
        {
            get { return _commandCancelledAction; }
            set { _commandCancelledAction = value; }
        }

        /// <summary>
        /// Returns the static array itself, so any change to LicenseFeatures shows through here.
        /// </summary>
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
        #endregion

        #region Execution
        /// <summary>
        /// Executes the command.
        /// </summary>
        public async Task<object> Execute(ICommandLineCommandPlatform platform, IPlatformActionObserver observer)
        {
            // Get the current project.
            IProject project = platform.ClientSupport.InputSettings.AssumedProject;
            // Settings supply the defaults for every prompt and receive the chosen values once the
            // boundary is created.
            ICommandSettings settings = platform.ClientSupport.CommandSettings;
            InputData inputData = new InputData();

            // The three groups are built once per run from saved settings and passed to every
            // prompt helper. A keyword chosen at any prompt changes their CurrentKeyword, which
            // the dispatch loop, GetBoundaryType and SaveSettings then read.
            KeywordGroup boundaryTypeGroup = CreateBoundaryTypeGroup(project, settings);
            KeywordGroup sectionTypeGroup = CreateSectionTypeGroup(settings);
            KeywordGroup methodGroup = CreateMethodGroup(settings);

            // Prompt for the name.
            string name = await GetNameOrDefaultName(platform, StringTable.CommandLine_CreateBoundary_Prompt_Name, false, settings.GetString(Name, string.Empty));
            // A null name means the user exited or the command stopped running; nothing has been
            // added to the model yet.
            if (name == null)
                return null;

            // Continue prompting until the creation method has its input.
            IMemberManagement memberManagement = null;
            Action<Boundary> createBoundaryAction = null;
            // Each helper returns (null, null) both when the user exits and when HandleKeyword
            // reports a changed boundary type or method. In the second case the loop reads
            // methodGroup again and calls the matching helper. For example, choosing FromCloseLine
            // at the polygon start-point prompt makes the next pass call
            // GetCreateBoubdaryFromLineMethod. The loop ends only on a non-null member container
            // or when CommandRunning turns false.
            while (platform.CommandRunning)
            {
                (IMemberManagement, Action<Boundary>) result;
                string method = methodGroup.CurrentKeyword.Value;
                if (method.Equals(AlignmentCorridor))
                    result = await GetCreateBoubdaryByAlignmentCorridorMethod(platform, boundaryTypeGroup, sectionTypeGroup, methodGroup);
                else if (method.Equals(FromCloseLine))
                    result = await GetCreateBoubdaryFromLineMethod(platform, boundaryTypeGroup, sectionTypeGroup, methodGroup);
                else
                    result = await GetClosePolygon(platform, boundaryTypeGroup, sectionTypeGroup, methodGroup, inputData);

                // A non-null container is the signal that the method has all its input; Item2 is
                // then the action that writes the geometry.
                if (result.Item1 != null)
                {
                    memberManagement = result.Item1;
                    createBoundaryAction = result.Item2;
                    break;
                }
            }
            // Reached when the command stopped before any method produced its input.
            if (memberManagement == null)
                return null;

            BoundaryType boundaryType = GetBoundaryType(boundaryTypeGroup.CurrentKeyword.Value);
            // The security ID is never prompted here. For section boundaries it is the value saved
            // by an earlier run; for other types null is passed, which Create stores as an empty
            // string.
            string securityId = boundaryType == BoundaryType.SectionBoundary ? settings.GetString(SecurityID, string.Empty) : null;

            // Create the boundary.
            observer.OnNext(() =>
            {
                // Settings are saved inside the same callback that creates the boundary, so they
                // are written only when creation runs. Layer, color and line style are read from
                // the platform's current selections at that moment.
                SaveSettings(settings, name, boundaryTypeGroup.CurrentKeyword.Value, sectionTypeGroup.CurrentKeyword.Value, securityId, methodGroup.CurrentKeyword.Value);
                uint layer = platform.SelectedLayerSerialNumber;
                Color color = platform.SelectedColor;
                uint lineStyle = platform.SelectedLinestyleSerialNumber;
                SectionType sectionType = GetSectionType(sectionTypeGroup.CurrentKeyword.Value);
                inputData.Boundary = Create(project, memberManagement, name, layer, color, lineStyle, boundaryType, createBoundaryAction, securityId, sectionType);
            });

            // Corridor and from-line boundaries are complete after Create. Only polygons continue
            // with point input, and only when the callback produced a boundary.
            if (!methodGroup.CurrentKeyword.Value.Equals(Polygon) || inputData.Boundary == null)
                return null;

            // Watch for modifications to the boundary, or deletion of the boundary.
            uint boundarySerial = inputData.Boundary.SerialNumber;
            // Multicast delegate that collects Dispose from each subscription, so the finally
            // block ends both with one call. It stays null when the platform offers neither
            // observable.
            Action disconnect = null;
            if (platform.ClientSupport.ModelEvents.EntityModifiedObservable != null)
            {
                // Events with serial number 0 match as well as those for the boundary's own
                // serial, so both cancel the pending point prompt. Setting CancelledByEvent first
                // makes the loop below re-prompt instead of ending, and the new prompt recomputes
                // the closing and anchor points from the changed boundary.
                var disposable = platform.ClientSupport.ModelEvents.EntityModifiedObservable
                    .Where(args => args.EntitySerialNumber == 0 || args.EntitySerialNumber == boundarySerial)
                    .Subscribe(args =>
                    {
                        inputData.CancelledByEvent = true;
                        platform.CancelCurrentInput();
                    });
                disconnect += disposable.Dispose;
            }
            if (platform.ClientSupport.ModelEvents.EntityDeletedObservable != null)
            {
                // Deletion cancels the prompt without setting CancelledByEvent, so the point loop
                // ends.
                var disposable2 = platform.ClientSupport.ModelEvents.EntityDeletedObservable
                    .Where(args => args.EntitySerialNumber == 0 || args.EntitySerialNumber == boundarySerial)
                    .Subscribe(args => platform.CancelCurrentInput());
                disconnect += disposable2.Dispose;
            }

            try
            {
                // Add points until the user ends the polygon.
                while (platform.CommandRunning)
                {
                    // View and coordinate system are passed as null here, unlike the second point,
                    // which reuses the ones captured by GetClosePolygon.
                    Point3D nextPoint = await GetNextPoint(platform, null, null, inputData);
                    // An undefined point comes from exit, the End keyword, or a cancel raised by
                    // an event; only the last keeps the loop going.
                    if (nextPoint.IsUndefined)
                    {
                        if (inputData.CancelledByEvent)
                            continue;
                        break;
                    }
                    // Each accepted point is appended through the observer as a new node after
                    // those already on the boundary.
                    observer.OnNext(() => AddPointToBoundary(inputData.Boundary, nextPoint));
                }
            }
            finally
            {
                // Disconnect.
                disconnect?.Invoke();
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Adds a new Boundary to memberManagement, sets its colors, line style, layer, type,
        /// section type, name and security ID, and then runs createBoundaryAction to give it
        /// geometry. The boundary stays hidden while the action runs and is made visible only
        /// afterwards. Section boundaries get weight 30 and are registered with
        /// SectionBoundariesUpdateFlag for the project. Project boundaries get weight 31, and other
        /// types keep the weight the new boundary starts with. A null action throws after the
        /// boundary has already been added.
        /// </summary>
        public static Boundary Create(IProject project, IMemberManagement memberManagement, string name, uint layer, Color color, uint lineStyle, BoundaryType boundaryType, Action<Boundary> createBoundaryAction, string securityID = null, SectionType sectionType = SectionType.Utilities)
        {
            Boundary boundary = memberManagement.Add(typeof(Boundary)) as Boundary;
            boundary.Color = color;
            boundary.TypeBoundary = boundaryType;
            boundary.LineStyle = lineStyle;
            boundary.Layer = layer;
            boundary.FillColor = color;
            boundary.Visible = false;
            boundary.SectionType = sectionType;
            boundary.Name = name;
            boundary.SecurityID = securityID ?? string.Empty;
            if (boundaryType == BoundaryType.SectionBoundary)
            {
                boundary.Weight = 30;
                SectionBoundariesUpdateFlag.AddSectionBoundary(project, boundary);
            }
            else if (boundaryType == BoundaryType.ProjectBoundary)
            {
                boundary.Weight = 31;
            }
            createBoundaryAction.Invoke(boundary);
            boundary.Visible = true;
            return boundary;
        }

        /// <summary>
        /// Gives the boundary Polyline classification and its first two nodes; later polygon points
        /// are appended by AddPointToBoundary.
        /// </summary>
        public static void CreateBoubdaryByPolygon(Boundary boundary, Point3D startPoint, Point3D nextPoint)
        {
            boundary.Classification = BoundaryClassification.Polyline;
            AddPointToBoundary(boundary, startPoint);
            AddPointToBoundary(boundary, nextPoint);
        }

        /// <summary>
        /// Copies only X and Y into a new PolyLineNode, so the Z of the point is not stored on the
        /// boundary.
        /// </summary>
        public static void AddPointToBoundary(Boundary boundary, Point3D nextPoint)
        {
            PolyLineNode node = new PolyLineNode();
            node.Y = nextPoint.Y;
            node.X = nextPoint.X;
            boundary.AddNode(node);
        }

        /// <summary>
        /// Stores corridor parameters on the boundary instead of nodes: the alignment serial, the
        /// two widths and the station limits. The corridor method passes NaN for both distances
        /// when limitByStation is false.
        /// </summary>
        public static void CreateBoubdaryByAlignmentCorridor(Boundary boundary, uint alignmentSerial, double leftOffset, double rightOffset, bool limitByStation, double beginDistance, double endDistance)
        {
            boundary.Classification = BoundaryClassification.AlignmentCorridor;
            boundary.AlignmentSerialNumber = alignmentSerial;
            boundary.WidthLeft = leftOffset;
            boundary.WidthRight = rightOffset;
            boundary.LimitByStation = limitByStation;
            boundary.BeginDistance = beginDistance;
            boundary.EndDistance = endDistance;
        }

        /// <summary>
        /// Rebuilds the outline of a closed entity as boundary nodes and then reports the enclosed
        /// area. baseEntity is cast to IPolyseg without a check here; ValidateBaseLine is the
        /// method that tests for that interface and for closure.
        /// </summary>
        public static void CreateBoubdaryFromLine(Boundary boundary, ISnapIn baseEntity, IProject project, Action<string> writeResult)
        {
            double area;
            Point3D centroid;
            Side sideOut;

            // must be closed
            boundary.Classification = BoundaryClassification.Polyline;

            // convert selected into linestring
            PolySeg linestring = (baseEntity as IPolyseg).ComputePolySeg().Clone() as PolySeg;

            // incerease segment's resolution
            var currProfile = Model3DCompSettings.ProvideSettingsObject(project);
            // The tolerance for LinearizeSpirals comes from the project's Model3DCompSettings, or
            // from the default value when the project provides no settings object.
            linestring.LinearizeSpirals(currProfile?.HorzProximityTolerance ?? Model3DCompSettings.DefaultHorzProximityTolerance);

            // Each node becomes one PolyLineNode carrying its X and Y; Z is dropped.
            foreach (var node in linestring.Nodes())
            {
                var pline = new PolyLineNode();
                pline.X = node.Point.X;
                pline.Y = node.Point.Y;

                // For an arc node the bulge is computed from the node point to the arc's end point
                // using the arc radius. It is negated for a right-side arc so its sign follows the
                // side, and it is multiplied by PlatformSettingsController.R. Nodes that are not
                // arcs keep the bulge of a new PolyLineNode.
                if (node.Type == NodeType.Arc)
                {
                    var arcnode = node as Arc;
                    if (arcnode != null)
                    {
                        double eFac;
                        // Special case where the first node is an arc whose next node is already
                        // the last node, so one arc spans the whole closed figure. The arc is
                        // split at the point that ComputePoint returns for 0.6 on the first
                        // segment. Both pieces get the bulge computed from the node to that point,
                        // and the continue skips the normal add. The last node is then added on
                        // the next pass.
                        if (ReferenceEquals(node, linestring.FirstNode) && ReferenceEquals(node.Next, linestring.LastNode))
                        {
                            // closed pline: compute point along circle
                            Point3D pp;
                            linestring.FirstSegment.ComputePoint(0.6, out pp);
                            eFac = SegmentFittingHelper.RadiusToBulge(pline.X, pline.Y,
                                pp.X, pp.Y,
                                arcnode.Radius);
                            if (arcnode.Side == Side.Right)
                                eFac = -eFac;

                            pline.Bulge = eFac * PlatformSettingsController.R;
                            boundary.AddNode(pline);

                            pline = new PolyLineNode();
                            pline.X = pp.X;
                            pline.Y = pp.Y;
                            pline.Bulge = eFac * PlatformSettingsController.R;
                            boundary.AddNode(pline);
                            continue;
                        }

                        eFac = SegmentFittingHelper.RadiusToBulge(pline.X, pline.Y,
                            arcnode.EndPoint.X, arcnode.EndPoint.Y,
                            arcnode.Radius);
                        if (arcnode.Side == Side.Right)
                            eFac = -eFac;
                        pline.Bulge = eFac * PlatformSettingsController.R;
                    }
                }
                boundary.AddNode(pline);
            }

            // Report
            boundary.ComputePolySeg().Area(out area, out centroid, out sideOut);

            // The area of the new outline is formatted in the project's area units and passed to
            // writeResult, which may be null.
            var memberAreaUnits = project.Units.Area;
            writeResult?.Invoke(string.Format(StringTable.CommandLine_CreateBoundary_Result_BoundaryFromExisting, boundary.Name, memberAreaUnits.Format(area)));
        }

        /// <summary>
        /// Returns true when the boundary type cannot be used.
        /// </summary>
        public static bool ValidateBoundaryType(IProject project, BoundaryType boundaryType, Action<string> writeError)
        {
            // Only ProjectBoundary is restricted, and only when the project already has one; every
            // other type is accepted.
            if (boundaryType == BoundaryType.ProjectBoundary)
            {
                if (ProjectBoundaryExists(project))
                {
                    // Project boundary already exists.
                    writeError?.Invoke(StringTable.CommandLine_CreateBoundary_Error_ProjectBoundaryExists);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Scans the WorldView container, skips members that are not Boundary, and stops at the
        /// first project boundary found.
        /// </summary>
        private static bool ProjectBoundaryExists(IProject project)
        {
            foreach (ISnapIn memberBase in (WorldView)project.GetMemberContainer(MandatoryContainers.WorldView))
            {
                var boundary = memberBase as Boundary;
                if (boundary == null)
                    continue;
                if (boundary.TypeBoundary == BoundaryType.ProjectBoundary)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true when the points are not valid.
        /// </summary>
        public static bool ValidatePoints(Point3D p1, Point3D p2, bool checkNext, Action<string> writeError)
        {
            // p1 must have at least two dimensions. With checkNext false only p1 is checked. With
            // checkNext true, p2 must also have two dimensions and must not coincide with p1 in X
            // and Y, as judged by Point3D.IsDuplicate2D.
            if (p1.Dimensions < 2)
            {
                writeError?.Invoke(StringTable.CommandLine_Common_Error_InvalidPoint);
                return true;
            }
            if (!checkNext)
                return false;
            if (p2.Dimensions < 2)
            {
                writeError?.Invoke(StringTable.CommandLine_Common_Error_InvalidPoint);
                return true;
            }
            if (Point3D.IsDuplicate2D(ref p1, ref p2))
            {
                writeError?.Invoke(StringTable.CommandLine_CreateBoundary_Error_SamePoint);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true when no alignment is given.
        /// </summary>
        public static bool ValidateAlignment(uint alignmentSerial, Action<string> writeError)
        {
            // Serial 0 is treated as no alignment.
            if (alignmentSerial == 0)
            {
                writeError?.Invoke(StringTable.CommandLine_CreateBoundary_Error_NoAlignment);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true when the offset is not a number.
        /// </summary>
        public static bool ValidateOffset(double offset, Action<string> writeError)
        {
            // Only NaN and the infinities are rejected; any finite value passes, including zero
            // and positive values.
            if (double.IsNaN(offset) || double.IsInfinity(offset))
            {
                writeError?.Invoke(StringTable.CommandLine_CreateBoundary_Error_InvalidOffset);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true when the offsets are too close together.
        /// </summary>
        public static bool ValidateOffsets(double leftOffset, double rightOffset, Action<string> writeError)
        {
            // Rejects offsets that differ by less than PlatformSettingsController.Epsilon. For
            // example, left -5 and right 5 differ by 10 and pass, while -5 and -5 differ by 0 and
            // are rejected. GetOffset also calls this with a null writeError to drop a default
            // that equals the left offset.
            if (Math.Abs(leftOffset - rightOffset) < PlatformSettingsController.Epsilon)
            {
                writeError?.Invoke(StringTable.CommandLine_CreateBoundary_Error_OffsetsTooClose);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true when the station is not a number.
        /// </summary>
        public static bool ValidateStation(double station, Action<string> writeError)
        {
            if (double.IsNaN(station) || double.IsInfinity(station))
            {
                writeError?.Invoke(StringTable.CommandLine_CreateBoundary_Error_InvalidStation);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true when the stations are too close together.
        /// </summary>
        public static bool ValidateStations(double beginStaiton, double endStation, Action<string> writeError)
        {
            // Same distance test as ValidateOffsets, applied to the two stations. Their order is
            // not compared, so an end station below the begin station passes.
            if (Math.Abs(beginStaiton - endStation) < PlatformSettingsController.Epsilon)
            {
                writeError?.Invoke(StringTable.CommandLine_CreateBoundary_Error_StationsTooClose);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true when the entity cannot be used as the outline of a boundary.
        /// </summary>
        public static bool ValidateBaseLine(ISnapIn baseEntity, Action<string> writeError)
        {
            // Three checks in order: the entity implements IPolyseg, its computed PolySeg is
            // closed, and, if it is a LinearEntity, its Normal equals (0, 0, 1) by Equals.
            // Entities that are not LinearEntity skip the normal check.
            var polySeg = baseEntity as IPolyseg;
            if (polySeg == null)
            {
                writeError?.Invoke(StringTable.CommandLine_CreateBoundary_Error_ExistingNotLine);
                return true;
            }
            if (!polySeg.ComputePolySeg().IsClosed)
            {
                writeError?.Invoke(StringTable.CommandLine_CreateBoundary_Error_ExistingNotClosed);
                return true;
            }

            var linear = polySeg as LinearEntity;
            if (linear != null)
            {
                if (!linear.Normal.Equals(new Vector3D(0, 0, 1)))
                {
                    writeError?.Invoke(StringTable.CommandLine_CreateBoundary_Error_InvalidExisting);
                    return true;
                }
            }

            return false;
        }

        private static bool IsViewInWorldCoordinates(IViewSupportsCursor view)
        {
            // Added as ValidateMouseInputFunc on every prompt control. Mouse input counts as valid
            // only in a view with no UCS transform or with an identity one.
            return view.UCSToWorld == null || view.UCSToWorld.IsIdentity;
        }

        /// <summary>
        /// Loops until a usable name is given. Exit returns null, and any status other than exit or
        /// success throws. A blank or whitespace-only value is rejected with a message unless
        /// allowEmpty is true. Returns null if the command stops running.
        /// </summary>
        private async Task<string> GetNameOrDefaultName(ICommandLineCommandPlatform platform, string prompt, bool allowEmpty, string defaultName)
        {
            while (platform.CommandRunning)
            {
                // Prompt for input.
                IPlatformResponse<string, INameEditControl> response = await platform.GetNameOrDefaultName(prompt,
                                                                        defaultName, null, null, null);
                if (response.Status == PlatformResponseStatus.UserExitCommand)
                    return null;
                else if (response.Status == PlatformResponseStatus.Success)
                {
                    if (allowEmpty || (!string.IsNullOrEmpty(response.Value) && !string.IsNullOrWhiteSpace(response.Value)))
                        return response.Value;
                    else
                        platform.WriteToConsole(StringTable.CommandLine_CreateBoundary_Error_InvalidName);
                }
                else
                    throw new Exception("Illegal response.");
            }
            return null;
        }

        /// <summary>
        /// First step of the polygon method: prompts for the start point while offering the keyword
        /// groups, then prompts for a second point. It returns the WorldView container plus an
        /// action that writes both points into the boundary. Returns (null, null) on exit, when the
        /// second point is cancelled, or when HandleKeyword reports a changed boundary type or
        /// method.
        /// </summary>
        private async Task<(IMemberManagement, Action<Boundary>)> GetClosePolygon(ICommandLineCommandPlatform platform,
                                                                                    KeywordGroup boundaryTypeGroup,
                                                                                    KeywordGroup sectionTypeGroup,
                                                                                    KeywordGroup methodGroup,
                                                                                    InputData inputData)
        {
            IProject project = platform.ClientSupport.InputSettings.AssumedProject;
            IMemberManagement memberManagement = (IMemberManagement)project.GetMemberContainer(MandatoryContainers.WorldView);
            IViewSupportsCursor view = null;
            ICoordinateSystemDefinition csd = null;

            // The control accepts world or UCS coordinates, with the projection-plane transform
            // applied on input but not on output.
            Action<ICoordinateEditControl> inputControl = control =>
                {
                    control.ProjectionPlaneTransform_Input = true;
                    control.ProjectionPlaneTransform_Output = false;
                    control.AllowedCStypes = new List<CoordinateSystemtype> { CoordinateSystemtype.World, CoordinateSystemtype.UCS };
                    control.ValidateMouseInputFunc += IsViewInWorldCoordinates;
                };
            // Records the clicked window and the locked coordinate system so the second-point
            // prompt uses the same view and system; the input itself is always accepted.
            Func<ICoordinateEditControl, bool> validateInput = control =>
                {
                    view = control.ClickWindow;
                    csd = control.LockedCoordinateSystem;
                    return true;
                };

            // Get the start point of the polygon.
            while (platform.CommandRunning)
            {
                // Prompt for input.
                KeywordGroup[] groups;
                // The section type group is offered only while the boundary type is
                // SectionBoundary. The groups are rebuilt on every pass, and HandleKeyword returns
                // false on a boundary type change, so a changed type shows up in the next prompt.
                if (boundaryTypeGroup.CurrentKeyword.Value.Equals(SectionBoundary))
                {
                    groups = new[] { boundaryTypeGroup, sectionTypeGroup, methodGroup };
                }
                else
                {
                    groups = new[] { boundaryTypeGroup, methodGroup };
                }

                IPlatformResponse<Point3D, ICoordinateEditControl> response = await platform.GetCoordinateOrKeyword(StringTable.CommandLine_CreateBoundary_Prompt_SpecifyStartPoint,
                                                  groups, null, inputControl, validateInput, null);
                if (response.Status == PlatformResponseStatus.UserExitCommand)
                    return (null, null);
                else if (response.Status == PlatformResponseStatus.Success)
                {
                    // Kept in inputData because GetNextPoint uses it as the anchor and the
                    // creation action reads it later.
                    inputData.StartPoint = response.Value;
                    break;
                }
                else if (response.Status == PlatformResponseStatus.UserSelectedKeyword)
                {
                    // True means the keyword was applied or rejected without changing the type or
                    // method, so the same prompt repeats.
                    if (HandleKeyword(platform, response.Keyword.Value, boundaryTypeGroup, sectionTypeGroup, methodGroup))
                        continue;
                    return (null, null);
                }
                else
                    throw new Exception("Illegal response.");
            }

            // Get the next point for the boundary.
            Point3D nextPoint = await GetNextPoint(platform, view, csd, inputData);
            // End also yields an undefined point, but End is offered only once a boundary exists,
            // which is not yet the case here.
            if (nextPoint.IsUndefined)
                // User cancelled command.
                return (null, null);

            // The action reads inputData.StartPoint when it is invoked and uses nextPoint as
            // captured here.
            return (memberManagement, a => CreateBoubdaryByPolygon(a, inputData.StartPoint, nextPoint));
        }

        /// <summary>
        /// Prompts for one more polygon point and returns it, or Point3D.Undefined when the user
        /// exits, picks End, or the command stops. Before each prompt it checks the boundary
        /// already created. If the boundary has a first segment, that segment's begin point becomes
        /// the closing point, End is offered, and a dashed line is drawn from it to the cursor;
        /// otherwise a plain coordinate prompt is used.
        /// </summary>
        private async Task<Point3D> GetNextPoint(ICommandLineCommandPlatform platform, IViewSupportsCursor view, ICoordinateSystemDefinition csd, InputData inputData)
        {
            Point3D closePoint = Point3D.Undefined;
            Point3D anchorPoint = Point3D.Undefined;
            Point3D prevAnchorPoint = Point3D.Undefined;

            // The first point of the boundary closes the polygon.
            Action populateClosePoint = () =>
                {
                    // Reset first so that a boundary without segments leaves no stale closing
                    // point.
                    closePoint = Point3D.Undefined;
                    PolySeg polySeg = inputData.Boundary?.ComputePolySeg();
                    if (polySeg?.FirstSegment != null)
                        closePoint = polySeg.FirstSegment.BeginPoint;
                };
            // Picks the points used to anchor the cursor. With no segment, the anchor is the start
            // point. With exactly one segment, the anchor is its end and the previous anchor is
            // its begin. Otherwise both come from the segment that
            // FilletChamferCommonCalculator.GetPrevOrNextSegment returns for the last segment with
            // Side.On.
            Action populateCloseAnchorPrevAnchorPoints = () =>
                {
                    populateClosePoint();
                    anchorPoint = inputData.StartPoint;
                    prevAnchorPoint = Point3D.Undefined;
                    PolySeg polySeg = inputData.Boundary?.ComputePolySeg();
                    if (polySeg?.FirstSegment != null)
                    {
                        if (polySeg.FirstSegment.Equals(polySeg.LastSegment))
                        {
                            prevAnchorPoint = polySeg.LastSegment.BeginPoint;
                            anchorPoint = polySeg.LastSegment.EndPoint;
                            return;
                        }
                        Segment segment = FilletChamferCommonCalculator.GetPrevOrNextSegment(polySeg, polySeg.LastSegment, Side.On);
                        anchorPoint = segment.EndPoint;
                        prevAnchorPoint = segment.BeginPoint;
                    }
                };
            // When the platform applies this setup, it clears CancelledByEvent so a later event
            // can set it again. It refreshes the closing and anchor points from the current
            // boundary and locks the coordinate system captured for the second point. When called
            // from Execute, view and csd are null, so the anchor MousePosition is built with a
            // null view.
            Action<ICoordinateEditControl> inputControl = control =>
                {
                    inputData.CancelledByEvent = false;
                    populateCloseAnchorPrevAnchorPoints();
                    control.CursorStyle = CursorStyle.Crosshair;
                    control.ProjectionPlaneTransform_Input = true;
                    control.ProjectionPlaneTransform_Output = false;
                    control.LockedCoordinateSystem = csd;
                    control.ValidateMouseInputFunc += IsViewInWorldCoordinates;
                    control.AnchorPoint = anchorPoint.IsUndefined ? null : new MousePosition(view, anchorPoint, csd);
                    control.PreviousAnchorPoint = prevAnchorPoint;
                    control.ClickWindow = view;
                };
            // Draws the closing line only when a closing point exists.
            ShowGdiCursorHandler showCursor = (sender, args) =>
                {
                    if (!closePoint.IsUndefined)
                        DrawClosingLine(platform, args, closePoint);
                };

            while (platform.CommandRunning)
            {
                // End is created on every pass but offered only once a closing point exists; the
                // empty group array means no other keywords are available.
                Keyword endKeyword = new Keyword(End, StringTable.CommandLine_CreatePolyline_EndLine);
                IPlatformResponse<Point3D, ICoordinateEditControl> response;
                populateClosePoint();
                if (closePoint.IsUndefined)
                {
                    response = await platform.GetCoordinate(StringTable.CommandLine_CreateBoundary_Prompt_SpecifyAdditionalPoint, inputControl, null, showCursor);
                }
                else
                {
                    response = await platform.GetCoordinateOrKeyword(StringTable.CommandLine_CreateBoundary_Prompt_SpecifyAdditionalPoint,
                                                                     new KeywordGroup[0], endKeyword, inputControl, null, showCursor);
                }

                if (response.Status == PlatformResponseStatus.UserExitCommand)
                    return Point3D.Undefined;
                else if (response.Status == PlatformResponseStatus.Success)
                    return response.Value;
                else if (response.Status == PlatformResponseStatus.UserSelectedKeyword)
                {
                    // Any keyword other than End prints an error, and the prompt repeats.
                    if (endKeyword.Equals(response.Keyword.Value))
                        return Point3D.Undefined;

                    // Bad keyword.
                    platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidKeyword);
                }
                else
                    throw new Exception("Illegal response.");
            }
            return Point3D.Undefined;
        }

        /// <summary>
        /// Alignment corridor method: selects a ProfileView, then prompts for left and right
        /// offsets, and for begin and end stations when the limit-station keyword is on. It returns
        /// the WorldView container plus an action that stores these values on the boundary and
        /// saves the offsets and limit flag to settings. A NaN from any prompt means cancel and
        /// gives (null, null), as do exit and a changed boundary type or method.
        /// </summary>
        private async Task<(IMemberManagement, Action<Boundary>)> GetCreateBoubdaryByAlignmentCorridorMethod(ICommandLineCommandPlatform platform,
                                                                                    KeywordGroup boundaryTypeGroup,
                                                                                    KeywordGroup sectionTypeGroup,
                                                                                    KeywordGroup methodGroup)
        {
            IProject project = platform.ClientSupport.InputSettings.AssumedProject;

            // Get an alignment to create the boundary.
            Action<ISelectEntityControl> selectEntityAction = control =>
                {
                    // Only ProfileView entities can be picked.
                    control.AddTypeFilter(typeof(ProfileView));
                    control.ValidateMouseInputFunc += IsViewInWorldCoordinates;
                };
            Func<ISelectEntityControl, bool> validateEntity = control =>
                {
                    // An empty pick is refused with a message, so the selection prompt stays open.
                    if (control.Entity == null)
                    {
                        platform.WriteToConsole(StringTable.CommandLine_CreateBoundary_Error_NotSelected);
                        return false;
                    }
                    return true;
                };

            ProfileView alignment = null;
            while (platform.CommandRunning)
            {
                // Prompt for input.
                KeywordGroup[] groups;
                if (boundaryTypeGroup.CurrentKeyword.Value.Equals(SectionBoundary))
                {
                    groups = new[] { boundaryTypeGroup, sectionTypeGroup, methodGroup };
                }
                else
                {
                    groups = new[] { boundaryTypeGroup, methodGroup };
                }

                IPlatformResponse<ISnapIn, ISelectEntityControl> response = await platform.GetEntityOrKeyword(StringTable.CommandLine_CreateBoundary_Prompt_SelectAlignment,
                                                                                          groups, null, selectEntityAction, validateEntity, null);
                if (response.Status == PlatformResponseStatus.UserExitCommand)
                    return (null, null);
                else if (response.Status == PlatformResponseStatus.Success)
                {
                    alignment = response.Value as ProfileView;
                    break;
                }
                else if (response.Status == PlatformResponseStatus.UserSelectedKeyword)
                {
                    if (HandleKeyword(platform, response.Keyword.Value, boundaryTypeGroup, sectionTypeGroup, methodGroup))
                        continue;
                    return (null, null);
                }
                else
                    throw new Exception("Illegal response.");
            }

            // Helper to disconnect from EntityModified or EntityDeleted
            Action disconnect = null;
            // The serial is captured so the event filters below compare numbers only.
            uint alignmentSerial = alignment.SerialNumber;

            // Watch for modifications to the alignment, or deletion of the alignment.
            if (platform.ClientSupport.ModelEvents.EntityModifiedObservable != null)
            {
                // While offsets and stations are prompted, a modified or deleted event for the
                // alignment, or one with serial 0, cancels the current input. The subscriptions
                // are disposed in the finally block, so they cover only the prompting and not the
                // later creation.
                var disposable = platform.ClientSupport.ModelEvents.EntityModifiedObservable
                    .Where(args => args.EntitySerialNumber == 0 || args.EntitySerialNumber == alignmentSerial)
                    .Subscribe(args =>
                    {
                        // Cancel command. Cannot create the boundary becasue the parent alignment has changed.
                        platform.CancelCurrentInput();
                    });
                disconnect += disposable.Dispose;
            }
            if (platform.ClientSupport.ModelEvents.EntityDeletedObservable != null)
            {
                var disposable2 = platform.ClientSupport.ModelEvents.EntityDeletedObservable
                    .Where(args => args.EntitySerialNumber == 0 || args.EntitySerialNumber == alignmentSerial)
                    .Subscribe(args =>
                    {
                        // Cancel command. Cannot create the boundary become the parent alignment was deleted.
                        platform.CancelCurrentInput();
                    });
                disconnect += disposable2.Dispose;
            }

            try
            {
                ICommandSettings settings = platform.ClientSupport.CommandSettings;
                // The limit-station state starts from the saved setting and can be toggled by
                // keyword at either offset prompt; it is read only after both offsets are known.
                KeywordGroup limitStationGroup = CreateLimitStationGroup(settings);

                // NaN stands for no saved default, in which case GetOffset offers none.
                double defaultLeftOffset = settings.GetDouble(LeftOffset, double.NaN);
                double leftOffset = await GetOffset(platform, StringTable.CommandLine_CreateBoundary_Prompt_InputLeftOffset, alignment, limitStationGroup, double.NaN, defaultLeftOffset);
                if (double.IsNaN(leftOffset))
                {
                    // Cancelled.
                    return (null, null);
                }

                double defaultRightOffset = settings.GetDouble(RightOffset, double.NaN);
                // The left offset is passed so that a saved right default equal to it is not
                // offered.
                double rightOffset = await GetOffset(platform, StringTable.CommandLine_CreateBoundary_Prompt_InputRightOffset, alignment, limitStationGroup, leftOffset, defaultRightOffset);
                if (double.IsNaN(rightOffset))
                {
                    // Cancelled.
                    return (null, null);
                }

                double beginStation = double.NaN;
                double endStation = double.NaN;
                // A null current keyword means station limits are off; both stations then stay
                // NaN.
                bool limitStation = limitStationGroup.CurrentKeyword != null;
                if (limitStation)
                {
                    beginStation = await GetStation(platform, StringTable.CommandLine_CreateBoundary_Prompt_InputBeginStation, alignment, double.NaN);
                    if (double.IsNaN(beginStation))
                    {
                        // Cancelled.
                        return (null, null);
                    }

                    endStation = await GetStation(platform, StringTable.CommandLine_CreateBoundary_Prompt_InputEndStation, alignment, beginStation);
                    if (double.IsNaN(endStation))
                    {
                        // Cancelled.
                        return (null, null);
                    }
                }

                // Get the member manager.
                IMemberManagement memberManagement = (IMemberManagement)project.GetMemberContainer(MandatoryContainers.WorldView);
                // The action runs inside Create, so settings are saved only at creation, and
                // cancelled runs leave the saved offsets unchanged.
                return (memberManagement, a =>
                    {
                        CreateBoubdaryByAlignmentCorridor(a, alignmentSerial, leftOffset, rightOffset, limitStation, beginStation, endStation);
                        SaveCorridorSettings(platform.ClientSupport.CommandSettings, leftOffset, rightOffset, limitStation);
                    });
            }
            finally
            {
                // Disconnect.
                disconnect?.Invoke();
            }
        }

        /// <summary>
        /// Prompts for one offset along profileView and returns it, or NaN on exit or when the
        /// command stops. A NaN inputtedOffset marks the left-offset prompt, and only there does a
        /// positive value print a warning; the value is still returned. The only keyword offered is
        /// the limit-station group.
        /// </summary>
        private async Task<double> GetOffset(ICommandLineCommandPlatform platform, string prompt, ProfileView profileView, KeywordGroup limitStation, double inputtedOffset, double defaultOffset)
        {
            Action<IOffsetEditControl> inputControl = control =>
                {
                    control.StationProvider = profileView;
                    control.ValidateMouseInputFunc += IsViewInWorldCoordinates;
                };

            // No default when it would give the same offset on both sides.
            if (!double.IsNaN(inputtedOffset) && ValidateOffsets(defaultOffset, inputtedOffset, null))
                defaultOffset = double.NaN;

            while (platform.CommandRunning)
            {
                IPlatformResponse<double, IOffsetEditControl> response;
                // For example, with -5 entered as the left offset and -5 saved as the right
                // default, the difference of 0 is under Epsilon, so the right prompt is shown
                // without a default.
                if (double.IsNaN(defaultOffset))
                    response = await platform.GetOffsetOrKeyword(prompt, new[] { limitStation }, null, inputControl, null, null);
                else
                    response = await platform.GetOffsetOrDefaultOffsetOrKeyword(prompt, new[] { limitStation }, defaultOffset, inputControl, null, null);

                if (response.Status == PlatformResponseStatus.UserExitCommand)
                    return double.NaN;
                else if (response.Status == PlatformResponseStatus.Success)
                {
                    if (double.IsNaN(inputtedOffset) && response.Value > 0)
                        platform.WriteToConsole(StringTable.CommandLine_CreateBoundary_Warning_LeftOffsetPositive);
                    return response.Value;
                }
                else if (response.Status == PlatformResponseStatus.UserSelectedKeyword)
                {
                    // A keyword the group cannot swap prints an error, and the prompt repeats.
                    if (!limitStation.SwapCurrentKeyword(response.Keyword.Value))
                        platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidKeyword);
                }
                else
                    throw new Exception("Illegal response.");
            }
            return double.NaN;
        }

        /// <summary>
        /// Prompts for one station on profileView and returns it, or NaN on exit or when the
        /// command stops; no keywords are offered.
        /// </summary>
        private async Task<double> GetStation(ICommandLineCommandPlatform platform, string prompt, ProfileView profileView, double inputtedStation)
        {
            Action<IStationEditControl> inputControl = control =>
                {
                    control.ValidateMouseInputFunc += IsViewInWorldCoordinates;
                    control.PolysegExtend = 0;
                };

            while (platform.CommandRunning)
            {
                IPlatformResponse<double, IStationEditControl> response = await platform.GetStation(prompt, profileView, inputControl, null, null);
                if (response.Status == PlatformResponseStatus.UserExitCommand)
                    // Cancelled.
                    return double.NaN;
                else if (response.Status == PlatformResponseStatus.Success)
                    return response.Value;
                else
                    throw new Exception("Illegal response.");
            }
            return double.NaN;
        }

        /// <summary>
        /// From-line method: lets the user pick an entity and returns the member container of the
        /// picked entity plus an action. The action copies the entity's outline with
        /// CreateBoubdaryFromLine and writes the area to the console. Returns (null, null) on exit,
        /// on a changed boundary type or method, or when the command stops.
        /// </summary>
        private async Task<(IMemberManagement, Action<Boundary>)> GetCreateBoubdaryFromLineMethod(ICommandLineCommandPlatform platform,
                                                                                                    KeywordGroup boundaryTypeGroup,
                                                                                                    KeywordGroup sectionTypeGroup,
                                                                                                    KeywordGroup methodGroup)
        {
            IProject project = platform.ClientSupport.InputSettings.AssumedProject;

            // Selecting a closed line.
            Action<ISelectEntityControl> selectEntityAction = control =>
                {
                    control.ValidateMouseInputFunc += IsViewInWorldCoordinates;
                };
            Func<ISelectEntityControl, bool> validateEntity = control =>
                {
                    if (control.Entity == null)
                    {
                        platform.WriteToConsole(StringTable.CommandLine_CreateBoundary_Error_NotSelected);
                        return false;
                    }
                    return true;
                };

            while (platform.CommandRunning)
            {
                // Prompt for input.
                KeywordGroup[] groups;
                if (boundaryTypeGroup.CurrentKeyword.Value.Equals(SectionBoundary))
                {
                    groups = new[] { boundaryTypeGroup, sectionTypeGroup, methodGroup };
                }
                else
                {
                    groups = new[] { boundaryTypeGroup, methodGroup };
                }
                IPlatformResponse<ISnapIn, ISelectEntityControl> response = await platform.GetEntityOrKeyword(StringTable.CommandLine_CreateBoundary_Prompt_SelectLine,
                                                                                          groups, null, selectEntityAction, validateEntity, null);
                if (response.Status == PlatformResponseStatus.UserExitCommand)
                    return (null, null);
                else if (response.Status == PlatformResponseStatus.Success)
                {
                    // Get the manager to call on add the boundary.
                    IMemberManagement memberManagement;
                    // The boundary is added to whatever container
                    // ISnapInHelpers.GetMemberManagement reports for the selected entity.
                    ISnapInHelpers.GetMemberManagement(response.Value, out memberManagement);
                    return (memberManagement, a => CreateBoubdaryFromLine(a, response.Value, project, platform.WriteToConsole));
                }
                else if (response.Status == PlatformResponseStatus.UserSelectedKeyword)
                {
                    if (HandleKeyword(platform, response.Keyword.Value, boundaryTypeGroup, sectionTypeGroup, methodGroup))
                        continue;
                    return (null, null);
                }
                else
                    throw new Exception("Illegal response.");
            }
            return (null, null);
        }

        /// <summary>
        /// Applies a keyword. Returns false when the boundary type or the creation method changed.
        /// </summary>
        private static bool HandleKeyword(ICommandLineCommandPlatform platform, string keyword, KeywordGroup boundaryTypeGroup, KeywordGroup sectionTypeGroup, KeywordGroup methodGroup)
        {
            // Only one project boundary is allowed.
            if (keyword.Equals(ProjectBoundry) &&
                ValidateBoundaryType(platform.ClientSupport.InputSettings.AssumedProject, BoundaryType.ProjectBoundary, platform.WriteToConsole))
                return true;

            // The checks run in order and stop at the first match. A ProjectBoundary keyword is
            // refused before any group changes when the project already has one. Reselecting the
            // current boundary type keeps the prompt. A different boundary type returns false so
            // the caller rebuilds the groups, for example adding section types when moving from
            // GenericBoundary to SectionBoundary. A section type only updates its group.
            // Reselecting the current method keeps the prompt, and a new method returns false so
            // Execute dispatches to it.
            if (boundaryTypeGroup.CurrentKeyword.Value.Equals(keyword))
                return true;
            if (boundaryTypeGroup.SetCurrentKeyword(keyword))
                return false;
            if (sectionTypeGroup.SetCurrentKeyword(keyword))
                return true;
            if (methodGroup.CurrentKeyword.Value.Equals(keyword))
                return true;
            if (methodGroup.SetCurrentKeyword(keyword))
                return false;

            // Bad keyword.
            platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidKeyword);
            return true;
        }

        /// <summary>
        /// Draws only in views that implement I2DProjection. The closing point is converted to page
        /// coordinates and truncated to integers. A dashed line from that point to the mouse
        /// position is then pushed in XOR form as the cursor drawing.
        /// </summary>
        private static void DrawClosingLine(ICommandLineCommandPlatform platform, GdiCursorEventArgs args, Point3D closePoint)
        {
            I2DProjection projection = args.MessagingView as I2DProjection;
            if (projection == null)
                return;

            Point3D pagePoint = projection.ConvertProjectToPage(closePoint);
            System.Drawing.Point point = new System.Drawing.Point((int)pagePoint.X, (int)pagePoint.Y);
            DashedLineDrawingInstruction line = new DashedLineDrawingInstruction(args.MessagingView, point, args.MousePosition);
            DrawingInstructionHidingCollection cursor = new DrawingInstructionHidingCollection();
            cursor.PushInstruction(line.Xor());
            platform.DrawCursor(cursor);
        }

        /// <summary>
        /// Maps each of the nine boundary-type keywords to its BoundaryType; any other string
        /// throws.
        /// </summary>
        private static BoundaryType GetBoundaryType(string keyword)
        {
            switch (keyword)
            {
                case GenericBoundary:
                    return BoundaryType.GenericBoundary;
                case BorrowPit:
                    return BoundaryType.BorrowPit;
                case DumpZone:
                    return BoundaryType.DumpZone;
                case AvoidaceZone:
                    return BoundaryType.AvoidanceZone;
                case Stockpile:
                    return BoundaryType.Stockpile;
                case CutZone:
                    return BoundaryType.CutZone;
                case FillZone:
                    return BoundaryType.FillZone;
                case ProjectBoundry:
                    return BoundaryType.ProjectBoundary;
                case SectionBoundary:
                    return BoundaryType.SectionBoundary;
            }
            throw new Exception("Invalid boundary type.");
        }

        /// <summary>
        /// Matches the two section keywords exactly and case-sensitively; anything else throws.
        /// </summary>
        private static SectionType GetSectionType(string keyword)
        {
            if (keyword == Utilities)
                return SectionType.Utilities;
            if (keyword == Compaction)
                return SectionType.Compaction;
            throw new Exception("Invalid section type.");
        }

        /// <summary>
        /// Builds the nine boundary-type keywords with their short descriptions and selects the
        /// saved type, or GenericBoundary when nothing is saved. SaveSettings itself never stores
        /// SectionBoundary or ProjectBoundary, so a saved value written by it is one of the other
        /// seven.
        /// </summary>
        private static KeywordGroup CreateBoundaryTypeGroup(IProject project, ICommandSettings settings)
        {
            // Create the group of keywords for Boundary Type.
            Keyword[] boundaryTypeKeywords = new Keyword[]
            {
                new Keyword(GenericBoundary, StringTable.CommandLine_CreateBoundary_Keyword_BoundaryType_Generic, Boundary.BoundaryTypeShortDescription(BoundaryType.GenericBoundary)),
                new Keyword(BorrowPit, StringTable.CommandLine_CreateBoundary_Keyword_BoundaryType_BorrowPit, Boundary.BoundaryTypeShortDescription(BoundaryType.BorrowPit)),
                new Keyword(DumpZone, StringTable.CommandLine_CreateBoundary_Keyword_BoundaryType_DumpZone, Boundary.BoundaryTypeShortDescription(BoundaryType.DumpZone)),
                new Keyword(AvoidaceZone, StringTable.CommandLine_CreateBoundary_Keyword_BoundaryType_AvoidanceZone, Boundary.BoundaryTypeShortDescription(BoundaryType.AvoidanceZone)),
                new Keyword(Stockpile, StringTable.CommandLine_CreateBoundary_Keyword_BoundaryType_Stockpile, Boundary.BoundaryTypeShortDescription(BoundaryType.Stockpile)),
                new Keyword(CutZone, StringTable.CommandLine_CreateBoundary_Keyword_BoundaryType_CutZone, Boundary.BoundaryTypeShortDescription(BoundaryType.CutZone)),
                new Keyword(FillZone, StringTable.CommandLine_CreateBoundary_Keyword_BoundaryType_FillZone, Boundary.BoundaryTypeShortDescription(BoundaryType.FillZone)),
                new Keyword(ProjectBoundry, StringTable.CommandLine_CreateBoundary_Keyword_BoundaryType_ProjectBoundary, Boundary.BoundaryTypeShortDescription(BoundaryType.ProjectBoundary)),
                new Keyword(SectionBoundary, StringTable.CommandLine_CreateBoundary_Keyword_BoundaryType_SectionBoundary, Boundary.BoundaryTypeShortDescription(BoundaryType.SectionBoundary))
            };
            KeywordGroup boundaryTypeGroup = new KeywordGroup(boundaryTypeKeywords, StringTable.CommandLine_CreateBoundary_KeywordGroupCaption_BoundaryType, true);
            boundaryTypeGroup.SetCurrentKeyword(settings.GetString(BoundaryTypeSetting, GenericBoundary));
            return boundaryTypeGroup;
        }

        /// <summary>
        /// Utilities is the fallback section type when nothing is saved.
        /// </summary>
        private static KeywordGroup CreateSectionTypeGroup(ICommandSettings settings)
        {
            // Create the group of keywords for Section Type.
            Keyword[] sectionTypeKeywords = new Keyword[]
            {
                new Keyword(Utilities, StringTable.CommandLine_CreateBoundary_Keyword_SectionType_Utilities, Boundary.SectionTypeDescription(SectionType.Utilities)),
                new Keyword(Compaction, StringTable.CommandLine_CreateBoundary_Keyword_SectionType_Compaction, Boundary.SectionTypeDescription(SectionType.Compaction))
            };
            KeywordGroup sectionTypeGroup = new KeywordGroup(sectionTypeKeywords, StringTable.CommandLine_CreateBoundary_KeywordGroupCaption_SectionType, true);
            sectionTypeGroup.SetCurrentKeyword(settings.GetString(SectionTypeSetting, Utilities));
            return sectionTypeGroup;
        }

        /// <summary>
        /// The saved method, or Polygon, is made current, so the dispatch loop in Execute starts
        /// with the method used last.
        /// </summary>
        private static KeywordGroup CreateMethodGroup(ICommandSettings settings)
        {
            // Create the group of keywords for Creation Method.
            Keyword[] methodKeywords = new Keyword[]
            {
                new Keyword(Polygon, StringTable.CommandLine_CreateBoundary_KeywordCaption_CreationMethod_Polygon),
                new Keyword(AlignmentCorridor, StringTable.CommandLine_CreateBoundary_KeywordCaption_CreationMethod_AlignmentCorridor),
                new Keyword(FromCloseLine, StringTable.CommandLine_CreateBoundary_KeywordCaption_CreationMethod_FromLine)
            };
            KeywordGroup methodGroup = new KeywordGroup(methodKeywords, StringTable.CommandLine_CreateBoundary_KeywordGroupCaption_CreationMethod, true);
            string methodPrevValue = settings.GetString(Method, Polygon);
            methodGroup.SetCurrentKeyword(methodPrevValue);
            return methodGroup;
        }

        /// <summary>
        /// Single-keyword group used as an on/off switch. CurrentKeyword is the LimitStation
        /// keyword when the saved flag is true and null otherwise, and GetOffset toggles it with
        /// SwapCurrentKeyword.
        /// </summary>
        private static KeywordGroup CreateLimitStationGroup(ICommandSettings settings)
        {
            Keyword[] limitStationKeywords = new Keyword[] { new Keyword(LimitStation, StringTable.CommandLine_CreateBoundary_KeywordCaption_LimitByStation) };
            KeywordGroup limitStationGroup = new KeywordGroup(limitStationKeywords, StringTable.CommandLine_CreateBoundary_KeywordCaption_LimitByStation, true);
            bool limitStation = settings.GetBoolean(LimitedStation);
            limitStationGroup.CurrentKeyword = limitStation ? limitStationGroup.Get(LimitStation) : null;
            return limitStationGroup;
        }

        /// <summary>
        /// Runs inside the creation callback. The name and method are always saved. The boundary
        /// type is saved unless it is SectionBoundary or ProjectBoundary, compared
        /// case-insensitively. The section type and security ID are saved only for SectionBoundary,
        /// with a null ID stored as an empty string.
        /// </summary>
        private void SaveSettings(ICommandSettings settings, string name, string boundaryType, string sectionType, string securityId, string method)
        {
            settings.SetString(Name, name);
            if (!boundaryType.Equals(SectionBoundary, StringComparison.InvariantCultureIgnoreCase) &&
                !boundaryType.Equals(ProjectBoundry, StringComparison.InvariantCultureIgnoreCase))
            {
                settings.SetString(BoundaryTypeSetting, boundaryType);
            }
            if (boundaryType.Equals(SectionBoundary, StringComparison.InvariantCultureIgnoreCase))
            {
                settings.SetString(SectionTypeSetting, sectionType);
                settings.SetString(SecurityID, securityId ?? string.Empty);
            }
            settings.SetString(Method, method);
        }

        /// <summary>
        /// Called only from the corridor creation action, so corridor defaults change only when a
        /// corridor boundary is actually created.
        /// </summary>
        private void SaveCorridorSettings(ICommandSettings settings, double leftOffset, double rightOffset, bool limitStation)
        {
            settings.SetDouble(LeftOffset, leftOffset);
            settings.SetDouble(RightOffset, rightOffset);
            settings.SetBoolean(LimitedStation, limitStation);
        }
    }
}
