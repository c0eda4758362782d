/*
 * Lets the user pick a point in a view, asks CreateVerticalClearanceCmd for the vertical clearance
 * up or down through the exposed point cloud regions, and previews the result. The preview is the
 * From and To coordinates plus the length in the message pane, and overlay markers and a line in
 * the graphics views. On OK the pair is saved as a MeasureDistance inside a transaction. OnEnter
 * pushes mouse and cursor handlers that OnLeave removes and disposes. Every new pick, direction
 * change or Clear click first resets the command's points, the pane and the two overlay bags keyed
 * by this instance's Guids; Dispose also removes those bags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Brimeto.Vce.Scanning.FeatureExtraction;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Point;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.UI.Controls;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Data.Measure;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.GraphicsEngine;
using Brimeto.DiskIO;
using System.Threading;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.BaseCommands.Measure;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.PointCloud;

namespace Brimeto.Vce.UI.ScanningCommands
{
	public partial class CreateVerticalClearanceCmdUI : Brimeto.Vce.UI.BaseCommands.ScanningCommandUI
	{
        /// <summary>
        /// Returns null when there is no office or no current UI project; otherwise returns the
        /// core project behind the current UI project.
        /// </summary>
        private static Project CurrentProject
        {
            get
            {
                BrimetoOffice office = UIManager.BrimetoOffice.TheOffice;
                if (office == null)
                    return null;
                UIProject uiProject = office.CurrentProject;
                if (uiProject == null)
                    return null;
                return uiProject.VceCoreProject;
            }
        }
        /// <summary>
        /// True when the project lists coordinates northing first, with or without elevation;
        /// AddHighlightElement uses it to swap the formatted X and Y strings.
        /// </summary>
        public bool IsNorthingEastingReversed
        {
            get
            {
                Project project = UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
                return (project.Units.Coordinate.CoordinateOrder == Brimeto.Vce.Interfaces.Units.CoordinateOrder.eNorthingEasting
                    || project.Units.Coordinate.CoordinateOrder == Brimeto.Vce.Interfaces.Units.CoordinateOrder.eNorthingEastingElevation) ? true : false;
            }
        }
        /// <summary>
        /// Created in OnEnter and disposed and set to null in OnLeave, so it only exists while the
        /// control has focus.
        /// </summary>
        private Brimeto.Sdk.UI.SelectWithMousePolicy _selectwithMousePolicy;
        /// <summary>
        /// Maps each clearance direction to its combo text. OnValueChanged casts the combo's
        /// SelectedIndex straight back to eVerticalClearanceType, so the item order must line up
        /// with the enum's values.
        /// </summary>
        private Dictionary<eVerticalClearanceType, string> typeDictionary = new Dictionary<eVerticalClearanceType, string>();
        /// <summary>
        /// Key of the overlay bag shown only in the plan view; a fresh Guid per instance keeps this
        /// form's overlays apart from any other.
        /// </summary>
        private readonly Guid RoadOpeningClearanceId = Guid.NewGuid();
        /// <summary>
        /// Key of the overlay bag shown in the 3D, station, slicer and run views; removed together
        /// with the plan bag by ClearRootOverlaySymbologies and Dispose.
        /// </summary>
        private readonly Guid RoadOpeningSymbologyId = Guid.NewGuid();
        public CreateVerticalClearanceCmdUI(CreateVerticalClearanceCmd command) : base(command)
		{
			InitializeComponent();
		}

		/// <summary>
		/// Overriding onload to set up additional user controls. 
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
            // Base setup runs before the combo is filled and the focus is set.
            base.OnLoad(e);

            // Filled by indexer assignment, so the same key is overwritten rather than added
            // twice.
            typeDictionary[eVerticalClearanceType.eVerticalClearanceExtentUp] = StrongTypedStringTable.CreateVerticalClearanceCmd_ComboUp;
            typeDictionary[eVerticalClearanceType.eVerticalClearanceExtentDown] = StrongTypedStringTable.CreateVerticalClearanceCmd_ComboDown;
            foreach (var pair in typeDictionary)
            {
                DirectionComb.Items.Add(pair.Value);
            }
            // Restores the stored direction index, falling back to 0, the first combo entry, when
            // no value is stored.
            DirectionComb.SelectedIndex = OptionsManager.GetInt("VerticalClearance.ConvexHull.LastDirectionSelection", 0);

            MessagePaneText.Clear();
            MessagePaneText.Text = string.Empty;
            // Focus goes to the coordinate editor so the user can pick straight away.
            SetFocus(CoordinateEdit);
        }

        protected override void OnEnter(System.EventArgs e)
        {
            base.OnEnter(e);

            // Resolves IClientSupport from the server's service provider; the policy then supplies
            // the cursor and mouse handlers pushed below.
            _selectwithMousePolicy = new Brimeto.Sdk.UI.SelectWithMousePolicy(((IManageLifetimeScope)Server.TheServer).ServiceProvider.GetService(typeof(Brimeto.Sdk.UI.IClientSupport)) as Brimeto.Sdk.UI.IClientSupport);
            // Pushed in the order cursor, down, up; OnLeave removes them in the reverse order.
            GestureDispatcher.PushActiveShowCursorHandler(_selectwithMousePolicy.ShowCursorHandler);
            GestureDispatcher.PushActiveMouseDownHandler(_selectwithMousePolicy.MouseDownInView);
            GestureDispatcher.PushActiveMouseUpHandler(_selectwithMousePolicy.MouseUpInView);

            // Redraws the cursor so the newly pushed cursor handler takes effect at once.
            GestureDispatcher.RedisplayCursor();

            SetFocus(CoordinateEdit);
        }

        protected override void OnLeave(EventArgs e)
        {
            // The finally block disposes and clears the policy even if base.OnLeave or a handler
            // removal throws.
            try
            {
                base.OnLeave(e);

                GestureDispatcher.RemoveActiveMouseUpHandler(_selectwithMousePolicy.MouseUpInView);
                GestureDispatcher.RemoveActiveMouseDownHandler(_selectwithMousePolicy.MouseDownInView);
                GestureDispatcher.RemoveActiveShowCursorHandler(_selectwithMousePolicy.ShowCursorHandler);
                GestureDispatcher.RedisplayCursor();
            }
            finally
            {
                _selectwithMousePolicy.Dispose();
                _selectwithMousePolicy = null;
            }
        }

        private void Cancel_Clicked(object sender, EventArgs e)
        {
            this.CloseCommand();
        }

        /// <summary>
        /// Shows the save dialog modally over the main window and, only on OK with both points held
        /// by the command, stores them as a new MeasureDistance.
        /// </summary>
        private void Accept_Clicked(object sender, EventArgs e)
        {
            SaveMeasureVerticalClearanceDialog VerticalClearanceDialog = new SaveMeasureVerticalClearanceDialog();
            
            VerticalClearanceDialog.ShowDialog(UIManager.BrimetoOffice.TheOffice.MainWindow.Form);

            if (VerticalClearanceDialog.DialogResult == DialogResult.OK)
            {
                CreateVerticalClearanceCmd cmd = this.Command as CreateVerticalClearanceCmd;
                if (cmd != null && cmd.IsToClearancePtDefined && cmd.IsFromPickedPtDefined
                    && cmd.IsFromPickedPtDefined && cmd.IsToClearancePtDefined)
                {
                    try
                    {
                        // The preview overlays are removed before the measure is created.
                        ClearRootOverlaySymbologies();
                        var transactCommand = CurrentProject.TransactionManager;
                        // The begin mark is paired with the end mark in the finally block, so the
                        // pair stays balanced even if building the measure throws.
                        CurrentProject.TransactionManager.AddBeginMark(CommandGranularity.ePoint, Command.Caption);
                        ITransactionControl transact = transactCommand;
                        using (TransactMethodCall transactCall = new TransactMethodCall((Brimeto.Vce.Interfaces.Core.ITransactionCollector)transact))
                        {
                            //create a new  Vertical Clearance 
                            ResultPoint measureFromPt = cmd.FromPickedPt;
                            Point3D measureFromPoint = measureFromPt.Coordinate;
                            // Adds a new MeasureDistance to the project's measure collection; its
                            // two ends are filled in below.
                            MeasureDistance measureDistance = MeasureCollection.ProvideMeasureCollection(CurrentProject).Add(typeof(MeasureDistance)) as MeasureDistance;
                            // A defined coordinate is stored as a fixed start; otherwise the start
                            // is attached to the picked object, found by serial, plus the stored
                            // offset.
                            if (!measureFromPoint.IsUndefined)
                                measureDistance.StartCoordinate = cmd.FromPickedPt.Coordinate;
                            else
                                measureDistance.SetStartPoint((IPointLocation)CurrentProject.Concordance.Lookup(cmd.FromPickedPt.PickedSerial), cmd.FromPickedPt.Offset);

                            ResultPoint measureToPt = cmd.ToClearancePt;
                            Point3D measureToPoint = measureToPt.Coordinate;
                            // The end follows the same rule as the start: a fixed coordinate if
                            // defined, else the picked object plus offset.
                            if (!measureToPoint.IsUndefined)
                                measureDistance.EndCoordinate = cmd.ToClearancePt.Coordinate;
                            else
                                measureDistance.SetEndPoint((IPointLocation)CurrentProject.Lookup(cmd.ToClearancePt.PickedSerial), cmd.ToClearancePt.Offset);

                            MeasureCollection mc = Brimeto.Vce.Data.Measure.MeasureCollection.ProvideMeasureCollection(CurrentProject);

                            // The name from the dialog goes through the collection's GetUniqueName
                            // before it is assigned; layer and colour are copied as given.
                            measureDistance.Name = mc.GetUniqueName(VerticalClearanceDialog.MeasureName);
                            measureDistance.Layer = VerticalClearanceDialog.MeasureLayer;
                            measureDistance.Color = VerticalClearanceDialog.MeasureColor;
                            // The preview has become a saved measure, so Clear is turned off until
                            // the next computed result.
                            Clear.Enabled = false;

                            transactCall.Commit();
                        }
                    }
                    finally
                    {
                        // Runs whether or not the save succeeded: focus returns to the coordinate
                        // editor for the next pick and the transaction end mark is added.
                        CoordinateEdit.Focus();
                        CurrentProject.TransactionManager.AddEndMark(CommandGranularity.ePoint);
                    }

                }
            }    
        }

        /// <summary>
        /// Main compute step: clears the old result, records the picked From point, asks the
        /// command for the clearance in the chosen direction and, if a To point is found, previews
        /// it.
        /// </summary>
        private void OnValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            ResetMessagePaneText();

            // Raw input and snap values only refocus the editor; no clearance is computed for
            // them.
            if (CoordinateEdit.InputMethod == Brimeto.Sdk.UI.InputMethod.RawInput ||
                CoordinateEdit.InputMethod == Brimeto.Sdk.UI.InputMethod.Snap)
            {
                CoordinateEdit.Focus();
                return;
            }

            // PickedSerials may be null; only uint entries are kept and the first becomes the
            // current serial, or 0 when there is none.
            uint[] serials = (CoordinateEdit.PickedSerials == null ? Enumerable.Empty<uint>() : CoordinateEdit.PickedSerials.OfType<uint>()).ToArray<uint>();
            uint curSerial = (serials.Any() ? serials.First() : 0);
            // Offset of the entered coordinate from the picked object, stored on the From point
            // with the coordinate.
            Brimeto.Vce.Geometry.Vector3D v = Brimeto.Vce.Data.Measure.MeasurePoint.CalculateOffset(CurrentProject, CoordinateEdit.Coordinate, curSerial);

            uint pickedSerial = 0;
            // When the pick hit a point cloud region, the From point records the serial of the
            // region's selected scan, matched by ExternalObjectId; otherwise pickedSerial stays 0.
            Brimeto.Vce.Data.Scanning.PointCloudRegion region = CurrentProject.Concordance.Lookup(curSerial) as Brimeto.Vce.Data.Scanning.PointCloudRegion;
            if (region != null)
            {
                var scanId = region.SelectedScanId;
                var selectScan = region.Scans.FirstOrDefault(m => m.ExternalObjectId == scanId);
                if (selectScan != null)
                {
                    pickedSerial = selectScan.SerialNumber;
                }
            }
                
            {
                CreateVerticalClearanceCmd cmol = this.Command as CreateVerticalClearanceCmd;
                if (cmol != null)
                {
                    var from = new ResultPoint();
                    from.Coordinate = CoordinateEdit.Coordinate;
                    from.Offset = v;
                    from.PickedSerial = pickedSerial;
                    cmol.FromPickedPt = from;
                }
            }
            var project = UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            // The combo index is cast directly to the direction enum.
            var direct = (eVerticalClearanceType)DirectionComb.SelectedIndex;
            ClearSelection();
            // The exposed point cloud regions are passed by ref to ComputeVerticalClearance
            // together with the direction.
            ICollectionOfEntities pointCloudRegions = ExposedPointCloudRegionContainer.GetInstance(CurrentProject);
            var cmd = this.Command as CreateVerticalClearanceCmd;
            if (cmd != null)
            {
                cmd.ComputeVerticalClearance(ref pointCloudRegions, direct);
                // Overlays, pane text and the Clear button are only updated when the command found
                // a To point.
                if (cmd.IsToClearancePtDefined)
                {
                    ShowDistance();

                    // Pane layout: From title, coordinate line, blank, To title, coordinate line,
                    // blank, Value title, formatted length.
                    List<string> lines = new List<string>();
                    AddHighlightElement(cmd.FromPickedPt.Coordinate, StrongTypedStringTable.CreateVerticalClearanceCmd_From, ref lines);
                    AddHighlightElement(cmd.ToClearancePt.Coordinate, StrongTypedStringTable.CreateVerticalClearanceCmd_To, ref lines);
                    // The shown value is the full 3D length of From minus To, formatted in the
                    // project's linear unit, e.g. (0,0,10) and (0,0,4) give 6.
                    Vector3D difference = cmd.FromPickedPt.Coordinate - cmd.ToClearancePt.Coordinate;
                    double length = difference.Length;
                    lines.Add(StrongTypedStringTable.CreateVerticalClearanceCmd_Value);
                    lines.Add(((Brimeto.Vce.Interfaces.Units.IUnit<Brimeto.Vce.Interfaces.Units.LinearType, double>)project.Units.Linear).Format(length));
                    MessagePaneText.Lines = lines.ToArray();

                    Clear.Enabled = true;
                }
            }
        }

        protected void ClearSelection()
        {
            //remove selection of the points if there are any selected 
            GlobalSelection.Clear();
            Brimeto.Vce.GraphicsEngineHoops.HoopsDisplay.UpdateViewsForSdePick(true, false);
        }

        /// <summary>
        /// Draws the preview: crosshairs at both points and a line between them in the non-plan
        /// views, crosshairs only in the plan view, and a text label in both. The label text is
        /// specification[1], so at least two strings must be passed.
        /// </summary>
        private void AddSymbologyClearance(params String[] specification)
        {
            CreateVerticalClearanceCmd cmd = this.Command as CreateVerticalClearanceCmd;
            if (cmd != null && cmd.IsToClearancePtDefined && cmd.IsFromPickedPtDefined)
            {
                ClearRootOverlaySymbologies();
                ResultPoint from = cmd.FromPickedPt;
                ResultPoint to = cmd.ToClearancePt;
                System.Drawing.Color fromColor = System.Drawing.Color.Red;
                System.Drawing.Color toColor = System.Drawing.Color.Yellow;
                bool is3D = true;

                List<Point3D> points = new List<Point3D>();
                // Tracks the lower Z of the two points, starting from double.MaxValue so the first
                // point always replaces it.
                Double bottom = double.MaxValue;
                if (!from.Coordinate.IsUndefined)
                {
                    is3D &= from.Coordinate.Is3D;
                    points.Add(from.Coordinate);
                    bottom = Math.Min(bottom, from.Coordinate.Z);
                }
                else
                {
                    // For an undefined From coordinate the drawn point is the picked object's
                    // position plus the stored offset.
                    Point3D pickedFrompoint = ((IPointLocation)UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Concordance.Lookup(from.PickedSerial)).Position + from.Offset;
                    is3D &= pickedFrompoint.Is3D;
                    points.Add(pickedFrompoint);
                    bottom = Math.Min(bottom, pickedFrompoint.Z);
                }

                if (!to.Coordinate.IsUndefined)
                {
                    is3D &= to.Coordinate.Is3D;
                    points.Add(to.Coordinate);
                    bottom = Math.Min(bottom, to.Coordinate.Z);
                }
                else
                {
                    // Same rule for the To point: picked object position plus offset.
                    Point3D pickedTopoint = ((IPointLocation)UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Concordance.Lookup(to.PickedSerial)).Position + to.Offset;
                    is3D &= pickedTopoint.Is3D;
                    points.Add(pickedTopoint);
                    bottom = Math.Min(bottom, pickedTopoint.Z);
                }

                // overlayBag goes to the 3D-type views listed below and overlayClearance to the
                // plan view only.
                OverlayBag overlayBag = new OverlayBag(RoadOpeningSymbologyId);
                OverlayBag overlayClearance = new OverlayBag(RoadOpeningClearanceId);
                Guid[] HoopsGuids = new Guid[]
                {
                    DisplayWindow.Hoops3DViewGUID,
                    DisplayWindow.HoopsAerialStationViewGUID,
                    DisplayWindow.HoopsStationViewGUID,
                    DisplayWindow.LimitSlicerViewGUID,
                    DisplayWindow.HoopsRunViewGUID,
                    DisplayWindow.HoopsRunViewMx7GUID
                };
                Guid[] HoopsTopGuids = new Guid[] { DisplayWindow.HoopsPlanViewGUID };

                Point3D[] polyline;
                // If either point is not 3D, both ends are dropped to the lower Z; e.g. Z values
                // 12 and 4 give a line drawn at Z 4.
                if (is3D)
                {
                    polyline = new Point3D[] { points[0], points[1] };
                }
                else
                {
                    Point3D p1 = new Point3D(points[0].X, points[0].Y, bottom);
                    Point3D p2 = new Point3D(points[1].X, points[1].Y, bottom);
                    polyline = new Point3D[] { p1, p2 };
                }

                // draw from and to in the plan view
                overlayClearance.AddMarker(points[0], GraphicMarkerTypes.eCrossHairMarker, fromColor.ToArgb(), string.Empty, fromColor.ToArgb(), 30, 30);
                // Both plan-view crosshairs use the From colour.
                overlayClearance.AddMarker(points[1], GraphicMarkerTypes.eCrossHairMarker, fromColor.ToArgb(), string.Empty, fromColor.ToArgb(), 30, 30);
                // draw from
                overlayBag.AddMarker(points[0], GraphicMarkerTypes.eCrossHairMarker, fromColor.ToArgb(), string.Empty, fromColor.ToArgb(), 30, 30);
                // draw to
                overlayBag.AddMarker(points[1], GraphicMarkerTypes.eCrossHairMarker, fromColor.ToArgb(), string.Empty, fromColor.ToArgb(), 30, 30);
                // draw clearance
                overlayBag.AddPolyline(polyline, toColor.ToArgb(), DrawHelper.LineThickness);

                // draw distance label at the middle
                Int32 count = points.Count();
                // With the two points here count is 2, so point2 is points[0] and nextPoint is
                // points[1]; e.g. (0,0,10) and (0,0,4) give the midpoint (0,0,7), whose Z is then
                // set to 4.
                Point3D point2 = (count % 2 == 0) ? points.ElementAt((count / 2) - 1) : points.ElementAt(count / 2);
                Point3D nextPoint = points.ElementAt(count / 2);
                Point3D overlayPt = 0.5 * (point2 + nextPoint);
                overlayPt.Z = bottom;
                overlayClearance.AddMarker(overlayPt, GraphicMarkerTypes.eTextMarker, toColor.ToArgb(), specification[1], toColor.ToArgb(), 30, 30);
                overlayBag.AddMarker(overlayPt, GraphicMarkerTypes.eTextMarker, toColor.ToArgb(), specification[1], toColor.ToArgb(), 30, 30);

                // Both bags are registered under the Guids that ClearRootOverlaySymbologies and
                // Dispose remove.
                UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager.AddOverlayGeometry(HoopsTopGuids, overlayClearance);
                UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager.AddOverlayGeometry(HoopsGuids, overlayBag);
                
            }

        }

        /// <summary>
        /// Calculate the pending clearance to show notes
        /// </summary>
        private void ShowDistance()
        {
            // Both values stay 0 unless computed below; distance stays 0 unless both points are
            // 3D.
            Double verticalClearance = 0;
            Double distance = 0;
            Point3D lastCoord;
            CreateVerticalClearanceCmd cmd = this.Command as CreateVerticalClearanceCmd;
            if (cmd != null && cmd.IsToClearancePtDefined && cmd.IsFromPickedPtDefined)
            {
                // Example: From (3,4,10) and To (0,0,2) give the vector (3,4,8), a horizontal
                // length of 5, a 3D distance of about 9.43 and a Z of 8.
                Vector3D vector = (Vector3D)(cmd.FromPickedPt.Coordinate - cmd.ToClearancePt.Coordinate);
                verticalClearance = vector.Length2D;
                lastCoord = cmd.FromPickedPt.Coordinate;
                if (lastCoord.Is3D)
                {
                    lastCoord = cmd.ToClearancePt.Coordinate;
                    if (lastCoord.Is3D)
                        distance = vector.Length;

                }
                // The project's coordinate system, held in the WorldView container, formats all
                // three values with its alternate units.
                ICoordinateSystemDefinition coordinateSystem = ((WorldView)CurrentProject.GetMemberContainer(MandatoryContainers.eWorldView)).CoordinateSystemDefinition;
                String note1 = coordinateSystem.FormatDistanceWithAlternate(verticalClearance);
                String note2 = coordinateSystem.FormatDistanceWithAlternate(distance);
                String note3 = coordinateSystem.FormatDistanceWithAlternate(vector.Z);
                // The preview is only drawn for an isotropic coordinate system; otherwise any
                // earlier overlays are removed.
                if (coordinateSystem.Isotropic)
                {
                    AddSymbologyClearance(note1, note2, note3);
                }
                else
                {
                    ClearRootOverlaySymbologies();
                }
            }
        }

        /// <summary>
        /// Appends three lines to the pane text: the title, the formatted coordinate, and a blank
        /// separator.
        /// </summary>
        private void AddHighlightElement(Point3D coordinate, String typeName, ref List<String> template)
        {
            // The current UI culture's list separator joins the three coordinate parts.
            string format = Thread.CurrentThread.CurrentUICulture.TextInfo.ListSeparator;
            // Each axis is formatted from its absolute value, so a coordinate of -100 shows as
            // 100.
            string yValue = UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Units.Coordinate.Format(
                Brimeto.Vce.Interfaces.Units.CoordinateType.eCoordinateY, System.Math.Abs(coordinate.Y));
            string xValue = UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Units.Coordinate.Format(
                Brimeto.Vce.Interfaces.Units.CoordinateType.eCoordinateX, System.Math.Abs(coordinate.X));
            string zValue = UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Units.Coordinate.Format(
                Brimeto.Vce.Interfaces.Units.CoordinateType.eCoordinateZ, System.Math.Abs(coordinate.Z));
            // For northing-first projects the X and Y strings are swapped, so the line still lists
            // the values in the project's coordinate order.
            if (IsNorthingEastingReversed)
            {
                string temp = xValue;
                xValue = yValue;
                yValue = temp;
            }

            template.Add(typeName);
            template.Add(yValue + format + xValue + format + zValue);
            template.Add(string.Empty);
        }

        /// <summary>
        /// Resets the command's computed points, removes both overlay bags, empties the pane and
        /// turns Clear off; every value change, direction change and Clear click starts here.
        /// </summary>
        private void ResetMessagePaneText()
        {
            CreateVerticalClearanceCmd cmd = this.Command as CreateVerticalClearanceCmd;
            if (cmd != null)
            {
                cmd.Reset();
            }
            ClearRootOverlaySymbologies();
            MessagePaneText.Clear();
            Clear.Enabled = false;
        }

        /// <summary>
        /// Shared by the direction combo's SelectedIndexChanged and the Clear button's Click, both
        /// wired in InitializeComponent.
        /// </summary>
        private void DirComboBoxChanged(object sender, EventArgs e)
        {
            ResetMessagePaneText();
            CoordinateEdit.Focus();
        }


        /// <summary>
        ///  remove highlighted elements
        /// </summary>
        protected void ClearRootOverlaySymbologies()
        {
            // Removes both overlay bags by key.
            UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager.RemoveOverlayGeometry(RoadOpeningSymbologyId);
            UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager.RemoveOverlayGeometry(RoadOpeningClearanceId);
        }

    }
}
