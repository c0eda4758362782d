/*
 * Lets the user define a plane, held as a Matrix4D, by clicking in a view, and shows that plane in
 * a read-only text box. The constructor builds mouse, coordinate and anchor-point input components
 * and forwards most interface members to them. While the box has focus, the controller draws a
 * square aperture cursor and a translucent preview square with red, green and blue axis lines. A
 * left click in a container whose coordinate-system serial is 2 passes the aperture to the
 * injected scan-buffer function. An orthogonal result is stored in SimplePlaneEditData, shown in
 * the text box, announced through ValueChanged and followed by an automatic tab.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reactive.Subjects;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core.TemporaryGraphics;
using Brimeto.Vce.GE.Base;
using Brimeto.Vce.GE.Base.PrimitiveProviders;
using Brimeto.Vce.GE.Base.Primitives;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.GE;
using Brimeto.Vce.Interfaces.GE.PrimitiveProviders;
using Brimeto.Vce.Interfaces.GE.Primitives;
using Brimeto.Vce.Interfaces.GE.TemporaryGraphics;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using DesignerSerializationVisibility = System.ComponentModel.DesignerSerializationVisibility;

namespace Brimeto.Sdk.UI
{
	public partial class SimplePlaneEditController : ISimplePlaneEditController, IAllowCoordinateMouseInput, IAllowTextBoxInput, IMouseInputProperties, IAllowAnchorPointInput, ICustomControl, IUseVisualSnaps, IAllowMouseInput, ISupportCoordinateMouseInput, ISupportTextBoxInput, ISupportAnchorPointInput, ISupportMouseInput, IEmbeddableControl
	{
		/// <summary>
		/// Visual snaps are switched off for this control: the getter always returns false and the
		/// setter ignores what it is given.
		/// </summary>
		public bool UseVisualSnaps { get => false; set { } }

		private Point3D snappedPoint;
		public Point3D SnappedPoint { get => snappedPoint; set => snappedPoint = value; }

		/// <summary>
		/// Edit data for this control: the plane plus the status, invalid-text and alternative-text
		/// fields inherited from the base class.
		/// </summary>
		public class SimplePlaneEditData : EmbeddableControlEditDataBase
		{
			public SimplePlaneEditData() { }
			public SimplePlaneEditData(Matrix4D Plane, string AlternativeText, bool ShowAlternativeText, bool IsUnusedEditor, string StatusMessage, StatusMessageType StatusMessageType, string InvalidText, bool IsValueSet) : base(AlternativeText, ShowAlternativeText, IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, IsValueSet)
			{ this.plane = Plane; }
			/// <summary>
			/// Setting through the untyped Data property casts to Matrix4D, so any other type
			/// throws InvalidCastException, and it marks the value as set without clearing the
			/// status or invalid text.
			/// </summary>
			public override object Data { get => plane; set { plane = (Matrix4D)value; IsValueSet = true; } }

			/// <summary>
			/// Passing null binds to this overload, because bool cannot take null, so the plane
			/// starts out null.
			/// </summary>
			public SimplePlaneEditData(Matrix4D Plane) => this.plane = Plane;
			public SimplePlaneEditData(string AlternativeText, bool ShowAlternativeText) { this.AlternativeText = AlternativeText; this.ShowAlternativeText = ShowAlternativeText; }
			public SimplePlaneEditData(bool IsUnusedEditor) : base(IsUnusedEditor) { }

			private Matrix4D plane;
			/// <summary>
			/// Assigning a plane counts as a fresh value: it clears any earlier status message and
			/// rejected text and sets IsValueSet, even when the value is null.
			/// </summary>
			public Matrix4D Plane { get => plane; set { plane = value; StatusMessage = string.Empty; InvalidText = string.Empty; IsValueSet = true; } }

			private Matrix4D resultUCS;
			/// <summary>
			/// Holds the view's UCS-to-world matrix at the moment a plane was picked; the setter
			/// changes nothing else.
			/// </summary>
			public Matrix4D ResultUCS { get => resultUCS; set => resultUCS = value; }

			/// <summary>
			/// Copies every field except ResultUCS into a new instance, so callers get an object
			/// separate from the controller's own data.
			/// </summary>
			public override object Clone() => new SimplePlaneEditData(Plane, AlternativeText, ShowAlternativeText, IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, IsValueSet);
			/// <summary>
			/// Same copy as Clone(), but with the given matrix in place of the current plane.
			/// </summary>
			public virtual object Clone(Matrix4D Elev) => new SimplePlaneEditData(Elev, AlternativeText, ShowAlternativeText, IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, IsValueSet);
			public virtual object Clone(Matrix4D Elev, bool ShowAlternativeText) => new SimplePlaneEditData(Elev, AlternativeText, ShowAlternativeText, IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, IsValueSet);
			public virtual object Clone(string AlternativeText, bool ShowAlternativeText) => new SimplePlaneEditData(Plane, AlternativeText, ShowAlternativeText, IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, IsValueSet);
			public virtual object Clone(bool IsUnusedEditor) => new SimplePlaneEditData(Plane, AlternativeText, ShowAlternativeText, IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, IsValueSet);
			public override string ToString() => $"{plane} please define Object Text";

			/// <summary>
			/// Compares only the planes, using Matrix4D's == operator; any other edit-data type, or
			/// null, gives false.
			/// </summary>
			public override bool IsEqualTo(IEmbeddableControlEditData EditData)
			{
				SimplePlaneEditData pedEditData = EditData as SimplePlaneEditData;
				if (pedEditData == null) return false;
				var localTest = pedEditData.Plane;
				var thisTest = this.Plane;
				return localTest == thisTest;
			}
		}
		/// <summary>
		/// The controller's single working copy of the edit data; the Data setter swaps it for a
		/// clone of the incoming object.
		/// </summary>
		protected SimplePlaneEditData m_SimplePlaneEditData;
		readonly ICustomControl m_CustomControl;
		private readonly IAllowCoordinateMouseInput m_CoordinateMouseInput;
		private readonly IAllowMouseInput m_MouseInput;
		private readonly IMouseInputProperties m_MouseInputProperties;
		private readonly IAllowAnchorPointInput m_AnchorPointInput;
		private readonly ITextBoxAdapter m_TextBox;
		private readonly IShowHideMyIcon m_ISHideMyIcon;
		private readonly IClientSupport m_ClientSupport;
		/// <summary>
		/// Injected plane finder, called with the view, the pixel aperture, the click point and a
		/// tolerance; it returns a count and a plane, and only the plane is used.
		/// </summary>
		private Func<IViewSupportsCursor, Rectangle, Point, double, (int, Matrix4D)> quickPlaneFromScanBufferFunc;
		/// <summary>
		/// Half the side of the square aperture in view pixels; the arrow keys keep it between 1
		/// and 100, but the SearchDistance setter does not.
		/// </summary>
		private int searchDistance = 5;
		private InputMethod searchDistanceChangeInputMethod;
		private bool onlyAllowCursorInAnchorPointView = false;
		/// <summary>
		/// Set by GetCursorComponents when the crosshair should also be pushed in ShowCursor.
		/// </summary>
		private bool UpdateCursor = false;
		private readonly bool parserIsSnap = false;
		protected bool m_ProcessEnterKey;
		CrossHairCursor ch;
		CustomCursor c;
		Point3D lastPickedPoint = Point3D.Undefined;
		WorldViewTransientGraphics WorldTG = null;
		/// <summary>
		/// Publishes each new set of cursor parts to subscribers of CursorComponentsObservable.
		/// </summary>
		readonly Subject<ISimpleCursor[]> cursorComponents = new Subject<ISimpleCursor[]>();

		public event ValueChangedEventHandler SearchDistanceChanged;
		public int SearchDistance { get => this.searchDistance; set => this.searchDistance = value; }
		public InputMethod SearchDistanceChangeInputMethod { get => searchDistanceChangeInputMethod; set => searchDistanceChangeInputMethod = value; }
		/// <summary>
		/// Records why the distance changed before raising the event; the handler is copied to a
		/// local first so it cannot become null between the check and the call.
		/// </summary>
		public void OnSearchDistanceChanged(ValueChangedEventArgs e)
		{
			SearchDistanceChangeInputMethod = e.Cause;
			ValueChangedEventHandler temp = SearchDistanceChanged;          //  Copy in case the handler changes
			if (temp == null) return;
			temp(this, e);
		}
		public bool Focus() => m_CustomControl.Focus();

		/// <summary>
		/// Order matters here: AllowMouseInputFuncs forwards to m_MouseInput, and CursorStyle
		/// forwards to m_CoordinateMouseInput, so each is used only after its component is
		/// assigned. The mouse input component serves as both the mouse-input and the properties
		/// interface.
		/// </summary>
		public SimplePlaneEditController(object control, IHandleLoadedAndUnloaded loaderAndUnloader,
			ITextBoxAdapter textbox, IValidate validate, IFocusable focusable, IDisplayStatus displayStatus, Action nextControlAction,
			IShowHideMyIcon hideMyIcon, IClientSupport clientSupport,
			Func<IViewSupportsCursor, Rectangle, Point, double, (int, Matrix4D)> quickPlaneFromScanBuffer, Action processTabsInEmbeddableControlGridAction = null)
		{
			m_TextBox = textbox;
			m_ISHideMyIcon = hideMyIcon;
			m_ClientSupport = clientSupport;
			// The icon path is built from the content system's client data folder and made
			// absolute before it is handed to the icon holder.
			m_ISHideMyIcon.SetImagePath(Path.GetFullPath(Path.Combine(new[] { Brimeto.Vce.Interfaces.Content.ContentManagementSystem.ClientAreaDataLocation, "Icons", "Adv_PlaneEditController.png" })));
			// When no control object is passed, the controller itself stands in as the control.
			m_CustomControl = new CustomControlControllerImplementation(control ?? this, ControllerStrings.Brimeto_Vce_UI_Controls_SimplePlaneEdit_Name, () => ControllerStrings.Brimeto_Vce_UI_Controls_SimplePLaneEdit_ToolTip_Scan, focusable, displayStatus);

			var mouseInputComponent = new MouseInputComponent(control,
				clientSupport, nextControlAction, focusable, loaderAndUnloader,
				this, processTabsInEmbeddableControlGridAction);

			m_MouseInput = mouseInputComponent;
			m_MouseInputProperties = mouseInputComponent;
			m_MouseInput.ShowCursorAction = ShowCursor;

			// Adds the spatial-container check to the rules that decide whether a view may take
			// mouse input.
			AllowMouseInputFuncs.Add(ValidateMouseInputView);

			m_CoordinateMouseInput = new CoordinateMouseInputComponent(mouseInputComponent, mouseInputComponent,
					 this, textbox, validate, this,
					loaderAndUnloader, clientSupport, control);

			m_AnchorPointInput = new AnchoredAtPointMouseInputComponent(this, this, mouseInputComponent, mouseInputComponent, m_CoordinateMouseInput, this,
											textbox, control, loaderAndUnloader, clientSupport, null, false);

			quickPlaneFromScanBufferFunc = quickPlaneFromScanBuffer;

			m_TextBox.OnTextChangedAction += OnTextChanged;

			m_TextBox.OnKeyDownAction += OnKeyDown;
			// ProcessEnter and OnEnter are both attached to the same action and run in the order
			// they were attached.
			m_TextBox.OnEnterAction += ProcessEnter;
			m_TextBox.OnEnterAction += OnEnter;
			m_TextBox.OnLeaveAction += OnLeave;
			m_TextBox.OnUpArrowPressedAction += OnUpArrowPressed;
			m_TextBox.OnDownArrowPressedAction += OnDownArrowPressed;
			// The box is read-only, so the plane normally comes from a pick in a view and not from
			// typed text.
			m_TextBox.ReadOnly = true;

			loaderAndUnloader.LoadedAction += OnLoaded;
			loaderAndUnloader.UnloadedAction += OnUnloaded;

			// Starts with no plane and no value set.
			m_SimplePlaneEditData = new SimplePlaneEditData(null);
			this.CursorStyle = CursorStyle.CrossHair | CursorStyle.RubberLine | CursorStyle.PickAperture;
			DigitizerUpImplemented = true;
		}

		/// <summary>
		/// Builds the crosshair and the red custom aperture cursor once the control is loaded;
		/// OnEnter builds them again.
		/// </summary>
		void OnLoaded()
		{
			ch = new CrossHairCursor(this.m_ClientSupport.InputSettings, null);
			c = new CustomCursor(PrepareDrawingInstruction, DrawingInstruction, m_ClientSupport.InputSettings, null);
		}

		void OnUnloaded()
		{
			// OnUnloaded needs OnLoaded or OnEnter to have run first, because it disposes ch and c
			// without a null check; only c is set back to null afterwards.
			ch.Dispose();
			c.Dispose();
			c = null;
		}

		/// <summary>
		/// Starts the live preview: it registers RefreshPlanePreview with the project's world-view
		/// transient graphics and pushes OnActiveMouseMove as the active mouse-move handler.
		/// </summary>
		private void OnEnter()
		{
			ch = new CrossHairCursor(m_ClientSupport.InputSettings, null);
			this.CursorStyle = CursorStyle.CrossHair | CursorStyle.RubberLine | CursorStyle.PickAperture;
			c = new CustomCursor(PrepareDrawingInstruction, DrawingInstruction, m_ClientSupport.InputSettings, null);
			WorldTG = WorldViewTransientGraphics.Instance(m_ClientSupport.InputSettings.AssumedProject);
			WorldTG.EnsureAdded(new DirectRefresh(RefreshPlanePreview));
			m_ClientSupport.GestureDispatcher.PushActiveMouseMoveHandler(new ViewMouseEventHandler(OnActiveMouseMove));
		}

		private void OnLeave()
		{
			// WorldTG is set to null after removal, so a second leave skips this step.
			if (WorldTG != null)
			{
				WorldTG.EnsureRemovedAndInvalidate(new DirectRefresh(RefreshPlanePreview), true);
				WorldTG = null;
			}
			m_ClientSupport.GestureDispatcher.RemoveActiveMouseMoveHandler(new ViewMouseEventHandler(OnActiveMouseMove));
		}

		/// <summary>
		/// Only typed input marks the text for parsing and clears stale messages; text set by code
		/// under another input method leaves the status alone.
		/// </summary>
		private void OnTextChanged()
		{
			if (this.InputMethod == InputMethod.Textbox)
			{
				TextNeedsParsing = true;
				StatusMessage = string.Empty;
				m_SimplePlaneEditData.StatusMessage = string.Empty;
			}
		}

		private void OnKeyDown()
		{
			this.InputMethod = InputMethod.Textbox;
		}

		/// <summary>
		/// Doubles the aperture and caps it at 100, for example 5, 10, 20, 40, 80, then 160 capped
		/// to 100. The change is reported as CommandFile input and the cursor is redrawn at once;
		/// it returns false in all cases.
		/// </summary>
		private bool OnUpArrowPressed()
		{
			if (searchDistance <= 100)
				searchDistance *= 2;
			if (searchDistance > 100)
				searchDistance = 100;
			ValueChangedEventArgs args = new ValueChangedEventArgs(InputMethod.CommandFile);
			OnSearchDistanceChanged(args);
			m_ClientSupport.GestureDispatcher.RedisplayCursor();
			return false;
		}

		/// <summary>
		/// Halves the aperture with integer division and stops at 1, for example 100, 50, 25, 12,
		/// 6, 3, 1; at 1 the first test fails and the value stays 1.
		/// </summary>
		private bool OnDownArrowPressed()
		{
			if (searchDistance >= 2)
				searchDistance /= 2;
			if (searchDistance < 1)
				searchDistance = 1;
			ValueChangedEventArgs args = new ValueChangedEventArgs(InputMethod.CommandFile);
			OnSearchDistanceChanged(args);
			m_ClientSupport.GestureDispatcher.RedisplayCursor();
			return false;
		}

		/// <summary>
		/// Pending text is pushed to the value only when ProcessEnterKey is on.
		/// </summary>
		private void ProcessEnter()
		{
			if (m_ProcessEnterKey)
				SynchronizeTextBox();
		}

		[Description("If the enter key should invoke a value update.")]
		[Category("Display")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Browsable(true)]
		[DefaultValue(false)]
		public bool ProcessEnterKey { get => m_ProcessEnterKey; set => m_ProcessEnterKey = value; }

		private IViewSupportsCursor viewContainerForCursorUpdates { get; set; }
		private Point viewPositionForCursorUpdatesInitial { get; set; }
		private Point3D currentPoint { get; set; }
		private Vector3D currentDirection { get; set; }
		private Point3D[] planeCorners { get; set; }

		/// <summary>
		/// True only when both the tracked point and the direction are 3D, which is what the
		/// preview needs before it can be built.
		/// </summary>
		private bool showSnapCursor
		{
			get
			{
				if (currentPoint.Is3D)
					return currentDirection.Is3D;
				return false;
			}
		}

		/// <summary>
		/// Runs on each transient-graphics refresh. The primitives are built up front, and the
		/// provider's lambda returns that same list, shown at the highest display priority.
		/// </summary>
		private void RefreshPlanePreview(IBagControl bag, IRenderingFilter filter, IBlockRenderingContext context)
		{
			if (!showSnapCursor) return;
			List<IPrimitive> primitives = new List<IPrimitive>();
			primitives.AddRange(CreatePlanePreviewPrimitives());
			bag.Priority = DisplayPriority.Highest;
			bag.AddPrimitiveProvider(new Node<IPrimitiveProvider>(new PrimitiveProvider(() => primitives)));
		}

		/// <summary>
		/// The half-size is half the world distance between two screen points 2×SearchDistance
		/// apart horizontally. The preview square therefore matches the width of the on-screen
		/// aperture: with SearchDistance 5, if 10 pixels span 2 world units, halfSize is 1 and the
		/// square is 2×2.
		/// </summary>
		private IEnumerable<IPrimitive> CreatePlanePreviewPrimitives()
		{
			// Returns nothing until there is a view, a start position and a 3D point and
			// direction, because the screen-to-world scale cannot be measured without them.
			if (!showSnapCursor || viewContainerForCursorUpdates == null || viewPositionForCursorUpdatesInitial.IsEmpty)
				return Array.Empty<IPrimitive>();

			Point left = new Point(viewPositionForCursorUpdatesInitial.X - SearchDistance, viewPositionForCursorUpdatesInitial.Y);
			Point right = new Point(viewPositionForCursorUpdatesInitial.X + SearchDistance, viewPositionForCursorUpdatesInitial.Y);
			Point3D leftWorld = viewContainerForCursorUpdates.TransformScreenToWorld(left.ToPoint3D());
			Point3D rightWorld = viewContainerForCursorUpdates.TransformScreenToWorld(right.ToPoint3D());
			Vector3D width = leftWorld - rightWorld;
			double halfSize = width.Length * 0.5;

			// Points are given in plane-local coordinates and mapped through the plane matrix, so
			// the square lies in the plane around currentPoint and each axis line is halfSize
			// long.
			Matrix4D plane = PlaneFromPointAndNormal(currentPoint, currentDirection);
			Point3D origin = plane.TransformPoint(new Point3D(0.0, 0.0, 0.0));
			Point3D xEnd = plane.TransformPoint(new Point3D(halfSize, 0.0, 0.0));
			Point3D yEnd = plane.TransformPoint(new Point3D(0.0, halfSize, 0.0));
			Point3D zEnd = plane.TransformPoint(new Point3D(0.0, 0.0, halfSize));
			Point3D corner1 = plane.TransformPoint(new Point3D(-halfSize, -halfSize, 0.0));
			Point3D corner2 = plane.TransformPoint(new Point3D(-halfSize, halfSize, 0.0));
			Point3D corner3 = plane.TransformPoint(new Point3D(halfSize, halfSize, 0.0));
			Point3D corner4 = plane.TransformPoint(new Point3D(halfSize, -halfSize, 0.0));
			Point3D[] corners = new[] { corner1, corner2, corner3, corner4 };
			// A copy of the corners is kept, so the array given to the polygon is not shared with
			// planeCorners.
			planeCorners = corners.ToArray();

			return new IPrimitive[]
			{
				new PrimitivePolygon
				{
					Vertices = corners,
					Color = Color.FromArgb(64, 255, 255, 255),
					EdgeColor = Color.FromArgb(192, 255, 255, 255),
					EdgeWeight = 1,
					Opacity = 255
				},
				new PrimitivePolyline { Points = new[] { origin, xEnd }, Color = Color.FromArgb(255, 255, 0, 0), Thickness = 2 },
				new PrimitivePolyline { Points = new[] { origin, yEnd }, Color = Color.FromArgb(255, 0, 255, 0), Thickness = 2 },
				new PrimitivePolyline { Points = new[] { origin, zEnd }, Color = Color.FromArgb(255, 0, 128, 255), Thickness = 2 }
			};
		}

		/// <summary>
		/// Builds an axis frame with the normal as Z. X is Z×normal unless the normal is within
		/// 0.01 rad of ±Z, where Z×normal would be near zero, so Y×normal is used. Y is normal×X.
		/// For example, normal (0,0,1) gives X = (0,1,0)×(0,0,1) = (1,0,0) and Y = (0,1,0). The
		/// normal is used as given, without normalizing.
		/// </summary>
		private static Matrix4D PlaneFromPointAndNormal(Point3D origin, Vector3D normal)
		{
			Vector3D zAxis = new Vector3D(0.0, 0.0, 1.0);
			Vector3D yAxis = new Vector3D(0.0, 1.0, 0.0);
			Vector3D xAxis;
			double angleToY = Vector3D.ThreeDimensionsAngleBetween(normal, yAxis);
			// Near ±Y, Z×normal is still well defined, so this branch uses the same cross product
			// as the general case.
			if (angleToY < 0.01 || angleToY > Math.PI - 0.01)
			{
				xAxis = Vector3D.CrossProduct(ref zAxis, ref normal).Normalized();
			}
			else
			{
				double angleToZ = Vector3D.ThreeDimensionsAngleBetween(normal, zAxis);
				if (!(angleToZ < 0.01) && !(angleToZ > Math.PI - 0.01))
					xAxis = Vector3D.CrossProduct(ref zAxis, ref normal).Normalized();
				else
					xAxis = Vector3D.CrossProduct(ref yAxis, ref normal).Normalized();
			}
			Vector3D yDirection = Vector3D.CrossProduct(ref normal, ref xAxis).Normalized();
			return new Matrix4D(origin, xAxis, yDirection, normal);
		}

		/// <summary>
		/// Does nothing when another handler has already dealt with the event. It pushes cursors
		/// only for containers whose serial is not 2: the crosshair only when GetCursorComponents
		/// set UpdateCursor, and the red aperture in every such case. The cast assumes the view is
		/// an IRenderedModel whose container is an ISpacialContainer.
		/// </summary>
		private void ShowCursor(System.Collections.ICollection viewCollection, IViewSupportsCursor view, Point position, ShowCursorArgs args)
		{
			if (args.Handled) return;
			if ((((IRenderedModel)view).ViewContainer as ISpacialContainer).CoordinateSystemDefinition.ContainerSerial != 2)
			{
				if (UpdateCursor)
					m_ClientSupport.GestureDispatcher.PushVisibleCursor(ch.Show(viewCollection, view, position));
				m_ClientSupport.GestureDispatcher.PushVisibleCursor(c.Show(viewCollection, view, position));
			}
		}

		private void PrepareDrawingInstruction(CustomCursorDrawingInstruction cc)
		{
			cc.SetComputedColor(Color.Red);
		}

		/// <summary>
		/// Draws a closed square of side 2×SearchDistance around the mouse. For example, at
		/// (100,50) with distance 5, the corners are (95,45), (95,55), (105,55) and (105,45), and
		/// the first corner is repeated to close the outline.
		/// </summary>
		private void DrawingInstruction(System.Collections.ICollection viewCollection, IViewSupportsCursor currentViewContainer, Point clientPosition, IViewNativeDrawingInstructions instructions)
		{
			Point origin = new Point(clientPosition.X - SearchDistance, clientPosition.Y - SearchDistance);
			Point bottomLeft = new Point(clientPosition.X - SearchDistance, clientPosition.Y + SearchDistance);
			Point bottomRight = new Point(clientPosition.X + SearchDistance, clientPosition.Y + SearchDistance);
			Point topRight = new Point(clientPosition.X + SearchDistance, clientPosition.Y - SearchDistance);
			instructions.DrawLine(new[] { origin, bottomLeft, bottomRight, topRight, origin });
		}

		public IMenuItemController[] GetContextMenuItems(IViewSupportsCursor sendingView, Point clickPosition, Brimeto.Vce.Interfaces.SnapIn.ICollectionOfEntities alternativeSelection) => new MenuItemController[0];

		/// <summary>
		/// Acts only on a left-button release without Control, in a rendered view that passes the
		/// spatial-container checks. The `is IRenderedModel` test comes first because
		/// ValidateMouseInputView casts to that type.
		/// </summary>
		public void MouseUpInView(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e)
		{
			if (e.Button != eMouseButtons.Left || sendingView.VceModifierKeys == VceModifierKeys.Control) return;
			if ((sendingView is IRenderedModel rendView) == false) return;

			IMemberManagement spatialContainer = sendingView.ViewContainer;
			if (ValidateMouseInputView(sendingView) == false) return;
			if (!IsSpatialContainer(spatialContainer)) return;

			Point pickLocation = new Point(e.X, e.Y);

			IViewBase viewBase = sendingView as IViewBase;
			Point3D worldPlaneOrigin = Point3D.Undefined;
			// Tries a 3D pick at the click first and falls back to converting the page point when
			// the view is a 2D projection.
			if (viewBase != null)
				worldPlaneOrigin = viewBase.PickLocation(pickLocation);
			if (worldPlaneOrigin.IsUndefined)
			{
				I2DProjection view2D = sendingView as I2DProjection;
				if (view2D != null)
					worldPlaneOrigin = view2D.ConvertPageToProject(new Point3D(e.X, e.Y));
			}

			ICoordinateSystemDefinition coordinateSystemDefinition = ((ISpacialContainer)spatialContainer).CoordinateSystemDefinition;
			// Only containers with this serial take a plane from the scan buffer.
			if (coordinateSystemDefinition.ContainerSerial == 2)
			{
				// Builds the aperture square around the click, for example a click at (100,50)
				// with distance 5 gives the rectangle at (95,45) sized 10×10, and passes a
				// tolerance of 0.1.
				Rectangle apperture = new Rectangle(e.X - SearchDistance, e.Y - SearchDistance, SearchDistance * 2, SearchDistance * 2);
				(int numberOfPointsInPerturbation, Matrix4D planeFromPickPoint) = quickPlaneFromScanBufferFunc(sendingView, apperture, new Point(e.X, e.Y), 0.1);
				// A plane that is not orthogonal is dropped silently and leaves the current value
				// unchanged.
				if (!planeFromPickPoint.IsOrthogonal()) return;
				UpdatePlaneEditDataFromMouseInput(spatialContainer, planeFromPickPoint, InputMethod.MouseInput, sendingView);
			}
		}

		public void DigitizerRawStreaming(object sender, DigitizerRawEventArgs e)
		{
		}

		public void DigitizerRawUp(object sender, DigitizerRawEventArgs e)
		{
		}

		public void DigitizerStreaming(IViewSupportsCursor relatedview, DigitizerLocationEventArgs e)
		{
		}

		public void DigitizerDown(IViewSupportsCursor relatedview, DigitizerLocationEventArgs e)
		{
		}

		/// <summary>
		/// Handles only Pick-button releases. With no active view, the release goes on only if
		/// ClickAxisFeedbackPoints is in the override snaps or in the global running snaps.
		/// </summary>
		public void DigitizerUp(IViewSupportsCursor digitizerActiveView, DigitizerLocationEventArgs e)
		{
			if ((e.Buttons & DigitizerButtons.Pick) != 0)
			{
				if (digitizerActiveView == null)
				{
					bool activityAllowed = false;
					var snaps = RunningSnapsOverride;
					for (int i = 0; i < snaps.Length; i++)
					{
						if (snaps[i] == SnapMode.ClickAxisFeedbackPoints)
						{
							activityAllowed = true;
							break;
						}
					}
					snaps = m_ClientSupport.InputSettings.RunningSnaps;
					for (int i = 0; i < snaps.Length; i++)
					{
						if (snaps[i] == SnapMode.ClickAxisFeedbackPoints)
						{
							activityAllowed = true;
							break;
						}
					}

					if (activityAllowed == false) return;
				}

				Point3D pickedPoint = e.LocationInView;

				IMemberManagement spatialContainer = e.ViewContainer;
				if (!IsSpatialContainer(spatialContainer)) return;

				ICoordinateSystemDefinition iCoordinateSystemDefinition = ((ISpacialContainer)spatialContainer).CoordinateSystemDefinition;
			}
		}

		/// <summary>
		/// Stops when the edit data reports an error to the text box. An undefined input method
		/// leaves the current status message in place as the error. Otherwise the value is
		/// formatted, but only when a project with unit preferences is known, and the box is
		/// rewritten only if its text changed.
		/// </summary>
		public void UpdateDisplay()
		{
			if (m_SimplePlaneEditData.ProcessError(m_TextBox)) return;
			string temp = m_TextBox.Text;
			if (this.InputMethod != InputMethod.Undefined)
			{
				try
				{
					if (InputProject != null)   //  FormatConverter need unit preferences
						temp = GetFormattedValue();
					if (m_TextBox.Text != temp)
					{
						StatusMessage = string.Empty;
						m_SimplePlaneEditData.StatusMessage = string.Empty;
						m_TextBox.Text = temp;
					}
					TextNeedsParsing = false;
				}
				catch (UnitsException unitsException)
				{
					SetErrorState(unitsException.Message);
				}
			}
			else
				SetErrorState(StatusMessage);
		}

		/// <summary>
		/// Always false, since the readonly field is set only once, to false.
		/// </summary>
		public bool IsParser { get => parserIsSnap; }
		public void ParseText()
		{ }

		/// <summary>
		/// A container qualifies only if it implements both ISpacialContainer and
		/// ISpacialMemberManagement.
		/// </summary>
		private static bool IsSpatialContainer(IMemberManagement spatialContainer)
		{
			if (spatialContainer is ISpacialContainer == false) return false;
			if (spatialContainer is ISpacialMemberManagement == false) return false;
			return true;
		}

		/// <summary>
		/// Stores the view's UCS and a clone of the plane first, so ValueChanged handlers and the
		/// automatic tab see the new plane. It then clears alternative text and messages, refreshes
		/// the box, raises the event and tabs on.
		/// </summary>
		void UpdatePlaneEditDataFromMouseInput(IMemberManagement spatialContainer, Matrix4D pointResult, InputMethod method, IViewSupportsCursor sendingView)
		{
			m_SimplePlaneEditData.ResultUCS = sendingView.UCSToWorld;
			m_SimplePlaneEditData.Plane = pointResult.Clone();
			this.InputMethod = method;
			m_SimplePlaneEditData.ShowAlternativeText = false;
			m_SimplePlaneEditData.InvalidText = string.Empty;
			m_SimplePlaneEditData.StatusMessage = string.Empty;
			UpdateDisplay();
			OnValueChanged(new ValueChangedEventArgs(method));
			DoAutomaticTab();
		}

		/// <summary>
		/// Throws InvalidCastException for a view that is not an IRenderedModel; callers such as
		/// MouseUpInView test for that type first.
		/// </summary>
		private static bool ValidateMouseInputView(IViewSupportsCursor currentViewContainer)
		{
			if ((((IRenderedModel)currentViewContainer).ViewContainer is ISpacialContainer) == false) return false;
			return true;
		}

		/// <summary>
		/// The input method is switched to CommandFile before the display update and the text
		/// clear. UpdateDisplay then takes the formatting branch, not the error branch, and
		/// OnTextChanged ignores the cleared text. The method is set back to Undefined only at the
		/// end.
		/// </summary>
		public void Clear()
		{
			m_SimplePlaneEditData.Plane = null;
			m_SimplePlaneEditData.IsValueSet = false;
			ClickLocation = Point3D.Undefined;
			ClickWindow = null;
			this.SnapUsed = SnapMode.Undefined;
			SnappedToEntity = 0;
			InputMethod = InputMethod.CommandFile;
			UpdateDisplay();
			OnValueChanged(new ValueChangedEventArgs(InputMethod.CommandFile));
			m_TextBox.Clear();
			TextNeedsParsing = false;
			InputMethod = InputMethod.Undefined;
		}

		/// <summary>
		/// Reports the UCS saved at the last mouse pick.
		/// </summary>
		public Matrix4D ResultUCS => m_SimplePlaneEditData.ResultUCS;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Matrix4D Plane
		{
			// Applies any pending text before returning the plane, so callers never read a value
			// older than the box.
			get
			{
				SynchronizeTextBox();
				return m_SimplePlaneEditData.Plane;
			}
		}

		public void SetPlane(Matrix4D plane, IProject inputProject)
		{
			this.SetPlane(plane, InputMethod.CommandFile, inputProject);
		}

		/// <summary>
		/// Replaces the plane, resets the click and snap state and raises ValueChanged with the
		/// given input method. Unlike a mouse pick, it does not refresh the text box.
		/// </summary>
		public void SetPlane(Matrix4D plane, InputMethod inputMethod, IProject inputProject, IViewSupportsCursor view = null)
		{
			m_SimplePlaneEditData.Plane = plane;
			m_SimplePlaneEditData.ShowAlternativeText = false;
			this.InputMethod = inputMethod;
			ClickLocation = Point3D.Undefined;
			ClickWindow = view;
			this.SnapUsed = SnapMode.Undefined;
			OnValueChanged(new ValueChangedEventArgs(inputMethod));
		}

		/// <summary>
		/// The value is valid when, after syncing, the edit data has an empty status message.
		/// </summary>
		public bool Valid()
		{
			SynchronizeTextBox();
			return m_SimplePlaneEditData.StatusMessage.Length == 0;
		}

		/// <summary>
		/// The members from here down to SetViewUcsCheckCallback forward to the coordinate mouse
		/// input component and keep no state of their own.
		/// </summary>
		public CursorStyle CursorStyle { get => m_CoordinateMouseInput.CursorStyle; set => m_CoordinateMouseInput.CursorStyle = value; }
		public Point3D ClickCoordinate { get => m_CoordinateMouseInput.ClickCoordinate; set => m_CoordinateMouseInput.ClickCoordinate = value; }
		public IViewSupportsCursor ClickWindow { get => m_CoordinateMouseInput.ClickWindow; set => m_CoordinateMouseInput.ClickWindow = value; }
		public SnapMode SnapUsed { get => m_CoordinateMouseInput.SnapUsed; set => m_CoordinateMouseInput.SnapUsed = value; }
		public uint SnappedToEntity { get => m_CoordinateMouseInput.SnappedToEntity; set => m_CoordinateMouseInput.SnappedToEntity = value; }
		public Matrix4D LockedUCS { get => m_CoordinateMouseInput.LockedUCS; set => m_CoordinateMouseInput.LockedUCS = value; }
		public bool ProjectionPlaneTransform_Output { get => m_CoordinateMouseInput.ProjectionPlaneTransform_Output; set => m_CoordinateMouseInput.ProjectionPlaneTransform_Output = value; }
		public bool ProjectionPlaneTransform_Input { get => m_CoordinateMouseInput.ProjectionPlaneTransform_Input; set => m_CoordinateMouseInput.ProjectionPlaneTransform_Input = value; }
		public SnapMode[] RunningSnapsOverride { get => m_CoordinateMouseInput.RunningSnapsOverride; set => m_CoordinateMouseInput.RunningSnapsOverride = value; }
		public SnapMode[] ReducedRunningSnaps => m_CoordinateMouseInput.ReducedRunningSnaps;
		public Point3D ClickLocation { get => m_CoordinateMouseInput.ClickLocation; set => m_CoordinateMouseInput.ClickLocation = value; }
		public Point3D WindowToWorldSpaceTransform(Point3D value, bool untransform) => m_CoordinateMouseInput.WindowToWorldSpaceTransform(value, untransform);
		public Vector3D WindowToWorldSpaceTransform(Vector3D vec, bool v, Matrix4D matrix) => m_CoordinateMouseInput.WindowToWorldSpaceTransform(vec, v, matrix);
		public void OnValueChangedBySnapFeedback(ValueChangedBySnapFeedbackEventArgs e) => m_CoordinateMouseInput.OnValueChangedBySnapFeedback(e);
		public SnappingFilterFuncDelegate SnappingFilterFunc { get => m_CoordinateMouseInput.SnappingFilterFunc; set => m_CoordinateMouseInput.SnappingFilterFunc = value; }
		public Point3D WindowToWorldSpaceTransform(Point3D value, bool untransform, Matrix4D ucs) => m_CoordinateMouseInput.WindowToWorldSpaceTransform(value, untransform, ucs);
		public void SetViewUcsCheckCallback(IHaveUcs entity, IProjectInternals project) => m_CoordinateMouseInput.SetViewUcsCheckCallback(entity, project);

		public string IconToolTip => ControllerStrings.Brimeto_Vce_UI_Controls_SimplePlaneEdit_ToolTip;
		/// <summary>
		/// Input method, status, validity and value-change events are held by the custom-control
		/// implementation.
		/// </summary>
		public InputMethod InputMethod { get => m_CustomControl.InputMethod; set => m_CustomControl.InputMethod = value; }
		public string StatusWarningMessage { get => m_CustomControl.StatusWarningMessage; set => m_CustomControl.StatusWarningMessage = value; }
		public bool IsValid => m_CustomControl.IsValid;
		public event ValueChangedEventHandler ValueChanged { add { m_CustomControl.ValueChanged += value; } remove { m_CustomControl.ValueChanged -= value; } }
		public event ErrorMessageEventHandler ErrorMessageEvent { add { m_CustomControl.ErrorMessageEvent += value; } remove { m_CustomControl.ErrorMessageEvent -= value; } }
		public void OnValueChanged(ValueChangedEventArgs e) => m_CustomControl.OnValueChanged(e);

		public string GetFormattedValue()
		{
			// With no plane set there is nothing to format, so an empty string is returned.
			if (m_SimplePlaneEditData.Plane == null) return string.Empty;
			string format = "";
			Vector3D origin = m_SimplePlaneEditData.Plane.Row(2);
			string numberFormat = "";
			return string.Format(format, origin.X.ToString(numberFormat), origin.Y.ToString(numberFormat), origin.Z.ToString(numberFormat));
		}

		/// <summary>
		/// Always starts with a fresh red aperture cursor and resets UpdateCursor. If the override
		/// snaps begin with Undefined, only that cursor is returned. Otherwise a pick aperture is
		/// added for the PickAperture style, a rubber line for the RubberLine style when the anchor
		/// has a 2D or 3D position, and UpdateCursor is set for the CrossHair style when
		/// ClickAxisFeedbackPoints is among the reduced snaps.
		/// </summary>
		private ISimpleCursor[] GetCursorComponents()
		{
			if (m_CoordinateMouseInput == null) return new ISimpleCursor[0];
			List<ISimpleCursor> cursorComponents = new List<ISimpleCursor>();
			cursorComponents.Add(new CustomCursor(PrepareDrawingInstruction, DrawingInstruction, m_ClientSupport.InputSettings, null));
			UpdateCursor = false;
			SnapMode[] runningSnaps = RunningSnapsOverride;
			if (runningSnaps.Length != 0 && runningSnaps[0] == SnapMode.Undefined)
				return cursorComponents.ToArray();
			if ((CursorStyle & CursorStyle.PickAperture) != 0)
			{
				cursorComponents.Add(new PickApertureCursor(m_ClientSupport.InputSettings, null));
			}
			if ((CursorStyle & CursorStyle.RubberLine) != 0)
			{
				if (AnchorPoint != null && (AnchorPoint.Position.Is2D || AnchorPoint.Position.Is3D))
				{
					cursorComponents.Add(new RubberLineCursor(AnchorPoint, false, m_ClientSupport.InputSettings));
				}
			}
			if ((CursorStyle & CursorStyle.CrossHair) != 0)
			{
				if (ReducedRunningSnaps.Any(x => x == SnapMode.ClickAxisFeedbackPoints))
					UpdateCursor = true;
			}

			return cursorComponents.ToArray();
		}

		/// <summary>
		/// The members down to OnlyAllowCursorInAnchorPointView forward to the mouse input
		/// component, through one or the other of its two interfaces.
		/// </summary>
		public Brimeto.Vce.Interfaces.Client.IProject InputProject => m_MouseInputProperties.InputProject;
		public IObservable<Brimeto.Vce.Interfaces.Client.IProject> InputProjectObservable => m_MouseInput.InputProjectObservable;
		public List<Func<IViewSupportsCursor, bool>> AllowContextMenuFuncs => m_MouseInput.AllowContextMenuFuncs;
		public List<Func<IViewSupportsCursor, bool>> AllowMouseInputFuncs => m_MouseInput.AllowMouseInputFuncs;
		public bool KeyboardOnlyInput { get => m_MouseInputProperties.KeyboardOnlyInput; set => m_MouseInputProperties.KeyboardOnlyInput = value; }
		public bool AutoTab { get => m_MouseInputProperties.AutoTab; set => m_MouseInputProperties.AutoTab = value; }
		public Brimeto.Vce.Interfaces.SnapIn.ICoordinateSystemDefinition LockedCoordinateSystem { get => m_MouseInputProperties.LockedCoordinateSystem; set => m_MouseInputProperties.LockedCoordinateSystem = value; }
		public Brimeto.Vce.Interfaces.SnapIn.ICoordinateSystemDefinition LastPickedCoordinateSystemDefinition => m_MouseInputProperties.LastPickedCoordinateSystemDefinition;
		public List<CoordinateSystemtype> AllowedCStypes { get => m_MouseInputProperties.AllowedCStypes; set => m_MouseInputProperties.AllowedCStypes = value; }
		public bool DigitizerInputEnabled { get => m_MouseInputProperties.DigitizerInputEnabled; set => m_MouseInputProperties.DigitizerInputEnabled = value; }
		public bool DigitizerStreamingImplemented { get => m_MouseInputProperties.DigitizerStreamingImplemented; set => m_MouseInputProperties.DigitizerStreamingImplemented = value; }
		public Func<IViewSupportsCursor, bool> ValidateMouseInputFunc { get => m_MouseInputProperties.ValidateMouseInputFunc; set => m_MouseInputProperties.ValidateMouseInputFunc = value; }
		public bool InstallHandlers { get => m_MouseInputProperties.InstallHandlers; set => m_MouseInputProperties.InstallHandlers = value; }
		public bool DigitizerUpImplemented { get => m_MouseInputProperties.DigitizerUpImplemented; set => m_MouseInputProperties.DigitizerUpImplemented = value; }
		public bool DigitizerDownImplemented { get => m_MouseInputProperties.DigitizerDownImplemented; set => m_MouseInputProperties.DigitizerDownImplemented = value; }
		public bool DigitizerRawUpImplemented { get => m_MouseInputProperties.DigitizerRawUpImplemented; set => m_MouseInputProperties.DigitizerRawUpImplemented = value; }
		public bool DigitizerRawStreamingImplemented { get => m_MouseInputProperties.DigitizerRawStreamingImplemented; set => m_MouseInputProperties.DigitizerRawStreamingImplemented = value; }
		public event ShowGdiCursorHandler ShowGdiCursor { add { m_MouseInputProperties.ShowGdiCursor += value; } remove { m_MouseInputProperties.ShowGdiCursor -= value; } }
		public event ViewMouseEventHandler MouseMoveInViewEvent { add { m_MouseInputProperties.MouseMoveInViewEvent += value; } remove { m_MouseInputProperties.MouseMoveInViewEvent -= value; } }
		public Action<IViewSupportsCursor, IMouseEventArgsAdapter> MouseMoveInViewAction { get => m_MouseInput.MouseMoveInViewAction; set => m_MouseInput.MouseMoveInViewAction = value; }
		public Action<IViewSupportsCursor, IMouseEventArgsAdapter> MouseDownInViewAction { get => m_MouseInput.MouseDownInViewAction; set => m_MouseInput.MouseDownInViewAction = value; }

		public Action<System.Collections.ICollection, IViewSupportsCursor, Point, ShowCursorArgs> ShowCursorAction { get => m_MouseInput.ShowCursorAction; set => m_MouseInput.ShowCursorAction = value; }
		public bool AllowEnterAsInputKey { get => m_CoordinateMouseInput.AllowEnterAsInputKey; set => m_CoordinateMouseInput.AllowEnterAsInputKey = value; }
		public void DoAutomaticTab() => m_MouseInput.DoAutomaticTab();
		public void OnShowGdiCursor(System.Collections.ICollection viewCollection, IViewSupportsCursor messagingView, Point mousePosition) => m_MouseInput.OnShowGdiCursor(viewCollection, messagingView, mousePosition);
		public void OnMouseMoveInViewEvent(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e) => m_MouseInput.OnMouseMoveInViewEvent(sendingView, e);
		public System.Collections.ICollection UserFilteredPick(IViewSupportsCursor sendingView, Point pickLocation) => m_MouseInput.UserFilteredPick(sendingView, pickLocation);
		public Limits3D ComputePickAperture(IViewSupportsCursor sendingView, Point pickLocation) => m_MouseInput.ComputePickAperture(sendingView, pickLocation);
		public System.Collections.ICollection UnFilteredPick(IViewSupportsCursor sendingView, Point pickLocation) => m_MouseInput.UnFilteredPick(sendingView, pickLocation);
		public IDictionary<uint, IEnumerable<string>> UnFilteredComponentPick(IViewSupportsCursor sendingView, Point pickLocation) => m_MouseInput.UnFilteredComponentPick(sendingView, pickLocation);
		public bool OnlyAllowCursorInAnchorPointView { get => onlyAllowCursorInAnchorPointView; set => onlyAllowCursorInAnchorPointView = value; }

		/// <summary>
		/// Cursor parts are built only when something is subscribed, because each call creates new
		/// cursor objects.
		/// </summary>
		public void DefineCursor()
		{
			if (cursorComponents.HasObservers)
				this.cursorComponents.OnNext(this.GetCursorComponents());
		}

		public IObservable<ISimpleCursor[]> CursorComponentsObservable => cursorComponents;

		/// <summary>
		/// Anchor-point members forward to the anchored-point input component.
		/// </summary>
		public void ClearAnchorPoint() => m_AnchorPointInput.ClearAnchorPoint();
		public MousePosition AnchorPoint { get => m_AnchorPointInput.AnchorPoint; set => m_AnchorPointInput.AnchorPoint = value; }
		public Point3D PreviousAnchorPoint { get => m_AnchorPointInput.PreviousAnchorPoint; set => m_AnchorPointInput.PreviousAnchorPoint = value; }
		public bool AdjustByAnchorPoint { get => m_AnchorPointInput.AdjustByAnchorPoint; set => m_AnchorPointInput.AdjustByAnchorPoint = value; }
		public event EventHandler AnchorPointChanged { add { m_AnchorPointInput.AnchorPointChanged += value; } remove { m_AnchorPointInput.AnchorPointChanged -= value; } }
		public bool AllowAnchorPointChange(MousePosition ap) => m_AnchorPointInput.AllowAnchorPointChange(ap);
		public void UpdateScrollAnchor() => m_AnchorPointInput.UpdateScrollAnchor();

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public IEmbeddableControlEditData EditData => m_SimplePlaneEditData;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual IEmbeddableControlEditData Data
		{
			// Syncs pending text, then returns a clone so callers cannot change the controller's
			// data.
			get
			{
				SynchronizeTextBox();
				return (IEmbeddableControlEditData)m_SimplePlaneEditData.Clone();
			}
			// Resets the click and snap state and marks the input as CommandFile, so UpdateDisplay
			// formats the value. Stores a clone of the incoming data; anything other than
			// SimplePlaneEditData throws InvalidCastException.
			set
			{
				ClickLocation = Point3D.Undefined;
				ClickWindow = null;
				SnapUsed = SnapMode.Undefined;
				InputMethod = InputMethod.CommandFile;
				m_SimplePlaneEditData = (SimplePlaneEditData)((SimplePlaneEditData)value).Clone();
				UpdateDisplay();
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual Brimeto.Sdk.UserInterfaces.IRasterBitmap Image => null;
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual ImageHAlign ImageHAlign => ImageHAlign.Left;

		public string StatusMessage { get => m_CustomControl.StatusMessage; set => m_CustomControl.StatusMessage = value; }

		[Browsable(true)]
		[DefaultValue("?")]
		[Category("Appearance"), Description("The text contained in the control.")]
		public string Text { get => m_CoordinateMouseInput.ClientAreaText; set => m_CoordinateMouseInput.ClientAreaText = value; }

		public IEmbeddableControlEditData CreateNewEditData() => new SimplePlaneEditData();

		/// <summary>
		/// Keeps the rejected text in InvalidText and writes the message to both the edit data and
		/// the control's status.
		/// </summary>
		private void SetErrorState(string message)
		{
			m_SimplePlaneEditData.InvalidText = m_TextBox.Text;
			m_SimplePlaneEditData.StatusMessage = message;
			this.StatusMessage = message;
		}

		/// <summary>
		/// Text syncing, the parse flag, the client-area text and the read-only state are held by
		/// the coordinate mouse input component.
		/// </summary>
		public void SynchronizeTextBox() => m_CoordinateMouseInput.SynchronizeTextBox();
		public bool TextNeedsParsing { get => m_CoordinateMouseInput.TextNeedsParsing; set => m_CoordinateMouseInput.TextNeedsParsing = value; }
		public string ClientAreaText { get => m_CoordinateMouseInput.ClientAreaText; set => m_CoordinateMouseInput.ClientAreaText = value; }
		public void SelectAll() => m_CoordinateMouseInput.SelectAll();
		public bool ReadOnly { get => m_CoordinateMouseInput.ReadOnly; set => m_CoordinateMouseInput.ReadOnly = value; }

		void OnLoadedUnused() { }
	}
}
