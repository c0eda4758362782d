/*
 * Provides a WinForms control for entering one crack point: a coordinate, typed or picked, and a
 * crack width that is typed, measured by two clicks in a view, or chosen from a context menu. The
 * width is held by the distance editor at one thousandth of its millimeter value and is converted
 * to millimeters at every public property. While either editor has focus, its ShowGdiCursor
 * handler draws overlay graphics: a circle gauge sized to crack widths, rubber lines to anchor
 * points, a measuring line and a point marker. Callers must run InitializeUI once after
 * construction to wire the events. The suppressEvents flag keeps programmatic writes from
 * re-entering the change handlers, and the CrackPoint, Point and CrackWidth setters each raise one
 * ValueChanged themselves. Static helpers convert between screen pixels and project points,
 * snapping onto the active depth plane in station views.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using GARTEBEX.UI.CrackCommands.Properties;
using Brimeto.Sdk;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using static Brimeto.Vce.Alignment.CrackModel.CrackElm;
using Brimeto.Vce.Alignment.DepthPlane;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.ProjectionPlanes;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.ConstructionCommands;
using Brimeto.Vce.UI.HoopsControls;
using UIManager = Brimeto.Vce.UI.UIManager;
using LimitSliceWindow = Brimeto.Vce.UI.Hoops.LimitSliceWindow;

namespace GARTEBEX.UI.CrackCommands.MeasureCracks.Form
{
    /// <summary>
    /// Holds one crack point's coordinate and width. Example: a width of 0.25 mm is stored in the
    /// editor as 0.00025, and CrackWidth reads it back as 0.25.
    /// </summary>
    [Description("Crack Point Information."), ToolboxItem(true)]
    public class CrackPointUICtrl : UserControl
    {
        /// <summary>
        /// Factor that turns a millimeter width into the editor's distance value; the reverse
        /// conversions use the literal 1000.0.
        /// </summary>
        private const double MillimeterInMeters = 0.001;
        /// <summary>
        /// Receives validation messages for the two editors. It may stay null, in which case
        /// validation still runs but shows nothing.
        /// </summary>
        private StatusProvider statusProvider;
        /// <summary>
        /// The active view whose WindowViewChanged event this control subscribes to.
        /// MainWindow_MdiChildActivate swaps it when another child window becomes active, and it is
        /// kept so the handler can be removed from the same object.
        /// </summary>
        private IHoopsView hoopsView;
        /// <summary>
        /// Cursor that draws two concentric circles around the mouse with labels and four ticks.
        /// Their pixel radii equal half of two crack widths at the current view scale, so a crack
        /// can be compared with the gauge by eye. It draws only in plan views whose container is
        /// spatial and whose parent form is the 2D view window.
        /// </summary>
        private class CircleCursor : GdiCursorBase
        {
            public CircleCursor() : base(new Brimeto.Vce.UI.Controls.Adapters.InputSettingsAdapter(), null)
            {
            }

            /// <summary>
            /// Called by the base cursor to build its drawing list for one cursor position. When
            /// GetCircleDiameters finds no usable widths, nothing is pushed and the cursor shows
            /// empty.
            /// </summary>
            protected override void GenerateDrawingInstructions(ICollection entities, IViewSupportsCursor view, Point cursor)
            {
                Brimeto.Vce.UI.Controls.HoopsViewBase hoopsView = view as Brimeto.Vce.UI.Controls.HoopsViewBase;

                if (!(hoopsView is null))
                {
                    HoopsPlanView planView = view as HoopsPlanView;

                    // The direct cast to IRenderedModel runs only after the plan-view test
                    // succeeds, because && stops at the first false operand. A plan view that did
                    // not implement IRenderedModel would throw InvalidCastException here.
                    if (!(planView is null) && ((IRenderedModel)view).ViewContainer is ISpacialContainer && planView.ParentForm is Brimeto.Vce.UI.Hoops.Hoops2dView)
                    {
                        if (GetCircleDiameters(hoopsView, cursor, out double[] widths, out int[] radii))
                        {
                            // Draws the inner circle and its label, then the outer circle and its
                            // label. Both labels take radii[1] as their horizontal offset, so they
                            // line up to the right of the outer circle, each near the top of its
                            // own circle.
                            for (int index = 0; index < widths.Length; index++)
                            {
                                this.DrawCircle(view, cursor, radii[index]);
                                this.DrawWidthText(view, cursor, widths[index], radii[index], radii[1]);
                            }

                            // The ticks run out to the outer circle, so they cross the inner one.
                            this.DrawCrossTicks(view, cursor, radii[1]);
                        }
                    }
                }
            }

            /// <summary>
            /// Converts a crack width in millimeters into a screen radius. pixelLength is the
            /// project length of one diagonal pixel step and direction is that step, so origin +
            /// ratio * direction lies half the width away from origin along the screen diagonal.
            /// That point is projected back to the page, and its pixel distance from the cursor is
            /// returned. Example: pixelLength 0.00002 and width 1.0 give ratio 25 and a rim 0.0005
            /// away, about 35 pixels from the cursor.
            /// </summary>
            private static double MeasurePixelRadius(Brimeto.Vce.UI.Controls.HoopsViewBase view, Point cursor, Point3D origin, double pixelLength, Vector3D direction, double width)
            {
                // width * 0.001 is the width in project units, dividing by 2 makes it a radius,
                // and dividing by pixelLength counts it in diagonal pixel steps.
                double ratio = width * MillimeterInMeters / pixelLength / 2.0;
                Point3D rimPoint = origin + ratio * direction;
                Point3D cursorPoint = new Point3D(cursor.X, cursor.Y, 0.0);
                Point3D rimGraphic = ConvertProjectToGraphic(view, rimPoint);

                // Uses the 2D length unless both points report three dimensions.
                if (!cursorPoint.Is3D || !rimGraphic.Is3D)
                {
                    return Line2D.Length(ref cursorPoint, ref rimGraphic);
                }
                else
                {
                    return Line3D.Length(ref cursorPoint, ref rimGraphic);
                }
            }

            /// <summary>
            /// Finds the smallest crack width whose circle radius on screen exceeds minimumRadius,
            /// stepping by 0.05 mm from 0.05. It returns that width and its double, with their
            /// pixel radii, the outer radius being twice the inner one. It returns false when the
            /// cursor or its neighbouring pixel can't be turned into a project point, or when no
            /// width up to just over 5 mm gives a large enough circle.
            /// </summary>
            public static bool GetCircleDiameters(Brimeto.Vce.UI.Controls.HoopsViewBase a, Point b, out double[] c, out int[] d)
            {
                // Empty arrays, not null, are left on every failure, so callers can test Length.
                c = new double[0];
                d = new int[0];
                Point3D origin = ConvertGraphicToProject(a, b);
                // The pixel one step right and one step down gives the local scale: its distance
                // from origin is the project length of one diagonal pixel step.
                Point3D offsetPoint = ConvertGraphicToProject(a, new Point(b.X + 1, b.Y + 1));

                if (origin.IsUndefined || offsetPoint.IsUndefined)
                {
                    return false;
                }

                double pixelLength = (!origin.Is3D || !offsetPoint.Is3D) ? Line2D.Length(ref origin, ref offsetPoint) : Line3D.Length(ref origin, ref offsetPoint);
                // The circle must clear the pick aperture plus a margin and is never smaller than
                // 64 pixels. Example: an aperture of 10 gives (int)(10 + 1.414) + 2 = 13, which
                // Max raises to 64.
                int minimumRadius = (int)(Brimeto.Vce.UI.Controls.InputSettings.PickAperture + Math.Sqrt(2.0)) + 2;
                minimumRadius = Math.Max(minimumRadius, 64);
                Vector3D direction = offsetPoint - origin;
                double width = 0.05;
                int radius;

                // Example, with one diagonal pixel step spanning 0.00002 project units: a width of
                // w mm maps to about 35.4 * w pixels. So 1.80 gives 63, which is not above 64, and
                // 1.85 gives 65, ending the loop with widths 1.85 and 3.7 and radii 65 and 130.
                while (true)
                {
                    radius = (int)MeasurePixelRadius(a, b, origin, pixelLength, direction, width);

                    if (radius > minimumRadius)
                    {
                        break;
                    }

                    // This is tested after the radius check, so the last width tried is just over
                    // 5. The cap ends the loop at scales where even that width stays under the
                    // minimum radius.
                    if (width > 5.0)
                    {
                        return false;
                    }

                    width += 0.05;
                }

                // The outer circle uses twice the width, and its radius is taken as twice the
                // inner radius rather than measured again.
                c = new double[2];
                c[0] = width;
                c[1] = 2.0 * width;
                d = new int[2];
                d[0] = radius;
                d[1] = 2 * radius;

                return true;
            }

            /// <summary>
            /// Draws four ticks, to the right, up, left and down, each running from the pick
            /// aperture out to the given radius, which leaves the centre clear. Screen Y grows
            /// downward, so -aperture on Y lies above the centre.
            /// </summary>
            private void DrawCrossTicks(IViewSupportsCursor view, Point center, int radius)
            {
                int aperture = Brimeto.Vce.UI.Controls.InputSettings.PickAperture;
                int[] startX = new int[] { aperture, 0, -aperture, 0 };
                int[] startY = new int[] { 0, -aperture, 0, aperture };
                int[] endX = new int[] { radius, 0, -radius, 0 };
                int[] endY = new int[] { 0, -radius, 0, radius };

                for (int index = 0; index < startX.Length; index++)
                {
                    DrawingInstruction instruction = new LineDrawingInstruction(view, new Point(center.X + startX[index], center.Y + startY[index]),
                        new Point(center.X + endX[index], center.Y + endY[index]));

                    instruction.SetComputedColor(CursorColor);
                    this.PushInstruction(instruction.Xor());
                }
            }

            private void DrawCircle(IViewSupportsCursor view, Point center, int radius)
            {
                DrawingInstruction instruction = new CircleDrawingInstruction(view, center, radius);
                instruction.SetComputedColor(CursorColor);
                this.PushInstruction(instruction.Xor());
            }

            /// <summary>
            /// Labels a circle with its width, formatted by a resource string. The text starts 2
            /// pixels right of the outer circle and 2 pixels below the top of the circle being
            /// labelled.
            /// </summary>
            private void DrawWidthText(IViewSupportsCursor view, Point center, double width, int radius, int outerRadius)
            {
                string text = string.Format(Resources.CrackPointUICtrl_BumWidthFormat, width);
                // The Point3D only holds a pair of doubles here; it is truncated to integer pixels
                // on the next line.
                Point3D position = new Point3D(center.X + outerRadius + 2.0, center.Y - radius + 2.0, 0.0);

                DrawingInstruction instruction = new TextInstruction(view, new Point((int)position.X, (int)position.Y), text);
                instruction.SetComputedColor(CursorColor);
                this.PushInstruction(instruction.Xor());
            }

            /// <summary>
            /// Minimal drawing instruction that writes a text at a fixed pixel location when the
            /// view replays its instructions.
            /// </summary>
            private class TextInstruction : DrawingInstruction
            {
                private Point location;
                private string text;

                public TextInstruction(IViewSupportsCursor view, Point location, string text) : base(view)
                {
                    this.location = location;
                    this.text = text;
                }

                protected override void DoPenMovement(IViewNativeDrawingInstructions drawing)
                {
                    drawing.DrawText(this.location, this.text);
                }
            }
        }

        /// <summary>
        /// Context-menu entry that carries a crack width in millimeters. Clicking it calls the
        /// shared handler with the item itself as sender, which is how WidthMenuItem_Clicked reads
        /// the width back.
        /// </summary>
        private class WidthMenuItem : IMenuItemController
        {
            private double width;
            private string displayName;
            private EventHandler clickHandler;
            /// <summary>
            /// Starts false, and the constructor doesn't set it; SetMenuItem copies whatever value
            /// it holds at that moment.
            /// </summary>
            private bool enabled;

            public WidthMenuItem(string displayName, EventHandler clickHandler, double width)
            {
                this.width = width;
                this.displayName = displayName;
                this.clickHandler = clickHandler;
            }

            public double Width
            {
                get
                {
                    return this.width;
                }
            }

            /// <summary>
            /// Fills a menu adapter from this item. Because a bool is copied, changes to Enabled
            /// after this call don't reach an adapter that was already filled.
            /// </summary>
            public void SetMenuItem(IMenuItemAdapter a)
            {
                a.DisplayName = this.displayName;
                a.IsEnabled = Enabled;
                a.OnClickedAction = new System.Action(this.OnClicked);
            }

            public bool Enabled
            {
                get
                {
                    return this.enabled;
                }
                set
                {
                    this.enabled = value;
                }
            }

            /// <summary>
            /// The adapter's click action takes no arguments, so this method bridges it to the
            /// EventHandler signature with empty event args.
            /// </summary>
            private void OnClicked()
            {
                this.clickHandler(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// Designer container; Dispose disposes it only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lbl;
        private System.Windows.Forms.Label label1;
        private Brimeto.Vce.UI.Controls.DistanceEdit widthEdit;
        private System.Windows.Forms.CheckBox visibleCBox;
        public Brimeto.Vce.UI.Controls.CoordinateEdit cdeCoord;
        public System.Windows.Forms.Label StartNolabel;
        /// <summary>
        /// Whole-number spinner limited to 1..65536 by InitializeComponent. Nothing in this class
        /// reads its value; CrackPointUICtrl_SizeChanged only stretches it.
        /// </summary>
        public System.Windows.Forms.NumericUpDown StartNoEdit;

        /// <summary>
        /// Created in AttachViewEvents. Until InitializeUI runs it stays null, and the
        /// ShowGdiCursor and GotFocus handlers skip the circle gauge and the context verbs.
        /// </summary>
        private CircleCursor circleCursor;
        /// <summary>
        /// These two flags, with the three below, record which subscriptions are live, so the
        /// detach methods and Dispose remove only what was added and never remove it twice.
        /// </summary>
        private bool viewChangedAttached;
        private bool mdiActivateAttached;
        /// <summary>
        /// While true, the editors' change, key and checkbox handlers return at once. It is set
        /// around programmatic updates so they neither raise events nor move focus partway through.
        /// </summary>
        private bool suppressEvents;
        /// <summary>
        /// Serial of the crack element the point belongs to; GetCoordinateSystem finds its
        /// coordinate system through it. FilterCrackSerials overwrites it with the last crack
        /// serial seen while snapping, or 0 if there is none.
        /// </summary>
        private uint crackElmSerialNumber;
        /// <summary>
        /// Optional reference points. When defined, rubber lines are drawn from them to the mouse
        /// while the coordinate has focus, and to the entered point while the width has focus.
        /// </summary>
        private Point3D anchorPoint1 = Point3D.Undefined;
        private Point3D anchorPoint2 = Point3D.Undefined;
        /// <summary>
        /// First click of a two-click width measurement; Undefined means no measurement is in
        /// progress. It is cleared when either editor loses focus and after every second click.
        /// </summary>
        private Point3D measureStartPoint = Point3D.Undefined;
        private bool coordContextVerbsAttached;
        private bool widthContextVerbsAttached;
        private bool mouseUpAttached;

        /// <summary>
        /// Limits the coordinate editor to five coordinate system types; the event wiring is left
        /// to InitializeUI.
        /// </summary>
        public CrackPointUICtrl()
        {
            InitializeComponent();
            this.cdeCoord.AllowedCStypes = new List<CoordinateSystemtype>()
            {
                CoordinateSystemtype.Local,
                CoordinateSystemtype.World,
                CoordinateSystemtype.Grid,
                CoordinateSystemtype.Geographic,
                CoordinateSystemtype.Anchored
            };
        }

        [Description("This StatusProvider will be used to report problems."), Category("Behavior")]
        public StatusProvider StatusProvider
        {
            get
            {
                return this.statusProvider;
            }
            set
            {
                this.statusProvider = value;
            }
        }

        /// <summary>
        /// Raised with the input method that caused a change. The property setters use Explicit,
        /// the handlers pass on the cause reported by the editor, and mouse-driven width entry uses
        /// MouseClick.
        /// </summary>
        [Description("This event is raised if the \"input data\" properties are changed."), Category("Data")]
        public event ValueChangedEventHandler ValueChanged;

        /// <summary>
        /// Raised when Enter is released in the width editor, and also when the width editor is
        /// entered, both times with Keys.Enter.
        /// </summary>
        [Description("This event is raised if the key is pressed."), Category("Data")]
        public event System.Windows.Forms.KeyEventHandler KeyPressed;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public uint CrackElmSerialNumber
        {
            get
            {
                return this.crackElmSerialNumber;
            }
            set
            {
                this.crackElmSerialNumber = value;
                // Locks the coordinate editor to the coordinate system found for the new element,
                // or to null when the element and its ancestors yield none.
                this.cdeCoord.LockedCoordinateSystem = this.GetCoordinateSystem();
            }
        }

        /// <summary>
        /// Packs the current coordinate and width into a CrackPoint, with the width in millimeters
        /// and the other width argument set to NaN. It returns null when the coordinate doesn't
        /// report three dimensions or the width is NaN.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrackPoint CrackPoint
        {
            get
            {
                Point3D point = GetCoordinate3D();
                // Editor distance times 1000 gives millimeters; for example 0.0003 becomes 0.3.
                double factor = 1000.0;
                double width = this.widthEdit.Distance * factor;

                if (!point.Is3D)
                {
                    return null;
                }

                if (!double.IsNaN(width))
                {
                    return new CrackPoint(point, double.NaN, width);
                }

                return null;
            }
            // Writes both editors without triggering their handlers, then raises one ValueChanged
            // with Explicit. InputWidth wins over Width, and when both are NaN the width field is
            // cleared. value must not be null, since value.Point is read first.
            set
            {
                this.suppressEvents = true;
                Point3D point = value.Point;
                Project project = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;

                if (!point.IsUndefined)
                {
                    this.cdeCoord.SetCoordinate(value.Point, project, InputMethod.Explicit, GetCoordinateSystem(), null);
                }
                else
                {
                    this.cdeCoord.Clear();
                }

                double factor = MillimeterInMeters;

                if (!double.IsNaN(value.InputWidth))
                {
                    // Two decimals are set before writing, so millimeter values such as 0.25 show
                    // in full.
                    this.widthEdit.FormatProperty.NumberOfDecimals = 2;
                    this.widthEdit.SetDistance(value.InputWidth * factor, project);
                }
                else if (!double.IsNaN(value.Width))
                {
                    this.widthEdit.FormatProperty.NumberOfDecimals = 2;
                    this.widthEdit.SetDistance(value.Width * factor, project);
                }
                else
                {
                    this.widthEdit.Clear();
                }

                // The flag only blocks this control's own handlers. OnValueChanged doesn't test
                // it, so the single Explicit event below always reaches listeners.
                this.suppressEvents = false;
                this.OnValueChanged(InputMethod.Explicit);
            }
        }

        /// <summary>
        /// Reads the coordinate with Z forced to 0 when it isn't 3D. The setter writes or clears
        /// only the coordinate, leaves the width untouched, and raises one Explicit ValueChanged.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Point3D Point
        {
            get
            {
                return GetCoordinate3D();
            }
            set
            {
                this.suppressEvents = true;
                Project project = UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;

                if (!value.IsUndefined)
                {
                    this.cdeCoord.SetCoordinate(value, project, InputMethod.Explicit, GetCoordinateSystem(), null);
                }
                else
                {
                    this.cdeCoord.Clear();
                }

                this.suppressEvents = false;
                this.OnValueChanged(InputMethod.Explicit);
            }
        }

        /// <summary>
        /// Width in millimeters; the getter returns NaN when the editor's distance is NaN. Setting
        /// NaN clears the field, and any other value is stored at one thousandth, so 0.2 becomes
        /// 0.0002.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public double CrackWidth
        {
            get
            {
                double factor = 1000.0;
                return this.widthEdit.Distance * factor;
            }
            set
            {
                this.suppressEvents = true;
                Project project = UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
                double factor = MillimeterInMeters;

                if (!double.IsNaN(value))
                {
                    this.widthEdit.FormatProperty.NumberOfDecimals = 2;
                    this.widthEdit.SetDistance(value * factor, project);
                }
                else
                {
                    this.widthEdit.Clear();
                }

                this.suppressEvents = false;
                this.OnValueChanged(InputMethod.Explicit);
            }
        }

        /// <summary>
        /// Setting it asks the gesture dispatcher to redisplay the cursor, so the rubber line from
        /// the anchor follows the new value. No ValueChanged is raised.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Point3D AnchorPoint1
        {
            get
            {
                return anchorPoint1;
            }
            set
            {
                this.suppressEvents = true;
                anchorPoint1 = value;
                GestureDispatcher.RedisplayCursor();
                this.suppressEvents = false;
            }
        }

        /// <summary>
        /// Same as AnchorPoint1, for the second anchor.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Point3D AnchorPoint2
        {
            get
            {
                return anchorPoint2;
            }
            set
            {
                this.suppressEvents = true;
                anchorPoint2 = value;
                GestureDispatcher.RedisplayCursor();
                this.suppressEvents = false;
            }
        }

        /// <summary>
        /// Read by Focus: when the coordinate is skipped and the width isn't, focus goes to the
        /// width editor.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public bool AutoSkipCoord
        {
            get
            {
                return this.cdeCoord.AutoTabExtSkip;
            }
            set
            {
                this.suppressEvents = true;
                this.cdeCoord.AutoTabExtSkip = value;
                this.suppressEvents = false;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public bool AutoSkipCoordVisible
        {
            get
            {
                return this.cdeCoord.AutoTabExtVisible;
            }
            set
            {
                this.suppressEvents = true;
                this.cdeCoord.AutoTabExtVisible = value;
                this.suppressEvents = false;
            }
        }

        /// <summary>
        /// When true, a valid coordinate change raises ValueChanged at once. When false, a
        /// mouse-picked coordinate moves focus to the width editor instead and raises no event (see
        /// Coordinate_ValueChanged).
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public bool AutoSkipWidth
        {
            get
            {
                return this.widthEdit.AutoTabExtSkip;
            }
            set
            {
                this.suppressEvents = true;
                this.widthEdit.AutoTabExtSkip = value;
                this.suppressEvents = false;
            }
        }

        /// <summary>
        /// Reads and writes the checkbox that turns the circle gauge and its width context menu on
        /// or off.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public bool DisplayBaumCursor
        {
            get
            {
                return visibleCBox.Checked;
            }
            set
            {
                this.suppressEvents = true;
                visibleCBox.Checked = value;
                VisibleCBox_CheckedChanged(visibleCBox, System.EventArgs.Empty);
                this.suppressEvents = false;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public bool PointIsFocused
        {
            get
            {
                return this.cdeCoord.Focused;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public bool CrackWidthIsFocused
        {
            get
            {
                return this.widthEdit.Focused;
            }
        }

        /// <summary>
        /// Removes every subscription on the long-lived dispatcher and window objects before
        /// anything else, whether or not disposing is true. Otherwise those objects would keep
        /// calling into a disposed control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            this.DetachViewEvents();
            this.DetachCoordContextVerbs();
            this.DetachWidthContextVerbs();
            this.DetachMouseUpHandler();

            if (disposing)
            {
                if (!(components is null))
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns true when the coordinate can't be used: empty text, or a point that is undefined
        /// or has fewer than two dimensions. Empty text shows an error only when showErrorWhenEmpty
        /// is true. Any earlier error on the editor is cleared first, so a value that is now valid
        /// leaves no stale message.
        /// </summary>
        private bool IsCoordinateInvalid(bool showErrorWhenEmpty)
        {
            if (!(this.statusProvider is null))
            {
                this.statusProvider.SetError(this.cdeCoord, string.Empty);
            }

            if (this.cdeCoord.Text == string.Empty)
            {
                if (!(this.statusProvider is null) && showErrorWhenEmpty)
                {
                    this.statusProvider.SetError(this.cdeCoord, StrongTypedStringTable.CreatePointUICtrl_Error_EmptyCoordiante);
                }

                return true;
            }

            Point3D point = GetCoordinate3D();

            if (!point.IsUndefined && point.Dimensions >= 2)
            {
                return false;
            }

            if (!(this.statusProvider is null))
            {
                this.statusProvider.SetError(this.cdeCoord, StrongTypedStringTable.CreatePointUICtrl_Error_InvalidCoordiante);
            }

            return true;
        }

        /// <summary>
        /// Returns true for an empty, unparsable or non-positive width, and empty and unparsable
        /// input both show the empty-width message. A parsed width is also rounded by the crack
        /// model's RoundCrackWidth and written back to the editor, so validating can change the
        /// displayed value.
        /// </summary>
        private bool IsWidthInvalid(bool showErrorWhenEmpty)
        {
            if (!(this.statusProvider is null))
            {
                this.statusProvider.SetError(this.widthEdit, string.Empty);
            }

            if (this.widthEdit.Text == string.Empty)
            {
                if (!(this.statusProvider is null) && showErrorWhenEmpty)
                {
                    this.statusProvider.SetError(this.widthEdit, StrongTypedStringTable.CreatePointUICtrl_Error_EmptyWidth);
                }

                return true;
            }

            double factor = 1000.0;
            double width = this.widthEdit.Distance * factor;

            if (double.IsNaN(width) || !this.widthEdit.IsValid)
            {
                if (!(this.statusProvider is null))
                {
                    this.statusProvider.SetError(this.widthEdit, StrongTypedStringTable.CreatePointUICtrl_Error_EmptyWidth);
                }

                return true;
            }

            Project project = UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;

            // Rounding works on millimeters, so the result is divided by 1000 again when written
            // back.
            width = Brimeto.Vce.Alignment.CrackModel.CracksFunction.RoundCrackWidth(width, 2.1);
            this.widthEdit.SetDistance(width / factor, project);

            // Checked after rounding, so a width that rounds to 0 or below is rejected as well.
            if (width <= 0.0)
            {
                if (!(this.statusProvider is null))
                {
                    this.statusProvider.SetError(this.widthEdit, StrongTypedStringTable.CreatePointUICtrl_Error_InvalidWidth);
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Copies the delegate first, so a handler removed between the null test and the call can't
        /// cause a NullReferenceException.
        /// </summary>
        private void OnValueChanged(InputMethod cause)
        {
            ValueChangedEventHandler handler = this.ValueChanged;

            if (!(handler is null))
            {
                handler(this, new ValueChangedEventArgs(cause));
            }
        }

        /// <summary>
        /// Wraps the key in KeyEventArgs for KeyPressed listeners, using the same copy-then-test
        /// pattern.
        /// </summary>
        private void OnKeyPressed(Keys key)
        {
            System.Windows.Forms.KeyEventHandler handler = this.KeyPressed;

            if (!(handler is null))
            {
                handler(this, new System.Windows.Forms.KeyEventArgs(key));
            }
        }

        /// <summary>
        /// Subscribes to the active view's view-change event and to the main window's MDI child
        /// activation, then creates the circle cursor. It detaches first, so a second call replaces
        /// the subscriptions instead of doubling them; each call creates a new CircleCursor.
        /// </summary>
        private void AttachViewEvents()
        {
            DetachViewEvents();

            System.Windows.Forms.Form activeView = UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView as System.Windows.Forms.Form;

            if (activeView is IHoopsView)
            {
                this.hoopsView = activeView as IHoopsView;

                if (!(this.hoopsView is null))
                {
                    this.hoopsView.WindowViewChanged += new EventHandler(this.HoopsView_WindowViewChanged);
                    this.viewChangedAttached = true;
                }
            }
            // Subscribed even when the active window has no view-change event, so switching to
            // such a window later still hooks it.
            UIManager.BrimetoOffice.TheOffice.MainWindow.Form.MdiChildActivate += new EventHandler(this.MainWindow_MdiChildActivate);
            this.circleCursor = new CircleCursor();
            this.mdiActivateAttached = true;
        }

        /// <summary>
        /// Undoes AttachViewEvents under the flags, so it can run from Dispose even when nothing
        /// was attached. Removing with a new delegate works because delegates to the same method on
        /// the same target compare equal.
        /// </summary>
        private void DetachViewEvents()
        {
            if (!(this.hoopsView is null))
            {
                if (this.viewChangedAttached)
                {
                    this.hoopsView.WindowViewChanged -= new EventHandler(this.HoopsView_WindowViewChanged);
                    this.viewChangedAttached = false;
                }
            }

            if (this.mdiActivateAttached)
            {
                UIManager.BrimetoOffice.TheOffice.MainWindow.Form.MdiChildActivate -= this.MainWindow_MdiChildActivate;
                this.mdiActivateAttached = false;
            }
        }

        /// <summary>
        /// Resolves the coordinate system for the current crack element. It looks the element's
        /// serial up in the current project's concordance and walks up its sites.
        /// </summary>
        private ICoordinateSystemDefinition GetCoordinateSystem()
        {
            return FindCoordinateSystem(UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Concordance.Lookup(this.crackElmSerialNumber));
        }

        /// <summary>
        /// Climbs from an entity through GetSite until it reaches a spatial container, and returns
        /// that container's coordinate system, or null when the chain ends. A snap-in that isn't an
        /// IProjectEntity makes the cast throw InvalidCastException.
        /// </summary>
        private static ICoordinateSystemDefinition FindCoordinateSystem(ISnapIn snapIn)
        {
            if (snapIn is null)
            {
                return null;
            }

            if (snapIn is ISpacialContainer container)
            {
                return container.CoordinateSystemDefinition;
            }

            return FindCoordinateSystem(((IProjectEntity)snapIn).GetSite() as ISnapIn);
        }

        /// <summary>
        /// Moves the view-change subscription to the newly active child window. The old view is
        /// unhooked first; the new one is hooked if it offers the view interface, otherwise
        /// hoopsView stays null.
        /// </summary>
        private void MainWindow_MdiChildActivate(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Form activeView = UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView as System.Windows.Forms.Form;

            if (!(hoopsView is null))
            {
                this.hoopsView.WindowViewChanged -= this.HoopsView_WindowViewChanged;
                this.viewChangedAttached = false;
                this.hoopsView = null;
            }

            this.hoopsView = activeView as IHoopsView;

            if (!(this.hoopsView is null))
            {
                this.hoopsView.WindowViewChanged += this.HoopsView_WindowViewChanged;
                this.viewChangedAttached = true;
            }
        }

        /// <summary>
        /// Re-shows the dispatcher cursor on the changed view, so the overlay is drawn again for
        /// its new state. Events from any other kind of sender are ignored.
        /// </summary>
        private void HoopsView_WindowViewChanged(object sender, EventArgs e)
        {
            Brimeto.Vce.UI.Controls.HoopsViewBase view = sender as Brimeto.Vce.UI.Controls.HoopsViewBase;

            if (!(sender is Brimeto.Vce.UI.Controls.HoopsViewBase))
            {
                return;
            }

            view.ShowDispatcherCursor();
        }

        /// <summary>
        /// Pushes a rubber-line cursor from each defined anchor point to the mouse. The coordinate
        /// system comes from the crack element, or from the spatial container shown in the view
        /// when the element yields none; with neither, nothing is drawn.
        /// </summary>
        private void DrawAnchorLines(GdiCursorEventArgs e)
        {
            ICoordinateSystemDefinition coordinateSystem = GetCoordinateSystem();

            if (coordinateSystem is null)
            {
                IRenderedModel model = e.MessagingView as IRenderedModel;

                if (!(model is null))
                {
                    if (model.ViewContainer is ISpacialContainer container)
                    {
                        coordinateSystem = container.CoordinateSystemDefinition;
                    }
                }
            }

            if (!(coordinateSystem is null))
            {
                if (!this.anchorPoint1.IsUndefined)
                {
                    GestureDispatcher.PushVisibleCursor(new RubberLineCursor(new MousePosition(e.MessagingView, anchorPoint1, coordinateSystem),
                    new Brimeto.Vce.UI.Controls.Adapters.InputSettingsAdapter(), null).Show(null, e.MessagingView, e.MousePosition));
                }

                if (!this.anchorPoint2.IsUndefined)
                {
                    GestureDispatcher.PushVisibleCursor(new RubberLineCursor(new MousePosition(e.MessagingView, anchorPoint2, coordinateSystem),
                    new Brimeto.Vce.UI.Controls.Adapters.InputSettingsAdapter(), null).Show(null, e.MessagingView, e.MousePosition));
                }
            }
        }

        /// <summary>
        /// While a two-click measurement is in progress, pushes a rubber line from its start to the
        /// mouse and collects end ticks and a length label. Each tick is 16 pixels long, at the
        /// line's angle plus and minus 128 in the units of Vector3D.Angle. The label sits at the
        /// midpoint and shows the project distance times 1000.
        /// </summary>
        private void DrawMeasureLine(GdiCursorEventArgs e)
        {
            ICoordinateSystemDefinition coordinateSystem = GetCoordinateSystem();

            if (coordinateSystem is null)
            {
                IRenderedModel model = e.MessagingView as IRenderedModel;

                if (!(model is null))
                {
                    if (model.ViewContainer is ISpacialContainer container)
                    {
                        coordinateSystem = container.CoordinateSystemDefinition;
                    }
                }
            }

            if (!(coordinateSystem is null))
            {
                if (!this.measureStartPoint.IsUndefined)
                {
                    GestureDispatcher.PushVisibleCursor(new RubberLineCursor(new MousePosition(e.MessagingView, measureStartPoint, coordinateSystem),
                    new Brimeto.Vce.UI.Controls.Adapters.InputSettingsAdapter(), null).Show(null, e.MessagingView, e.MousePosition));

                    DrawingInstructionHidingCollection instructions = new DrawingInstructionHidingCollection();

                    Color color = Brimeto.Vce.UI.Controls.InputSettings.CursorColor;
                    Point3D mouseProject = CrackPointUICtrl.ConvertGraphicToProject(e.MessagingView, e.MousePosition);

                    Point3D startGraphic = CrackPointUICtrl.ConvertProjectToGraphic(e.MessagingView, measureStartPoint);
                    Point startPixel = new Point((int)startGraphic.X, (int)startGraphic.Y);

                    // The tick geometry is worked out in page pixels from the mouse and from the
                    // converted start point, so 16 means 16 pixels.
                    Point3D mousePoint = new Point3D(e.MousePosition.X, (double)e.MousePosition.Y, 0.0);
                    Point3D startPoint = new Point3D((double)startPixel.X, (double)startPixel.Y, 0.0);

                    Vector3D direction = mousePoint - startPoint;
                    double angle = direction.Angle;
                    Point3D mouseTickStart, mouseTickEnd, startTickStart, startTickEnd;
                    Line2D.Traverse(mousePoint, angle + 128.0, 16.0, out mouseTickStart);
                    Line2D.Traverse(mousePoint, angle - 128.0, 16.0, out mouseTickEnd);
                    Line2D.Traverse(startPoint, angle + 128.0, 16.0, out startTickStart);
                    Line2D.Traverse(startPoint, angle - 128.0, 16.0, out startTickEnd);

                    Point3D middle = new Point3D((mousePoint.X + startPoint.X) / 2.0, (mousePoint.Y + startPoint.Y) / 2.0, 0.0);
                    Point mouseTickStartPixel = new Point((int)mouseTickStart.X, (int)mouseTickStart.Y);
                    Point mouseTickEndPixel = new Point((int)mouseTickEnd.X, (int)mouseTickEnd.Y);
                    Point startTickStartPixel = new Point((int)startTickStart.X, (int)startTickStart.Y);
                    Point startTickEndPixel = new Point((int)startTickEnd.X, (int)startTickEnd.Y);
                    Point middlePixel = new Point((int)middle.X, (int)middle.Y);

                    DrawingInstruction mouseTick = new LineDrawingInstruction(e.MessagingView, mouseTickStartPixel, mouseTickEndPixel);
                    mouseTick.SetComputedColor(color);
                    instructions.PushInstruction(mouseTick.Xor());

                    DrawingInstruction startTick = new LineDrawingInstruction(e.MessagingView, startTickStartPixel, startTickEndPixel);
                    startTick.SetComputedColor(color);
                    instructions.PushInstruction(startTick.Xor());

                    // The label length is measured between project points, not pixels, so it shows
                    // the real distance at any zoom; two points 0.0004 apart show 0.4.
                    string text = string.Format(Resources.CrackPointUICtrl_RubbageWidthFormat, Line3D.Length(ref measureStartPoint, ref mouseProject)
                        * 1000.0);

                    DrawingInstruction label = new TextDrawingInstruction(e.MessagingView, middlePixel, text);
                    label.SetComputedColor(color);
                    instructions.PushInstruction(label.Xor());
                }
            }
        }

        /// <summary>
        /// Collects page-pixel lines from the entered point to each defined anchor. Nothing is
        /// collected when the coordinate is undefined or neither anchor is set.
        /// </summary>
        private void DrawPointToAnchors(GdiCursorEventArgs e)
        {
            if (!this.cdeCoord.Coordinate.IsUndefined)
            {
                if (!this.anchorPoint1.IsUndefined || !this.anchorPoint2.IsUndefined)
                {
                    DrawingInstructionHidingCollection instructions = new DrawingInstructionHidingCollection();

                    Color color = Brimeto.Vce.UI.Controls.InputSettings.CursorColor;
                    Point3D pointGraphic;
                    Point pointPixel;
                    Point3D anchor1Graphic;
                    Point anchor1Pixel;
                    Point3D anchor2Graphic;
                    Point anchor2Pixel;
                    DrawingInstruction line1;
                    DrawingInstruction line2;

                    pointGraphic = GetCoordinate3D();
                    pointGraphic = CrackPointUICtrl.ConvertProjectToGraphic(e.MessagingView, pointGraphic);
                    pointPixel = new Point((int)pointGraphic.X, (int)pointGraphic.Y);

                    if (!this.anchorPoint1.IsUndefined)
                    {
                        anchor1Graphic = CrackPointUICtrl.ConvertProjectToGraphic(e.MessagingView, anchorPoint1);
                        anchor1Pixel = new Point((int)anchor1Graphic.X, (int)anchor1Graphic.Y);
                        line1 = new LineDrawingInstruction(e.MessagingView, pointPixel, anchor1Pixel);
                        line1.SetComputedColor(color);
                        instructions.PushInstruction(line1.Xor());
                    }

                    if (!this.anchorPoint2.IsUndefined)
                    {
                        anchor2Graphic = CrackPointUICtrl.ConvertProjectToGraphic(e.MessagingView, anchorPoint2);
                        anchor2Pixel = new Point((int)anchor2Graphic.X, (int)anchor2Graphic.Y);
                        line2 = new LineDrawingInstruction(e.MessagingView, pointPixel, anchor2Pixel);
                        line2.SetComputedColor(color);
                        instructions.PushInstruction(line2.Xor());
                    }
                }
            }
        }

        /// <summary>
        /// Collects an X marker centred on the entered coordinate, reaching 16 pixels each way
        /// along both diagonals.
        /// </summary>
        private void DrawPointMarker(GdiCursorEventArgs e)
        {
            if (!this.cdeCoord.Coordinate.IsUndefined)
            {
                DrawingInstructionHidingCollection instructions = new DrawingInstructionHidingCollection();

                Color color = Brimeto.Vce.UI.Controls.InputSettings.CursorColor;
                Point3D pointGraphic = GetCoordinate3D();
                pointGraphic = CrackPointUICtrl.ConvertProjectToGraphic(e.MessagingView, pointGraphic);
                Point center = new Point((int)pointGraphic.X, (int)pointGraphic.Y);
                Point topLeft = new Point(center.X - 16, center.Y - 16);
                Point topRight = new Point(center.X + 16, center.Y - 16);
                Point bottomRight = new Point(center.X + 16, center.Y + 16);
                Point bottomLeft = new Point(center.X - 16, center.Y + 16);
                DrawingInstruction diagonal1 = new LineDrawingInstruction(e.MessagingView, topLeft, bottomRight);
                DrawingInstruction diagonal2 = new LineDrawingInstruction(e.MessagingView, topRight, bottomLeft);
                diagonal1.SetComputedColor(color);
                diagonal2.SetComputedColor(color);
                instructions.PushInstruction(diagonal1.Xor());
                instructions.PushInstruction(diagonal2.Xor());
            }
        }

        /// <summary>
        /// Builds the project-space box under a square of pixels around the point, reaching
        /// PickAperture - 1 pixels each way; an aperture of 5 gives pixels x-4 to x+4. Views that
        /// aren't ViewBase get an empty Limits3D.
        /// </summary>
        private static Limits3D GetPickLimits(IViewSupportsCursor view, Point point)
        {
            int aperture = Brimeto.Vce.UI.Controls.InputSettings.PickAperture - 1;

            if (view is Brimeto.Vce.UI.Controls.ViewBase viewBase)
            {
                Point3D lower = viewBase.ConvertPageToProject(new Point3D(point.X - aperture, point.Y - aperture));
                Point3D upper = viewBase.ConvertPageToProject(new Point3D(point.X + aperture, point.Y + aperture));

                return new Limits3D(lower, upper);
            }

            return new Limits3D();
        }

        /// <summary>
        /// Returns the editor's coordinate with Z set to 0 when it isn't 3D, so 2D picks can be
        /// used as 3D points.
        /// </summary>
        private Point3D GetCoordinate3D()
        {
            Point3D point = this.cdeCoord.Coordinate;

            if (!point.Is3D)
            {
                point.Z = 0.0;
            }

            return point;
        }

        /// <summary>
        /// Wires all editor, size and checkbox handlers and the view events. It must be called once
        /// after construction, since each call adds the handlers again. The size handler runs once
        /// so the editors fit the current width straight away, and suppressEvents stays set during
        /// the wiring.
        /// </summary>
        public void InitializeUI()
        {
            this.suppressEvents = true;
            widthEdit.KeyUp += new KeyEventHandler(Width_KeyUp);
            widthEdit.ValueChanged += new ValueChangedEventHandler(Width_ValueChanged);
            widthEdit.Enter += new EventHandler(Width_Enter);
            widthEdit.ShowGdiCursor += new ShowGdiCursorHandler(Width_ShowGdiCursor);
            // Snapping in the coordinate editor passes through FilterCrackSerials, so only crack
            // elements remain snap candidates.
            cdeCoord.SnappingFilterFunc += FilterCrackSerials;
            widthEdit.GotFocus += new EventHandler(Width_GotFocus);
            this.cdeCoord.ShowGdiCursor += new ShowGdiCursorHandler(Coordinate_ShowGdiCursor);
            cdeCoord.GotFocus += new EventHandler(Coordinate_GotFocus);
            cdeCoord.ValueChanged += new ValueChangedEventHandler(Coordinate_ValueChanged);
            this.SizeChanged += new System.EventHandler(this.CrackPointUICtrl_SizeChanged);
            cdeCoord.LostFocus += new EventHandler(Coordinate_LostFocus);
            widthEdit.LostFocus += new EventHandler(Width_LostFocus);
            CrackPointUICtrl_SizeChanged(this, System.EventArgs.Empty);
            visibleCBox.CheckedChanged += new System.EventHandler(this.VisibleCBox_CheckedChanged);
            this.AttachViewEvents();
            this.suppressEvents = false;
        }

        /// <summary>
        /// Returns true when a problem was found and false when both values are usable. The
        /// coordinate check is skipped when allowUndefinedCoordinate is true. A bad coordinate
        /// returns before the width is checked, and a width that passes may have been rewritten by
        /// IsWidthInvalid.
        /// </summary>
        public bool Validate(bool showErrorWhenEmpty, bool allowUndefinedCoordinate)
        {
            if (!(statusProvider is null))
            {
                statusProvider.SetError(cdeCoord, string.Empty);
                statusProvider.SetError(widthEdit, string.Empty);
            }

            if (allowUndefinedCoordinate == false)
            {
                if (this.IsCoordinateInvalid(showErrorWhenEmpty))
                {
                    return true;
                }
            }

            if (this.IsWidthInvalid(showErrorWhenEmpty))
            {
                return true;
            }

            return false;
        }

        public bool Validate(bool showErrorWhenEmpty)
        {
            return Validate(showErrorWhenEmpty, false);
        }

        /// <summary>
        /// Empties both editors and raises one Explicit ValueChanged. The event fires even though
        /// suppressEvents is still set, because OnValueChanged doesn't check the flag.
        /// </summary>
        public void ClearAll()
        {
            this.suppressEvents = true;
            this.widthEdit.Clear();
            this.cdeCoord.Clear();
            this.OnValueChanged(InputMethod.Explicit);
            this.suppressEvents = false;
        }

        /// <summary>
        /// Returns the coordinate editor's ClickWindow as a graphic view base, or null when it is
        /// of another type.
        /// </summary>
        public Brimeto.Vce.UI.Controls.HoopsViewBase GetClickedWindow()
        {
            return this.cdeCoord.ClickWindow as Brimeto.Vce.UI.Controls.HoopsViewBase;
        }

        /// <summary>
        /// Like ClearAll, but the width is kept.
        /// </summary>
        public void ClearPoint()
        {
            this.suppressEvents = true;
            this.cdeCoord.Clear();
            this.OnValueChanged(InputMethod.Explicit);
            this.suppressEvents = false;
        }

        /// <summary>
        /// Puts the caret where input is still expected: the width editor when the coordinate is
        /// auto-skipped and the width isn't, otherwise the coordinate editor. This method hides
        /// Control.Focus, so a call through a Control reference runs the base method instead.
        /// </summary>
        public void Focus()
        {
            if (this.cdeCoord.AutoTabExtSkip && !this.widthEdit.AutoTabExtSkip)
            {
                this.widthEdit.Focus();

                return;
            }

            this.cdeCoord.Focus();
        }

        /// <summary>
        /// Finds the working plane for a view. If an open limit-slice window exists, its state's
        /// plane serial is matched against projection planes in the view's container; a match gives
        /// the plane, half its point-cloud thickness as tolerance, and its offset. Otherwise a
        /// vertical plane is built from the first active depth plane, keeping tolerance 0.05 and
        /// offset 0. When neither applies, or the view has no container, it returns false.
        /// </summary>
        public static bool GetActivePlaneOfView(IViewSupportsCursor view, out Plane3D plane, out double tolerance,
            out double offset)
        {
            tolerance = 0.05;
            offset = 0.0;
            Vector3D normal = default(Vector3D);
            // Placeholder plane with a zero normal and NaN distance, left in place on every false
            // return.
            plane = new Plane3D(ref normal, double.NaN);

            if (!(view is IRenderedModel))
            {
                return false;
            }

            ISpacialMemberManagement container = (ISpacialMemberManagement)((IRenderedModel)view).ViewContainer;

            if (container is null)
            {
                return false;
            }

            // The container is also a project site; its hosting project supplies the depth planes
            // for the fallback.
            Project project = (Project)((IProjectSite)container).HostingProject;
            Brimeto.Vce.UI.Interfaces.IViewWindow[] views = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager.Views;
            LimitSliceWindow sliceWindow = null;

            // Only the first limit-slice window found is used.
            for (int index = 0; index < views.Length; index++)
            {
                sliceWindow = views[index] as LimitSliceWindow;

                if (!(sliceWindow is null))
                {
                    break;
                }
            }

            if (!(sliceWindow is null))
            {
                Brimeto.Vce.UI.ConstructionCommands.LimitSliceWindow.LimitSliceViewState viewState = ((ViewWindowBase)sliceWindow).GetViewState() as
                    Brimeto.Vce.UI.ConstructionCommands.LimitSliceWindow.LimitSliceViewState;

                // If the slice window's serial matches no projection plane, the search falls
                // through to the depth-plane fallback below.
                foreach (ISnapIn snapIn in (IEnumerable)container)
                {
                    ProjectionPlaneCollection projectionPlanes = snapIn as ProjectionPlaneCollection;

                    if (!(projectionPlanes is null))
                    {
                        foreach (ProjectionPlane projectionPlane in projectionPlanes)
                        {
                            if (viewState.PlaneSerial == projectionPlane.SerialNumber)
                            {
                                plane = projectionPlane.Plane;
                                // A thickness of 0.1 gives a tolerance of 0.05 on each side.
                                tolerance = projectionPlane.PointCloudThickness / 2.0;
                                offset = projectionPlane.Offset;

                                return true;
                            }
                        }
                    }
                }
            }

            // Fallback: the first active depth plane, whose two coordinates give a direction lying
            // in the plane.
            DepthPlane activePlane = DepthPlaneCollection.ProvideDepthPlaneCollection(project)
                .Cast<DepthPlane>()
                .FirstOrDefault(depthPlane => depthPlane.IsActive);

            if (activePlane is null)
            {
                return false;
            }

            Point3D first = activePlane.Coordinate1;
            Point3D second = activePlane.Coordinate2;

            if (first.IsUndefined || second.IsUndefined)
            {
                return false;
            }

            // Orders the two coordinates so first has the larger X. This fixes the direction of
            // alongPlane whatever order the depth plane stores its points in.
            if (first.X < second.X)
            {
                Point3D swap = first;
                first = second;
                second = swap;
            }

            Vector3D alongPlane = new Vector3D(first, second);
            Point3D verticalPoint;

            // The helper point lies straight above or below first, so vertical points along Z. Z 1
            // is used unless first is already at Z 1, which would give a zero vector. Example:
            // first (10, 5, 1) gives (10, 5, 0) and the vector (0, 0, -1).
            if (first.Z != 1.0)
            {
                verticalPoint = new Point3D(first.X, first.Y, 1.0);
            }
            else
            {
                verticalPoint = new Point3D(first.X, first.Y, 0.0);
            }

            Vector3D vertical = new Vector3D(first, verticalPoint);

            // The plane passes through first and contains both alongPlane and the vertical vector,
            // so it stands upright through the depth plane's two points.
            plane = new Plane3D(ref first, ref alongPlane, ref vertical);

            return true;
        }

        /// <summary>
        /// Two undefined points count as duplicates. Every other pair, including one with a single
        /// undefined point, goes to Point3D.IsDuplicate3D with a tolerance of 0.01.
        /// </summary>
        public static bool IsDup3D(ref Point3D p1, ref Point3D p2)
        {
            if (p1.IsUndefined)
            {
                if (p2.IsUndefined)
                {
                    return true;
                }
            }

            return Point3D.IsDuplicate3D(ref p1, ref p2, 0.01);
        }

        /// <summary>
        /// Returns the first depth plane in entities that yields a defined intersecting snap point
        /// for the pick, together with its index; other entity types are skipped. A depth plane
        /// yielding more than one snap point throws InvalidOperationException instead of choosing
        /// one.
        /// </summary>
        private static bool FindIntersectionSnap(ArrayList entities, Point3D pickPoint, Point3D cameraPosition, out Point3D snapPoint, out int entityIndex)
        {
            snapPoint = default;
            entityIndex = -1;

            for (int index = 0; index < entities.Count; index++)
            {
                IRepresentGraphically entity = (IRepresentGraphically)entities[index];

                if (entity is DepthPlane)
                {
                    Point3D[] snapPoints = entity.GetSnapPoints(null, SnapMode.Intersecting, pickPoint, cameraPosition);

                    // An empty array means no snap point on this plane, so the search moves on to
                    // the next entity.
                    if (snapPoints.Length != 0)
                    {
                        if (snapPoints.Length > 1)
                        {
                            throw new System.InvalidOperationException(Resources.CrackPointUICtrl_LargerOneSnapPoint);
                        }

                        if (!snapPoints[0].IsUndefined)
                        {
                            snapPoint = snapPoints[0];
                            entityIndex = index;
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Snaps a pick onto the entities whose serials were picked, trying the modes in
        /// snappingOrder in turn. Only Intersecting is acted on, through FindIntersectionSnap, and
        /// the first hit wins together with its entity's serial.
        /// </summary>
        public static bool RunningSnapLocal(SnapMode[] snappingOrder, System.Collections.ICollection pickedSerials,
            Limits3D pickAperture, Point3D pickPoint,
            Point3D lastPoint, out Point3D snappedPoint, out SnapMode snappedMode, out uint snappedOnEntity,
            Point3D cameraPosition)
        {
            IConcordanceAccess concordance = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.
                VceCoreProject.Concordance;

            bool result = !pickPoint.Is3D;
            ArrayList entities = new System.Collections.ArrayList();

            // Serials whose concordance entry isn't a graphic entity are dropped.
            foreach (uint serial in pickedSerials)
            {
                IRepresentGraphically entity = concordance[serial] as IRepresentGraphically;

                if (!(entity is null))
                {
                    entities.Add(entity);
                }
            }

            snappedMode = SnapMode.Undefined;
            snappedOnEntity = 0;
            snappedPoint = default;

            // With nothing to snap onto, the pick itself is used, with serial 0, only if Pick is
            // among the modes.
            if (entities.Count == 0)
            {
                if (!snappingOrder.Contains(SnapMode.Pick))
                {
                    return false;
                }

                snappedMode = SnapMode.Pick;
                snappedOnEntity = 0;
                snappedPoint = pickPoint;

                return result;
            }

            for (int index = 0; index < snappingOrder.Length; index++)
            {
                SnapMode mode = snappingOrder[index];

                if (mode == SnapMode.Intersecting)
                {
                    if (FindIntersectionSnap(entities, pickPoint, cameraPosition, out snappedPoint, out int entityIndex))
                    {
                        snappedMode = mode;
                        snappedOnEntity = ((IUnique)(ISnapIn)entities[entityIndex]).SerialNumber;

                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Turns a screen pixel into a project point. A plan view inside the 2D view window returns
        /// the direct pick location. A 3D view inside a station view casts the view ray through the
        /// pixel, moves the location onto it, and snaps the result onto the first active depth
        /// plane. Any other case gives Undefined.
        /// </summary>
        public static Point3D ConvertGraphicToProject(IViewSupportsCursor view, Point point)
        {
            Point3D location = Point3D.Undefined;

            if (view is Brimeto.Vce.UI.Controls.ViewBase)
            {
                // The view's own pick is tried first; the page-to-project conversion runs only
                // when that gives nothing.
                location = ((Brimeto.Vce.UI.Controls.ViewBase)view).PickLocation(point);
            }

            if (location.IsUndefined)
            {
                if (view is Brimeto.Sdk.UI.I2DProjection)
                {
                    location = ((Brimeto.Sdk.UI.I2DProjection)view).ConvertPageToProject(new Point3D(point.X, point.Y));
                }
            }

            if (!(view is IRenderedModel))
            {
                return Point3D.Undefined;
            }

            ISpacialMemberManagement container = (ISpacialMemberManagement)((IRenderedModel)view).ViewContainer;

            if (container is null)
            {
                return Point3D.Undefined;
            }

            List<uint> serials = new List<uint>();

            Hoops3dView view3d = view as Hoops3dView;
            Project project = (Project)((IProjectSite)container).HostingProject;
            HoopsPlanView planView = view as HoopsPlanView;

            // Only a 3D view whose parent form is a station view takes the ray-and-snap path.
            if (!(view3d is null))
            {
                if (((Brimeto.Vce.UI.Controls.HoopsViewBase)view3d).ParentForm is Brimeto.Vce.UI.Hoops.HoopsStationView)
                {
                    IEnumerable<DepthPlane> activePlanes = DepthPlaneCollection.ProvideDepthPlaneCollection(project)
                        .Cast<DepthPlane>()
                        .Where(candidate => candidate.IsActive);

                    // Every path through the loop body ends in break, so at most the first active
                    // depth plane is added. serials starts empty, so All returns true and the
                    // duplicate test never stops that first add.
                    foreach (DepthPlane depthPlane in activePlanes)
                    {
                        if (!serials.All(serial => serial != depthPlane.SerialNumber))
                        {
                            break;
                        }

                        serials.Add(depthPlane.SerialNumber);
                        break;
                    }
                }
            }
            else
            {
                if (!(planView is null))
                {
                    if (((Brimeto.Vce.UI.Controls.HoopsViewBase)planView).ParentForm is Brimeto.Vce.UI.Hoops.Hoops2dView)
                    {
                        if (!location.IsUndefined)
                        {
                            return location;
                        }
                    }
                }
            }

            // Reached by 3D views without an active depth plane, plan views whose pick failed, and
            // every other view type.
            if (serials.Count <= 0)
            {
                return Point3D.Undefined;
            }

            if (!(view is IGetImageAtPoint))
            {
                return Point3D.Undefined;
            }

            uint imageSerial = 0;
            Point imagePixel = default(Point);
            Point3D rayEnd = default;
            Point3D rayStart = default;

            // Yields the ray through the pixel, from rayStart to rayEnd; rayStart also serves as
            // the camera position for snapping.
            if (!((IGetImageAtPoint)view).GetImageAtPoint(point, out imageSerial, out imagePixel, out rayEnd, out rayStart))
            {
                return Point3D.Undefined;
            }

            Vector3D direction = rayEnd - rayStart;
            // TAtPoint gives the location's parameter along the ray, and rayStart + t * direction
            // places the location on the ray; t of 0.5 lies halfway between rayStart and rayEnd.
            double parameter = Line3D.TAtPoint(ref rayStart, ref direction, ref location);
            location = rayStart + parameter * direction;
            Point3D lastPoint = Point3D.Undefined;

            SnapMode[] modes = new SnapMode[1];
            modes[0] = SnapMode.Intersecting;

            // Only Intersecting is tried, and only against the active depth plane's serial.
            if (RunningSnapLocal(modes, serials, GetPickLimits(view, point), location, lastPoint, out Point3D snappedPoint, out SnapMode snappedMode, out uint snappedOn, rayStart))
            {
                return snappedPoint;
            }

            return Point3D.Undefined;
        }

        /// <summary>
        /// Inverse conversion, used for drawing. Only ViewBase views are supported; others give
        /// Undefined.
        /// </summary>
        public static Point3D ConvertProjectToGraphic(IViewSupportsCursor view, Point3D point)
        {
            if (view is Brimeto.Vce.UI.Controls.ViewBase)
            {
                return ((Brimeto.Vce.UI.Controls.ViewBase)view).ConvertProjectToPage(point);
            }

            return Point3D.Undefined;
        }

        /// <summary>
        /// Stretches the three editors to the control's right edge by making each as wide as the
        /// control minus its left position. Example: a 300-pixel control and an editor at X 90 give
        /// a width of 210.
        /// </summary>
        private void CrackPointUICtrl_SizeChanged(object sender, EventArgs e)
        {
            Size size = this.cdeCoord.Size;
            size.Width = this.Size.Width - this.cdeCoord.Location.X;
            this.cdeCoord.Size = size;

            size = this.widthEdit.Size;
            size.Width = this.Size.Width - this.widthEdit.Location.X;
            this.widthEdit.Size = size;

            size = StartNoEdit.Size;
            size.Width = this.Size.Width - StartNoEdit.Location.X;
            StartNoEdit.Size = size;
        }

        /// <summary>
        /// Forwards a user change of the coordinate only when it is valid. If the width field is
        /// auto-skipped, listeners hear about it at once. Otherwise a mouse-picked point sends
        /// focus to the width editor so the user fills it next, and typed changes raise nothing
        /// here.
        /// </summary>
        private void Coordinate_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            if (this.suppressEvents)
            {
                return;
            }

            if (this.IsCoordinateInvalid(false))
            {
                return;
            }

            if (this.widthEdit.AutoTabExtSkip)
            {
                this.OnValueChanged(e.Cause);
            }
            else
            {
                if (e.Cause == InputMethod.MouseClick)
                {
                    this.widthEdit.Focus();
                }
            }
        }

        /// <summary>
        /// Registers the context-menu provider for the coordinate editor once. The width editor
        /// pushes the same handler under its own flag, so each flag keeps its own pushes and
        /// removals paired.
        /// </summary>
        private void AttachCoordContextVerbs()
        {
            if (this.coordContextVerbsAttached == false)
            {
                GestureDispatcher.PushActiveContextVerbsHandler(new GetContextVerbsHandler(this.GetContextVerbs));
                this.coordContextVerbsAttached = true;
            }
        }

        private void DetachCoordContextVerbs()
        {
            if (this.coordContextVerbsAttached == true)
            {
                GestureDispatcher.RemoveActiveContextVerbsHandler(new GetContextVerbsHandler(this.GetContextVerbs));
                this.coordContextVerbsAttached = false;
            }
        }

        /// <summary>
        /// The width menu is offered only while the circle gauge is on and the cursor exists.
        /// </summary>
        private void Coordinate_GotFocus(object sender, System.EventArgs e)
        {
            if (visibleCBox.Checked && (!(circleCursor is null)))
            {
                AttachCoordContextVerbs();
            }
        }

        /// <summary>
        /// Leaving the coordinate drops any half-finished measurement and removes its context
        /// verbs.
        /// </summary>
        private void Coordinate_LostFocus(object sender, System.EventArgs e)
        {
            measureStartPoint = Point3D.Undefined;
            DetachCoordContextVerbs();
        }

        /// <summary>
        /// Draws the circle gauge at the mouse when it is enabled, then the anchor rubber lines in
        /// every case.
        /// </summary>
        private void Coordinate_ShowGdiCursor(object sender, Brimeto.Sdk.UI.GdiCursorEventArgs e)
        {
            if (visibleCBox.Checked && (!(circleCursor is null)))
            {
                GestureDispatcher.PushVisibleCursor(circleCursor.Show(null, e.MessagingView, e.MousePosition));
            }

            DrawAnchorLines(e);
        }

        /// <summary>
        /// Snapping filter that keeps, in order, only the serials of crack elements in the crack
        /// container. crackElmSerialNumber is left at the last one kept, or 0 when none qualifies.
        /// The field is written directly, so unlike the property setter this doesn't change the
        /// coordinate editor's locked coordinate system.
        /// </summary>
        private System.Collections.ICollection FilterCrackSerials(System.Collections.ICollection serials)
        {
            ArrayList crackSerials = new ArrayList();
            WorldView worldView = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.GetMemberContainer(
                MandatoryContainers.CrackContainer) as WorldView;
            this.crackElmSerialNumber = 0;

            foreach (uint serial in serials)
            {
                if (worldView.Lookup(serial) is Brimeto.Vce.Alignment.CrackModel.CrackElm)
                {
                    this.crackElmSerialNumber = serial;
                    crackSerials.Add(serial);
                }
            }

            return crackSerials.ToArray();
        }

        /// <summary>
        /// Forwards user width edits with their cause; programmatic writes are suppressed.
        /// </summary>
        private void Width_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            if (this.suppressEvents)
            {
                return;
            }

            this.OnValueChanged(e.Cause);
        }

        /// <summary>
        /// Only a released Enter key is reported; all other keys are ignored.
        /// </summary>
        private void Width_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (this.suppressEvents || (e.KeyData != System.Windows.Forms.Keys.Enter))
            {
                return;
            }

            this.OnKeyPressed(e.KeyData);
        }

        /// <summary>
        /// The Enter event here means focus entering the width editor, and it is reported to
        /// listeners as an Enter key press.
        /// </summary>
        private void Width_Enter(object sender, System.EventArgs e)
        {
            if (this.suppressEvents)
            {
                return;
            }

            this.OnKeyPressed(System.Windows.Forms.Keys.Enter);
        }

        /// <summary>
        /// Same pairing as AttachCoordContextVerbs, under the width editor's own flag.
        /// </summary>
        private void AttachWidthContextVerbs()
        {
            if (widthContextVerbsAttached == false)
            {
                GestureDispatcher.PushActiveContextVerbsHandler(new GetContextVerbsHandler(this.GetContextVerbs));
                widthContextVerbsAttached = true;
            }
        }

        private void DetachWidthContextVerbs()
        {
            if (widthContextVerbsAttached == true)
            {
                GestureDispatcher.RemoveActiveContextVerbsHandler(new GetContextVerbsHandler(this.GetContextVerbs));
                widthContextVerbsAttached = false;
            }
        }

        /// <summary>
        /// Registers View_MouseUp once with the gesture dispatcher, so clicks in a view measure
        /// widths while the width editor has focus.
        /// </summary>
        private void AttachMouseUpHandler()
        {
            if (mouseUpAttached == false)
            {
                GestureDispatcher.PushActiveMouseUpHandler(new ViewMouseEventHandler(this.View_MouseUp));
                mouseUpAttached = true;
            }
        }

        private void DetachMouseUpHandler()
        {
            if (mouseUpAttached == true)
            {
                GestureDispatcher.RemoveActiveMouseUpHandler(new ViewMouseEventHandler(this.View_MouseUp));
                mouseUpAttached = false;
            }
        }

        /// <summary>
        /// The mouse-up handler is attached whatever the checkbox state, so two-click measuring
        /// works even without the gauge.
        /// </summary>
        private void Width_GotFocus(object sender, System.EventArgs e)
        {
            if (visibleCBox.Checked && (!(circleCursor is null)))
            {
                AttachWidthContextVerbs();
            }

            AttachMouseUpHandler();
        }

        /// <summary>
        /// Clears a pending measurement start and removes both the verbs and the mouse-up handler,
        /// so clicks elsewhere stop measuring.
        /// </summary>
        private void Width_LostFocus(object sender, System.EventArgs e)
        {
            measureStartPoint = Point3D.Undefined;
            DetachWidthContextVerbs();
            DetachMouseUpHandler();
        }

        /// <summary>
        /// Two-click width measurement. The first release in a graphic view stores its project
        /// point as the start, and the second measures the 3D distance from it and writes that into
        /// the width editor. If the first point can't be resolved, it is stored as Undefined and
        /// the next click starts over. Example: points 0.0003 apart set the distance to 0.0003,
        /// shown as 0.30 mm.
        /// </summary>
        private void View_MouseUp(Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor view,
            Brimeto.Sdk.Interfaces.UI.IMouseEventArgsAdapter e)
        {
            Brimeto.Vce.UI.Controls.HoopsViewBase hoopsView = view as Brimeto.Vce.UI.Controls.HoopsViewBase;

            if (hoopsView is null)
            {
                return;
            }

            Point mousePixel = new Point(e.X, e.Y);
            Point3D mousePoint = ConvertGraphicToProject(hoopsView, mousePixel);

            if (measureStartPoint.IsUndefined)
            {
                measureStartPoint = mousePoint;
                return;
            }

            // The start is reset after the second click whether or not a length came out, so each
            // measurement needs two fresh clicks.
            double length = Line3D.Length(ref measureStartPoint, ref mousePoint);

            if (!double.IsNaN(length))
            {
                Project project = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;

                // The length is already in project units, so unlike the menu path no factor is
                // applied.
                this.widthEdit.SetDistance(length, project);
                this.widthEdit.FormatProperty.NumberOfDecimals = 2;

                // With no valid coordinate yet, focus goes back to where input is missing instead
                // of ValueChanged being raised.
                if (this.IsCoordinateInvalid(false))
                {
                    this.Focus();
                }
                else
                {
                    this.OnValueChanged(InputMethod.MouseClick);
                }
            }

            measureStartPoint = Point3D.Undefined;
        }

        /// <summary>
        /// Overlay drawn while the width editor has focus. The circle gauge shows until a
        /// measurement starts, after which the measuring line takes over; lines to the anchors and
        /// the point marker are added in every case.
        /// </summary>
        private void Width_ShowGdiCursor(object sender, Brimeto.Sdk.UI.GdiCursorEventArgs e)
        {
            if (visibleCBox.Checked && (!(circleCursor is null)))
            {
                if (measureStartPoint.IsUndefined)
                {
                    GestureDispatcher.PushVisibleCursor(circleCursor.Show(null, e.MessagingView, e.MousePosition));
                }
            }

            DrawPointToAnchors(e);
            DrawMeasureLine(e);
            DrawPointMarker(e);
        }

        /// <summary>
        /// Turning the gauge on attaches context verbs for whichever editor has focus, and turning
        /// it off removes both. Focus then moves to the coordinate editor if it is still invalid,
        /// otherwise to the width editor.
        /// </summary>
        private void VisibleCBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.suppressEvents)
            {
                return;
            }

            if (visibleCBox.Checked)
            {
                if (this.cdeCoord.Focused)
                {
                    AttachCoordContextVerbs();
                }
                else
                {
                    if (this.widthEdit.Focused)
                    {
                        AttachWidthContextVerbs();
                    }
                }
            }
            else
            {
                DetachCoordContextVerbs();
                DetachWidthContextVerbs();
            }

            // Moving focus fires the editors' GotFocus handlers, which attach the verbs for the
            // newly focused editor when the gauge is on.
            if (this.IsCoordinateInvalid(false))
            {
                this.cdeCoord.Focus();
            }
            else
            {
                this.widthEdit.Focus();
            }
        }

        /// <summary>
        /// Builds the context menu. First comes the current width, if it is a non-negative number.
        /// When GetCircleDiameters succeeds at the clicked point, the gauge widths follow from
        /// large to small, each followed by a rounded midpoint to the next smaller width, or by
        /// half of the smallest. Example: widths 1.0 and 2.0 give 2.0, 1.5, 1.0, 0.5.
        /// </summary>
        private IMenuItemController[] GetContextVerbs(IViewSupportsCursor view, Point point, ICollectionOfEntities entities)
        {
            Brimeto.Vce.UI.Controls.HoopsViewBase hoopsView = view as Brimeto.Vce.UI.Controls.HoopsViewBase;

            if (hoopsView is null)
            {
                // Views that aren't graphic views get an empty menu.
                return new IMenuItemController[0];
            }

            string format = Resources.EditCrackPropertySheet_Status_MenuItmRadiusFormat;
            List<IMenuItemController> items = new List<IMenuItemController>();

            if (!double.IsNaN(this.widthEdit.Distance) && (this.widthEdit.Distance >= 0.0))
            {
                double factor = 1000.0;
                items.Add(new WidthMenuItem(string.Format(format, this.widthEdit.Distance * factor), this.WidthMenuItem_Clicked, this.widthEdit.Distance * factor));
            }

            double[] widths;
            int[] radii;
            CircleCursor.GetCircleDiameters(hoopsView, point, out widths, out radii);

            // widths is empty, not null, when the gauge can't be sized, so the Length test
            // decides.
            if (!(widths is null) && widths.Length == 2)
            {
                if (items.Count > 0)
                {
                    // Separates the current width from the gauge widths with an item built from a
                    // resource string.
                    items.Add(new Brimeto.Sdk.UI.MenuItemController(Resources.CrackPointUICtrl_MenuItmSKPresentCrackWidthFormat));
                }

                for (int index = widths.Length - 1; index >= 0; index--)
                {
                    double width = widths[index];
                    items.Add(new WidthMenuItem(string.Format(format, width), this.WidthMenuItem_Clicked, width));

                    // The midpoint is rounded to one decimal. Widths 1.85 and 3.7 give 2.775,
                    // rounded to 2.8, and the inner 1.85 halves to 0.925, rounded to 0.9.
                    width = Math.Round(index > 0 ? (widths[index] + widths[index - 1]) * 0.5 : widths[index] * 0.5, 1);

                    // Skips a midpoint within 0.0005 of the width just added, and any midpoint
                    // that rounds to 0 or less; a smallest width of 0.05 halves to 0.025, which
                    // rounds to 0 and is dropped.
                    if (Math.Abs(width - widths[index]) >= 0.0005)
                    {
                        if (width > 0.0)
                        {
                            items.Add(new WidthMenuItem(string.Format(format, width), this.WidthMenuItem_Clicked, width));
                        }
                    }
                }
            }

            return items.ToArray();
        }

        /// <summary>
        /// Applies a picked width, given in millimeters and scaled by 0.001 for the editor. When
        /// the coordinate editor has focus, nothing more happens here. Otherwise a missing
        /// coordinate takes focus, or a valid one raises ValueChanged with MouseClick.
        /// </summary>
        private void WidthMenuItem_Clicked(object sender, System.EventArgs e)
        {
            if (sender is WidthMenuItem)
            {
                Project project = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
                double factor = MillimeterInMeters;

                this.widthEdit.SetDistance(((WidthMenuItem)sender).Width * factor, project);
                widthEdit.FormatProperty.NumberOfDecimals = 2;

                if (!this.cdeCoord.Focused)
                {
                    if (this.IsCoordinateInvalid(false))
                    {
                        this.cdeCoord.Focus();
                    }
                    else
                    {
                        this.OnValueChanged(InputMethod.MouseClick);
                    }
                }
            }
        }

        /// <summary>
        /// Designer-style setup of the child controls; names and layout come from the resource file
        /// by control name. The width editor gets millimeter display, two decimals and auto-skip.
        /// StartNoEdit is limited to 1..65536 and starts at 1; each decimal int array holds its
        /// value in the low word.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.
                ComponentResourceManager(typeof(CrackPointUICtrl));

            this.widthEdit = new Brimeto.Vce.UI.Controls.DistanceEdit();
            this.visibleCBox = new System.Windows.Forms.CheckBox();
            this.StartNolabel = new System.Windows.Forms.Label();
            this.StartNoEdit = new System.Windows.Forms.NumericUpDown();
            this.lbl = new System.Windows.Forms.Label();
            this.cdeCoord = new Brimeto.Vce.UI.Controls.CoordinateEdit();
            this.label1 = new System.Windows.Forms.Label();

            ((System.ComponentModel.ISupportInitialize)this.StartNoEdit).BeginInit();

            this.SuspendLayout();

            resources.ApplyResources(this.widthEdit, "of");
            ((AnchoredMouseInputContainerDefault)widthEdit).AutoTabExtSkip = true;
            ((AnchoredMouseInputContainerDefault)widthEdit).AutoTabExtVisible = true;
            this.widthEdit.BackColor = System.Drawing.Color.Transparent;
            this.widthEdit.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Rubberband;
            this.widthEdit.DistanceMax = 0.0005;
            this.widthEdit.DistanceMin = 0.0;
            this.widthEdit.DisplayUnit = LinearType.Millimeter;
            widthEdit.FormatProperty.NumberOfDecimals = 2;
            this.widthEdit.Name = "of";
            this.widthEdit.ShowCircleCursor = false;
            this.widthEdit.StatusProvider = null;

            this.Controls.Add(this.visibleCBox);
            this.Controls.Add(this.StartNoEdit);
            this.Controls.Add(this.StartNolabel);

            this.Controls.Add(this.widthEdit);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cdeCoord);

            resources.ApplyResources(this.cdeCoord, "cdeCoord");
            this.cdeCoord.AllowedPickerTypes = null;
            this.cdeCoord.ClientAreaText = "";
            this.cdeCoord.CoordinateType = new Brimeto.Vce.Interfaces.Units.CoordinateType[1];
            this.cdeCoord.DefaultPickerType = Brimeto.Vce.Graphics.PickerType.Auto;
            this.cdeCoord.DisplayPointID = false;

            this.cdeCoord.BackColor = System.Drawing.Color.Transparent;

            this.cdeCoord.AngleCursorStyle = Brimeto.Sdk.UI.AngleStyle.Straight;
            this.cdeCoord.AutoTabInGrid = false;
            ((AngularDesignerProperties)cdeCoord.FormatProperty).SingleRevolutionMode = 2;
            this.cdeCoord.KeyboardOnlyInput = false;

            this.cdeCoord.Name = "cdeCoord";
            this.cdeCoord.RubberBoxCursorAngle = 0.0;
            this.cdeCoord.ShowElevationIf3D = true;
            this.cdeCoord.StatusProvider = null;
            this.cdeCoord.TabsNeeded = 1;
            this.cdeCoord.UseVisualSnaps = true;

            resources.ApplyResources(this.StartNolabel, "StartNolabel");
            this.StartNolabel.Name = "StartNolabel";

            resources.ApplyResources(this.StartNoEdit, "StartNoEdit");

            this.StartNoEdit.Maximum = new decimal(new System.Int32[] {
            65536,
            0,
            0,
            0});

            this.StartNoEdit.Minimum = new decimal(new System.Int32[] {
            1,
            0,
            0,
            0});

            this.StartNoEdit.Name = "StartNoEdit";

            resources.ApplyResources(this.lbl, "lbl");
            this.lbl.Name = "lbl";

            resources.ApplyResources(label1, "Label1");
            label1.Name = "Label1";

            this.Controls.Add(this.lbl);

            this.Name = "EditCrackPropertySheet";

            this.StartNoEdit.Value = new decimal(new System.Int32[] {
            1,
            0,
            0,
            0});

            ((System.ComponentModel.ISupportInitialize)this.StartNoEdit).EndInit();

            resources.ApplyResources(this, "$this");

            this.AutoScaleMode = AutoScaleMode.Font;

            resources.ApplyResources(this.visibleCBox, "visibleCBox");
            this.visibleCBox.Name = "visibleCBox";
            this.visibleCBox.UseVisualStyleBackColor = true;

            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
