/*
 * Provides the controller behind an offset entry field that takes an offset value from typed text,
 * a project variable or a snap pick, keeps it in a nested edit-data object and shows it formatted
 * in a text box. The constructor builds a custom-control implementation, a mouse input component,
 * a coordinate mouse input component and an anchored-at-alignment component, and many members
 * simply forward to one of them. Typed text goes through ParseText into the edit data's Parse, and
 * values come back out through UpdateDisplay, which formats them with the project's linear units
 * merged with FormatProperty. Context-menu snaps compute an offset and call SetOffset, then raise
 * snap feedback and an automatic tab. Setting the station provider also sets the locked coordinate
 * system. Mouse input, context menus and cursor display are allowed only for views whose
 * coordinate-system container serial matches that provider's.
 */
namespace Brimeto.Sdk.UI
{
	using System;
	using System.Collections.Generic;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Reactive.Linq;

	using Brimeto.Vce.Core;
	using Brimeto.Vce.Core.Components;
	using Brimeto.Vce.Geometry;
	using Brimeto.Vce.Interfaces.Client;
	using Brimeto.Vce.Interfaces.Core;
	using Brimeto.Vce.Interfaces.SnapIn;
	using Brimeto.Vce.Interfaces.Units;
	using Brimeto.Vce.Units;
	
	using Brimeto.Sdk.Interfaces.UI;
	using Brimeto.Sdk.UI;
        using Brimeto.Sdk.UserInterfaces;

	/// <summary>
	/// The controller keeps little state of its own: the edit data, format properties and a few
	/// flags. Text, read-only state, snap state, input method, status messages and events all live
	/// in the composed components, so reading one of those properties asks the component that owns
	/// it.
	/// </summary>
	[DesignerCategory("Brimeto Symphony")]
	[Description("Symphony offset input.")]
	[DefaultProperty("FormatProperty")]
	[ToolboxItem(true)]
	public class OffsetEditController : ICustomControl, IOffsetEditControl, IAllowCoordinateMouseInput, IAllowTextBoxInput, IMouseInputProperties, IAllowAnchoredAtAlignmentMouseInput, IUseVisualSnaps, IHaveAStationProvider, IValueChangedBySnapFeedbackEventHandler, IAllowMouseInput, ISupportMouseInput, IEmbeddableControl, IEmbeddableAutoTabControl, ISupportAnchoredAtAlignmentInput, ISupportCoordinateMouseInput, ISupportTextBoxInput
	{
		#region Private fields

		/// <summary>
		/// Edit data.
		/// </summary>
		private OffsetEditData offsetData;

		/// <summary>
		/// Designer-level format settings; each formatting call merges them into a fresh linear
		/// format object in cloneAndMergeLabelUnitProperties.
		/// </summary>
		private LinearDesignerProperties m_formatProperty;
		/// <summary>
		/// Owns InputMethod, StatusMessage, StatusWarningMessage, validity, focus and the
		/// ValueChanged and ErrorMessageEvent events that this controller exposes.
		/// </summary>
		private ICustomControl customControl;
		/// <summary>
		/// MouseUpInView and DefineCursor cast this field to the concrete
		/// AnchoredAtAlignmentMouseInputComponent. Assigning another implementation of the
		/// interface would break MouseUpInView's cast and make DefineCursor do nothing.
		/// </summary>
		private IAllowAnchoredAtAlignmentMouseInput anchoredAtAlignmentControl;
		/// <summary>
		/// Owns Text, ReadOnly, TextNeedsParsing, the click and snap state and
		/// RunningSnapsOverride, so those properties read and write here rather than on the edit
		/// data.
		/// </summary>
		private IAllowCoordinateMouseInput coordInputControl;
		/// <summary>
		/// This field and mouseInputProperties refer to the same MouseInputComponent instance, seen
		/// through two interfaces.
		/// </summary>
		private IAllowMouseInput mouseInputControl;
		private IMouseInputProperties mouseInputProperties;
		/// <summary>
		/// Only used in the constructor, to set the icon image path.
		/// </summary>
		private IShowHideMyIcon showHideMyIcon;
		/// <summary>
		/// The text box whose Text is read and written directly by UpdateDisplay, ParseText and
		/// displayError, and whose enter and leave actions are hooked in the constructor.
		/// </summary>
		private ITextBoxAdapter textAreaProxy;
		private readonly IClientSupport clientSupport;
		/// <summary>
		/// The same object as coordInputControl; it supplies the snap-feedback events that the
		/// controller re-exposes.
		/// </summary>
		private readonly IValueChangedBySnapFeedbackEventHandler valueChangedBySnapFeedbackControl;
		/// <summary>
		/// Zero means the offset is not linked to a project variable. When it is not zero,
		/// UpdateDisplay looks the variable up and prefixes its name to the displayed text.
		/// </summary>
		private uint _projectVariableSerialNumber;
		/// <summary>
		/// These four backing fields are only stored and returned by their properties; nothing in
		/// this class reads them for its own logic.
		/// </summary>
		private bool _useVisualSnaps;
		private Point3D _snappedPoint;
		private bool _autoTabInGrid;
		private int _tabsNeeded;

		#endregion

		#region .ctor/.dtor
		/// <summary>
		/// Passed to CustomControlControllerImplementation as a delegate rather than as a string,
		/// so the tooltip text is fetched through this method when the implementation calls it.
		/// </summary>
		private string getToolTip()
		{
			return ControllerStrings.Brimeto_Vce_UI_Controls_OffsetEdit_ToolTip;
		}
		
                /// <summary>
                /// The construction order matters. customControl must exist before the coordinate
                /// and anchored components, which receive it. The mouse component must exist before
                /// both of them, and the coordinate component before the anchored one. The edit
                /// data must exist before anything reads or sets StationProvider or calls
                /// UpdateDisplay.
                /// </summary>
                public OffsetEditController( object control, IHandleLoadedAndUnloaded loaderAndUnloader, IShowHideMyIcon showHideMyIcon, IFocusable focusable, IDisplayStatus displayStatus, Action nextControlAction, ITextBoxAdapter textBox, IValidate validate, IClientSupport clientSupport, Action processTabsInEmbeddableControlGridAction = null ) {
			MouseInputComponent mouseControl;

			this.textAreaProxy = textBox;
			this.clientSupport = clientSupport;
			
			this.showHideMyIcon = showHideMyIcon;
			// The image path is built by joining the assembly folder and a backslash-prefixed file
			// name as plain strings.
			showHideMyIcon.SetImagePath( ApplicationInfo.GetAssemblyFolder() + "\\EditBox.png");

			// Only this component falls back to the controller itself when control is null; the
			// other components receive control exactly as passed.
			this.customControl = new CustomControlControllerImplementation( control ?? this, ControllerStrings.Brimeto_Vce_UI_Controls_OffsetEdit_Name, this.getToolTip, focusable, displayStatus );

			// We need an mouse input control to implement IMouseInputProperties for AnchoredAtAlignmentMouseInputComponent:
			mouseControl = new MouseInputComponent( control, clientSupport, nextControlAction, focusable, loaderAndUnloader, this, processTabsInEmbeddableControlGridAction );
			// Both interface fields hold the same object; see the comment above.
			this.mouseInputControl = mouseControl;
			this.mouseInputProperties = mouseControl;

			var coordControl = new CoordinateMouseInputComponent( this.mouseInputControl, this.mouseInputProperties, this, textBox, validate, this.customControl, loaderAndUnloader, clientSupport, control );
			this.coordInputControl = coordControl;
			// The coordinate component also serves as the source of snap-feedback events.
			this.valueChangedBySnapFeedbackControl = coordControl;
			
			// The controller is passed in three interface roles, so the anchored component calls
			// back into this controller, for example for StationProvider.
			this.anchoredAtAlignmentControl = new AnchoredAtAlignmentMouseInputComponent( focusable, this.customControl, this.mouseInputControl, this.mouseInputProperties, this.coordInputControl, this, this, this, loaderAndUnloader, clientSupport, control );

			// Combining delegates with + keeps the existing handler and puts showCursor first in
			// the invocation order, so showCursor can set args.Handled before the handlers that
			// were already installed run.
			mouseControl.ShowCursorAction = new Action<ICollection, IViewSupportsCursor, Point, ShowCursorArgs>( this.showCursor ) + mouseControl.ShowCursorAction;

			// The edit data is created here, after the components. The StationProvider setter
			// dereferences offsetData without checking for null, so it must not be called before
			// this line.
			this.offsetData = new OffsetEditData();
			this.FormatProperty = new LinearDesignerProperties();

			// Entering the text box makes the station provider the active alignment; leaving it
			// restores alternative text and clears the active alignment.
			this.textAreaProxy.OnEnterAction += this.releaseStationProvider;
			this.textAreaProxy.OnLeaveAction += this.restoreStationProvider;

			// This tells the shared mouse input properties that the controller implements
			// DigitizerUp.
			this.DigitizerUpImplemented = true;
			UseVisualSnaps = true;
			
			// Both predicates go into lists owned by the mouse component, which uses them to
			// decide whether a view may show the context menu or accept mouse input.
			this.AllowContextMenuFuncs.Add( this.allowContextMenu );
			this.AllowMouseInputFuncs.Add( this.allowMouseInput );

			// Starts with no project variable linked.
			this.ProjectVariableSerialNumber = 0;
		}
		#endregion
		
		#region Properties
		
		/// <summary>
		/// The getter tolerates a null edit data, but the setter does not. The setter first stores
		/// the provider in the edit data, which for a snap-in also re-derives the display unit. It
		/// then locks the coordinate system to the snap-in's definition, or clears the lock for
		/// null or non-snap-in providers, and raises StationProviderChanged. For example, assigning
		/// a provider that is not an ISnapIn leaves LockedCoordinateSystem null, so
		/// isValidViewContainer skips its lock test.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public IStationComputation StationProvider
		{
			get
			{
				if( this.offsetData == null )
					return null;
				return this.offsetData.StationProvider;
			}
			set
			{
				this.offsetData.StationProvider = value;
				if( value == null || (value is ISnapIn == false) )
					this.LockedCoordinateSystem = null;
				else 
                                    this.LockedCoordinateSystem = ISnapInHelpers.GetCoordinateSystemDefinition( (ISnapIn)value );
				
				this.FireStationProviderChanged();
			}
		}
		#endregion

              /// <summary>
              /// Reads and writes the edit data's baseline. Clone builds the copy with a
              /// constructor that sets the baseline to null, so a baseline set here is not carried
              /// through the Data getter or setter.
              /// </summary>
              [Browsable( false )]
              [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
              public IPolyseg BaseLine2 {
                 get {
                    return this.offsetData.BaseLine;
                 }
                 set {
                    this.offsetData.BaseLine = value;
                 }
              }
              
		
              /// <summary>
              /// Assigned a fresh LinearDesignerProperties in the constructor. Replacing it affects
              /// the next call to GetFormattedValue.
              /// </summary>
              [Browsable( false )]
              [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
              public LinearDesignerProperties FormatProperty {
                 get {
                    return this.m_formatProperty;
                 }
                 set {
                    this.m_formatProperty = value;
                 }
              }
		
                private void DoMergeLinearProperties() {
                    this.m_formatProperty = new LinearDesignerProperties();
		}
		
		#region Public Functions

		/// <summary>
		/// The view container is checked only for a left-button release on an editable control. If
		/// that check fails the event is dropped; otherwise, and for any other button or a
		/// read-only control, it is forwarded to the anchored component. For example, a
		/// right-button release is forwarded without any check.
		/// </summary>
		public void MouseUpInView( IViewSupportsCursor sendingView, IMouseEventArgsAdapter e )
		{
			if( e.Button == eMouseButtons.Left &&
				!this.ReadOnly )
			{
				// Views that are not IRenderedModel have no container to check and are forwarded
				// directly.
				if( sendingView is IRenderedModel )
				{
					var vc = ((IRenderedModel) sendingView).ViewContainer;

					if( !this.isValidViewContainer( vc ) )
						return;
				}

				// Now, just go on using polyseg mouse input base class.
                        }
                        ((AnchoredAtAlignmentMouseInputComponent)this.anchoredAtAlignmentControl).MouseUpInView(sendingView, e);
		}
		
		public void DigitizerRawStreaming( object sender, DigitizerRawEventArgs e )
		{
		}
		
		public void DigitizerRawUp( object sender, DigitizerRawEventArgs e )
		{
		}
		
		public void DigitizerStreaming( IViewSupportsCursor relatedview, DigitizerLocationEventArgs e )
		{
		}
		
		public void DigitizerDown( IViewSupportsCursor relatedview, DigitizerLocationEventArgs e )
		{
		}

		public void DigitizerUp( IViewSupportsCursor digitizerActiveView, DigitizerLocationEventArgs e )
		{
			if( (e.Buttons & DigitizerButtons.Pick) != 0 )
			{
				if( !this.ReadOnly )
				{
					if( digitizerActiveView == null )
					{
						bool enabled = false;
						foreach( var snapMode in this.RunningSnapsOverride )
						{
							if( snapMode == SnapMode.Station )
							{
								enabled = true;
								break;
							}
						}
						foreach( var snapMode in this.clientSupport.InputSettings.RunningSnaps )
						{
							if( snapMode == SnapMode.Station )
							{
								enabled = true;
								break;
							}
						}

						if( !enabled )
							return;
					}

					if( !this.isValidViewContainer( e.ViewContainer ) )
						return;
				}
			}
		}
		
		/// <summary>
		/// Checks run in this order: no provider gives false, a first running-snap override of
		/// Disabled gives false, and a container that is not spacial gives false. For a snap-in
		/// provider, a reference-serial match gives true at once. Otherwise a different container
		/// is accepted only when both coordinate systems use Bearing for X. Finally, a locked
		/// coordinate system must share the view's container serial.
		/// </summary>
		private bool isValidViewContainer( IMemberManagement vc )
		{
			if( this.StationProvider == null )
				return false;

			var runningSnapsOverride = this.RunningSnapsOverride;

			var coordinateSystemDefinitionOfViewContainer = ((ISpacialContainer) vc).CoordinateSystemDefinition;
			// Only the first override entry is checked: [Disabled, Station] rejects the view,
			// while [Station, Disabled] passes this test. An empty override array passes.
			if( runningSnapsOverride.Length != 0 &&
				runningSnapsOverride[0] == SnapMode.Disabled )
				return false;

			if( !(vc is ISpacialMemberManagement) )
				return false;
			if( !(vc is ISpacialContainer) )
				return false;

			if( this.StationProvider is ISnapIn )
			{
				// A view whose coordinate system references this snap-in is accepted before the
				// locked-coordinate-system test below, so that test is never reached for it.
				if( ((IUnique) (ISnapIn) this.StationProvider).SerialNumber == ((ISpacialContainer) vc).CoordinateSystemDefinition.ReferenceSerial )
					return true;
				
				var namedSnapInCSDefinition = ISnapInHelpers.GetCoordinateSystemDefinition( (ISnapIn)this.StationProvider );

				// The containers differ, so the only way through is Bearing on both sides;
				// otherwise the view is rejected.
				if( coordinateSystemDefinitionOfViewContainer.ContainerSerial != namedSnapInCSDefinition.ContainerSerial )
				{
					if( namedSnapInCSDefinition.X == CoordinateType.Bearing
						&& coordinateSystemDefinitionOfViewContainer.X == CoordinateType.Bearing )
						return true;

					return false;
				}
			}


			// Reached for providers that are not snap-ins, and for snap-ins whose coordinate
			// system shares the view's container.
			if( this.LockedCoordinateSystem != null &&
				coordinateSystemDefinitionOfViewContainer.ContainerSerial != this.LockedCoordinateSystem.ContainerSerial )
				return false;


			return true;
		}
		#endregion

		#region IAllowCoordinateInput Members

		/// <summary>
		/// Read-only here. Values arrive through SetOffset, ParseText, OnFoundPoint or the Data
		/// setter.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public double Offset
		{
                        get {
                              return this.offsetData.Offset;
                        }
		}
		
		/// <summary>
		/// Treats the value as passed directly, with no click window.
		/// </summary>
		public void SetOffset( double offset, IProject inputProject ) {
                        this.SetOffset( offset, InputMethod.PassedDirectValue, inputProject );
                }
		
		/// <summary>
		/// Returns early when the value is unchanged, so no display update or ValueChanged event
		/// happens then. double.Equals treats NaN as equal to NaN, unlike ==, so setting NaN twice
		/// also returns early. Otherwise it resets the click location, records the view as the
		/// click window, marks no snap as used, redraws, and then notifies.
		/// </summary>
		public void SetOffset( double offset, InputMethod inputMethod, IProject inputProject, IViewSupportsCursor view = null )
		{
			if( offset.Equals( offsetData.Offset ) )
				return;

			offsetData.Offset = offset;
			// Turns off alternative text so that Format shows the new number instead.
			this.offsetData.ShowAlternativeText = false;
			this.InputMethod = inputMethod;
			this.ClickLocation = Point3D.Undefined;
			this.ClickWindow = view;
			this.SnapUsed = SnapMode.Disabled;
			this.UpdateDisplay();
			// Raised after UpdateDisplay so listeners already see the new text.
			OnValueChanged( new ValueChangedEventArgs( inputMethod ) );
		}

                /// <summary>
                /// The order matters. Distance's setter marks the value as set, so IsValueSet is
                /// cleared after it. ValueChanged is raised while InputMethod is still
                /// PassedDirectValue and the box shows the formatted zero. Only after that are the
                /// text emptied, TextNeedsParsing cleared, InputMethod set to EmptyValue and the
                /// variable link dropped.
                /// </summary>
                public void Clear() {
                        this.offsetData.Distance = 0;
                        this.offsetData.Offset = 0;
                        this.offsetData.IsValueSet = false;
                        this.ClickLocation = Point3D.Undefined;
                        this.ClickWindow = null;
                        this.SnapUsed = SnapMode.Disabled;
                        this.SnappedToEntity = 0;
                        this.InputMethod = InputMethod.PassedDirectValue;
                        // InputMethod is PassedDirectValue at this point, so UpdateDisplay formats
                        // the zero instead of showing the status message.
                        this.UpdateDisplay();
                        OnValueChanged( new ValueChangedEventArgs( InputMethod.PassedDirectValue ) );
                        this.Text = string.Empty;
                        this.TextNeedsParsing = false;
                        this.InputMethod = InputMethod.EmptyValue;
                        this.ProjectVariableSerialNumber = 0;
                }

		/// <summary>
		/// Set by ParseText when text names an existing variable or saves a new one, and reset to
		/// zero by Clear and at the start of each parse.
		/// </summary>
		public uint ProjectVariableSerialNumber { 
                        get {
                                return this._projectVariableSerialNumber;
                        }
                        set {
                                this._projectVariableSerialNumber = value;
                        }
                }
                
		private void doEmptyStatusMessage()
		{
			if( this.InputMethod == InputMethod.KeyboardProvidedFreeValue )
			{
				this.TextNeedsParsing = true;
				this.StatusMessage = string.Empty;
				this.offsetData.StatusMessage = string.Empty;
			}
		}
		
		#endregion

		#region Private functions

		private void onEnter()
		{
			this.InputMethod = InputMethod.KeyboardProvidedFreeValue;
		}

		/// <summary>
		/// Hooked to the text box's enter action. The `as` cast yields null for a provider that is
		/// not an IPolyseg, and that null is passed on as the active alignment.
		/// </summary>
		private void releaseStationProvider()
		{
			ComputationManager.SetActiveAlignmentProperty( this.StationProvider as IPolyseg );
		}
		
		/// <summary>
		/// Hooked to the text box's leave action. If the user leaves the box empty while
		/// alternative text is in use, that text is put back before the active alignment is
		/// cleared.
		/// </summary>
		private void restoreStationProvider()
		{
			if( this.offsetData != null &&
				this.offsetData.ShowAlternativeText &&
				this.Text == string.Empty )
				this.Text = this.offsetData.AlternativeText;
				
			ComputationManager.UnsetSetActiveAlignmentProperty();
		}
		
                /// <summary>
                /// Rejects views whose container is not spacial. Any such view is accepted when
                /// there is no provider or the provider is not a snap-in. Otherwise the view's
                /// coordinate-system container serial must equal the snap-in's. allowContextMenu
                /// applies the same test, so changes here should be kept in step with it.
                /// </summary>
                private bool allowMouseInput( IViewSupportsCursor a ) {
                        if( ((IRenderedModel)a).ViewContainer is ISpacialContainer == false )
                                return false;

                        var vcCoordSys = ((ISpacialContainer)((IRenderedModel)a).ViewContainer).CoordinateSystemDefinition;

                        if( this.StationProvider == null || this.StationProvider is ISnapIn == false )
                                return true;

                        var providerCoordSys = ISnapInHelpers.GetCoordinateSystemDefinition( (ISnapIn)this.StationProvider );
                        
                        return providerCoordSys.ContainerSerial == vcCoordSys.ContainerSerial;
		}
		
                /// <summary>
                /// Registered as a context-menu predicate in the constructor and also called
                /// directly by GetContextMenuItems, so a rejection here yields an empty menu.
                /// </summary>
                private bool allowContextMenu( IViewSupportsCursor a ) {
                        if( ((IRenderedModel)a).ViewContainer is ISpacialContainer == false )
                                return false;

                        var vcCoordSys = ((ISpacialContainer)((IRenderedModel)a).ViewContainer).CoordinateSystemDefinition;

                        if( this.StationProvider == null || this.StationProvider is ISnapIn == false )
                                return true;

                        var providerCoordSys = ISnapInHelpers.GetCoordinateSystemDefinition( (ISnapIn)this.StationProvider );

                        return providerCoordSys.ContainerSerial == vcCoordSys.ContainerSerial;
		}
		
		/// <summary>
		/// Runs first in the show-cursor chain. Without a provider it shows an arrow but leaves
		/// args unhandled, so later handlers still run. For a station-based view the station cursor
		/// is drawn only when the view references the snap-in provider; in every station-based case
		/// args is marked handled. Views whose X is not Station keep the default cursor and fall
		/// through unhandled.
		/// </summary>
		private void showCursor( ICollection viewCollection, IViewSupportsCursor messagingView, Point mousePosition, ShowCursorArgs args )
		{
			if( args.Handled )
				return;

			messagingView.HostCursor = ViewCursorType.Default;

			if( this.StationProvider == null )
			{
				messagingView.HostCursor = ViewCursorType.Arrow;
				this.OnShowGdiCursor( viewCollection, messagingView, mousePosition );
				return;
			}

			ICoordinateSystemDefinition vcCoordSys = ((ISpacialContainer)((IRenderedModel)messagingView).ViewContainer).CoordinateSystemDefinition;
			// For example, a view with X of Station under a lock whose type is not StationOffset
			// is treated as not station-based and gets the default cursor.
			var isxyCoordSys = vcCoordSys.X == CoordinateType.Station;
				
			if( isxyCoordSys )
			{
				if( this.LockedCoordinateSystem != null && 
					this.LockedCoordinateSystem.CSType != CoordinateSystemtype.StationOffset )
					isxyCoordSys = false;
			}

			if( isxyCoordSys )
			{
				if( this.StationProvider is ISnapIn )
				{
					// True when the view's coordinate system references this snap-in provider by
					// serial number.
					var providerSnapInCoordDef = ((IUnique)(ISnapIn)this.StationProvider).SerialNumber == vcCoordSys.ReferenceSerial;
					if( providerSnapInCoordDef )
					{
						if( this.ShowCrossHairCursor )
							this.clientSupport.GestureDispatcher.PushVisibleCursor( this.CrossHarCursor.Show( viewCollection, messagingView, mousePosition ) );
						if( this.PickApertureEnabled )
							this.clientSupport.GestureDispatcher.PushVisibleCursor( this.PickCursor.Show( viewCollection, messagingView, mousePosition ) );

						// We now understand that we are supposed to be showing the station cursor
						this.clientSupport.DoStationCursor( this.StationCursor, this.StationProvider, viewCollection, messagingView, mousePosition );
					}
					else
						messagingView.HostCursor = ViewCursorType.Arrow;
				}
				else
					messagingView.HostCursor = ViewCursorType.Arrow;

				// The GDI cursor is raised for both the station-cursor and the arrow cases within
				// the station branch.
				this.OnShowGdiCursor( viewCollection, messagingView, mousePosition );

				// We are not in the right spot to show any cursor, so don't let anyone else show a cursor.
				args.Handled = true;
			}
		}

                /// <summary>
                /// Each rejection returns an empty array rather than null. The view's coordinate
                /// system and the provider are handed to the view as context objects, and
                /// OnPickContextMenuSnap receives the chosen snap.
                /// </summary>
                public IMenuItemController[] GetContextMenuItems( IViewSupportsCursor sendingView, Point clickPosition, ICollectionOfEntities alternativeSelection ) {
                        ISpacialContainer spc;
                        
                        if( this.StationProvider == null )
                                return new MenuItemController[0];

                        if( sendingView == null )
                                return new MenuItemController[0];

                        if( this.allowContextMenu( sendingView ) == false )
                                return new MenuItemController[0];

                        if( sendingView is ISnapCategorySupport == false )
                                return new MenuItemController[0];

                        // allowContextMenu above has already rejected views whose container is not
                        // spacial, so spc is set here.
                        spc = ((IRenderedModel)sendingView).ViewContainer as ISpacialContainer;
                                
                        return ((ISnapCategorySupport)sendingView).ProvideSnapMenuItems( SnappingCategory.ConstantLeftRight, this.OnPickContextMenuSnap, new object[] { spc.CoordinateSystemDefinition, this.StationProvider } );
                }

                /// <summary>
                /// The sender must be a menu proxy so its click window can be recorded. The
                /// argument type selects the path: an explicit coordinate is projected onto the
                /// provider, a distance snap uses its distance, and a station-offset snap uses its
                /// offset. Each path then sets the offset, raises snap feedback and tabs on. Other
                /// argument types are ignored.
                /// </summary>
                private void OnPickContextMenuSnap( object a, EventArgs b )
                {
                        ValueChangedBySnapFeedbackEventArgs triggercontrolargs;

                        ICmdUIBase winFormsMenuItemProxy = a as ICmdUIBase;
                        if( winFormsMenuItemProxy == null )
                                return;
			
			if( b is ExplicitSnapCoordinate )
			{
				ExplicitSnapCoordinate spi = b as ExplicitSnapCoordinate;
				
				// A coordinate with one dimension, or a missing provider, is ignored without any
				// feedback or tab.
				if( spi.Coordinate.Dimensions > 1 && this.StationProvider != null )
				{
					Double station, offset;
					
					// Only the offset from the closest-point search is used; the station is
					// discarded.
					this.StationProvider.FindClosestPoint( spi.Coordinate, out station, out offset );

					this.SetOffset( offset, InputMethod.PointProvidedUCSSnap, spi.Project, winFormsMenuItemProxy.ClickWindow );

					// Feedback and the automatic tab still run when SetOffset returned early
					// because the value was unchanged.
					triggercontrolargs = new ValueChangedBySnapFeedbackEventArgs( this.offsetData );
					this.OnValueChangedBySnapFeedback( triggercontrolargs );

					this.DoAutomaticTab();
				}

				return;
			}
			
			if( b is DistanceSnap )
			{
				DistanceSnap ds = b as DistanceSnap;

				// The snap's Distance becomes the offset value.
				this.SetOffset( ds.Distance, InputMethod.PointProvidedUCSSnap, ds.Project, winFormsMenuItemProxy.ClickWindow );

				this.OnValueChangedBySnapFeedback( new ValueChangedBySnapFeedbackEventArgs( this.offsetData ) );
				this.DoAutomaticTab();
				return;
			}

			if( b is StationOffsetSnapInfo )
			{
				StationOffsetSnapInfo soi = b as StationOffsetSnapInfo;

				this.SetOffset( soi.Offset, InputMethod.PointProvidedUCSSnap, soi.Project, winFormsMenuItemProxy.ClickWindow );

				this.OnValueChangedBySnapFeedback( new ValueChangedBySnapFeedbackEventArgs( this.offsetData ) );
				this.DoAutomaticTab();
			}
		}

		/// <summary>
		/// Writing Distance through its property clears the status message (unless it is a warning)
		/// and the invalid text, and marks the value as set. The offset is written directly. No
		/// display update or ValueChanged event follows.
		/// </summary>
		public void OnFoundPoint( Point3D point, double distance, double offset )
		{
			this.offsetData.Distance = distance;
			this.offsetData.Offset = offset;
			this.offsetData.ShowAlternativeText = false;
		}
		
		/// <summary>
		/// Does nothing unless the anchored control is the concrete component type.
		/// </summary>
		public void DefineCursor()
		{
			var ap = this.anchoredAtAlignmentControl as AnchoredAtAlignmentMouseInputComponent;
			if( ap == null )
				return;

			ap.DefineCursor();
		}

		/// <summary>
		/// Each read builds a new object. It starts from Copy() of the project's linear unit
		/// properties, or from defaults when there is no project, and then merges FormatProperty
		/// into it.
		/// </summary>
		private LinearFormatProperties cloneAndMergeLabelUnitProperties
		{
			get
			{
                                LinearFormatProperties tempFormatProperty;

                                if( this.InputProject != null )
                                   tempFormatProperty = ( (LinearFormatProperties)((IUnitBase)this.InputProject.Units.Linear).Properties ).Copy();
                                else
                                   tempFormatProperty = new LinearFormatProperties();

				((GenericDesignerProperties)this.FormatProperty).MergeFormatProperty( tempFormatProperty );
				return tempFormatProperty;
			}
		}

		/// <summary>
		/// If the edit data's ProcessError returns true, nothing else happens. In the empty-value
		/// state, the current status message is shown as an error instead of a value. Otherwise the
		/// value is formatted, prefixed with a linked variable's name, and written only if it
		/// differs from the box text.
		/// </summary>
		public void UpdateDisplay()
		{
			if( this.offsetData.ProcessError( this.textAreaProxy ) )
			return;

			string displayString = this.textAreaProxy.Text;

			// The EmptyValue state set by Clear takes the displayError branch below, which also
			// records the box text as invalid text.
			if( this.InputMethod != InputMethod.EmptyValue )
			{
				try
				{
					// Without a project, displayString stays equal to the current box text, so the
					// text is left unchanged.
					if( this.InputProject != null )
					{
						displayString = this.GetFormattedValue();

						// For example, an offset linked to a variable named W is shown as "W = "
						// followed by the formatted value. A serial the project cannot resolve to
						// an IName shows the plain value.
						if( this.ProjectVariableSerialNumber != 0 )
						{
							IName pv = ((IProjectInternals)this.InputProject).Concordance.Lookup( this.ProjectVariableSerialNumber ) as IName;

							if( pv != null )
							{

								displayString = pv.Name + " = " + displayString;
							}
						}

					}

					// Skipping an identical write avoids clearing a status message that is still
					// valid.
					if( this.textAreaProxy.Text != displayString )
					{
						this.offsetData.StatusMessage = string.Empty;
						this.StatusMessage = string.Empty;
						this.textAreaProxy.Text = displayString;
					}

					this.TextNeedsParsing = false;
				}
				catch( UnitsException unitsException )
				{
					// A formatting failure keeps the old text and reports the units message
					// through displayError.
					this.displayError( unitsException.Message );
				}
			}
			else
				this.displayError( this.StatusMessage );
		}

		/// <summary>
		/// Always true: the controller parses its own text through ParseText.
		/// </summary>
		public bool IsParser
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// This is the keyboard path. It returns early, without raising ValueChanged, when
		/// untouched alternative text is shown. It then picks the parse unit, handles
		/// project-variable syntax, parses and redraws. The finally block raises ValueChanged with
		/// KeyboardProvidedFreeValue after success and after parse errors.
		/// </summary>
		public void ParseText()
		{
			// An empty box, or one still holding the alternative text, counts as untouched
			// alternative text.
			if( this.offsetData.ShowAlternativeText &&
				((this.textAreaProxy.Text == string.Empty) || (this.textAreaProxy.Text == this.offsetData.AlternativeText)) )
			{
				this.TextNeedsParsing = false;
				return;
			}

			this.TextNeedsParsing = false;
			
			try
			{
				LinearType type = this.offsetData.DisplayType;

				// Undefined falls back to US_FEET. A US_FEET default is then swapped for BEARING
				// when the locked coordinate system uses Bearing for X.
				if( type == LinearType.Undefined )
					type = LinearType.US_FEET;

				// For Bearing, there is no output units.  We should always use the input text.
				if( type == LinearType.US_FEET
					&& this.LockedCoordinateSystem != null
					&& this.LockedCoordinateSystem.X == CoordinateType.Bearing )
					type = LinearType.BEARING;

				#region Parse
				String s = this.textAreaProxy.Text;
				ProjectVariableCollection pv = null;
				string variableName = null;
				bool pvFound = false;
				// Cleared before parsing, so a value no longer tied to a variable loses the stale
				// link.
				this.ProjectVariableSerialNumber = 0;
				int equalPos = s.IndexOf( '=' );

				// Variable syntax needs at least one character after '='. For example, "W=" is
				// parsed whole as plain text, while "W=12.5" gives equalPos 1, variable "W" and
				// the expression "12.5".
				if( equalPos >= 0 && s.Length > equalPos + 1 )
				{
					// A leading '=' means "use an existing variable". For example, "=W" looks up
					// distance variable W.
					if( equalPos == 0 )
					{
						double result;
						uint pvSerialNo;

						variableName = s.Substring( 1 );
						pv = this.InputProject.GetMemberContainer( MandatoryContainers.ProjectVariablesContainer ) as ProjectVariableCollection;

						// A found variable sets the offset and the link directly and skips Parse.
						// If the lookup fails, pv is cleared and the whole text, including the
						// '=', goes to Parse.
						if( pv.GetDistanceProjectVariable( variableName, out result, out pvSerialNo ) )
						{
							pvFound = true;
							this.offsetData.Offset = result;
							this.ProjectVariableSerialNumber = pvSerialNo;
						}
						else
							pv = null;
					}
					else
					{
						// The name is the part before the first '='. The parse continues on the
						// part after it, and the variable is saved afterwards.
						variableName = s.Substring( 0, equalPos );
						pv = this.InputProject.GetMemberContainer( MandatoryContainers.ProjectVariablesContainer ) as ProjectVariableCollection;
						s = s.Substring( equalPos + 1 );
					}
				}

				// Parse resets offset and distance to zero first, so empty text leaves an offset
				// of zero.
				if( !pvFound )
				{
					this.offsetData.Parse( this.InputProject, s, type );

					if( pv != null )
					{
						// A NaN result is not saved into the variable.
						if( !double.IsNaN( this.offsetData.Offset ) )
						{
							// The begin and end marks bracket the variable save as one UI
							// transaction in the project's transaction manager.
							this.InputProject.TransactionManager.AddBeginMark( CommandGranularity.UI, ControllerStrings.UpdateProjectVariable );
							ProjectDoubleVariable pvr = pv.SaveDistanceProjectVariable( variableName, this.offsetData.Offset );

							// Links the field to the saved variable so UpdateDisplay prefixes its
							// name.
							this.ProjectVariableSerialNumber = pvr.SerialNumber;

							this.InputProject.TransactionManager.AddEndMark( CommandGranularity.UI );
						}
					}
				}
				#endregion

				// Reached only after a successful parse; the redraw then shows the formatted
				// value, possibly with the variable prefix.
				this.InputMethod = InputMethod.KeyboardProvidedFreeValue;
				this.offsetData.StatusMessage = string.Empty;
				this.StatusMessage = string.Empty;
				this.UpdateDisplay();
			}
			catch( UnitsException e )
			{
				// Parse has already stored the text as invalid and set a status message;
				// displayError records the box text again and shows the exception message.
				this.displayError( e.Message );
			}
			catch( System.FormatException characterException )
			{
				// Parse turns ArgumentException into FormatException, so bad characters arrive
				// here.
				this.displayError( characterException.Message );
			}
			finally
			{
				// Runs after errors too, so observers are notified even when the value did not
				// change.
				this.OnValueChanged( new ValueChangedEventArgs( InputMethod.KeyboardProvidedFreeValue ) );
			}
		}
		
		/// <summary>
		/// The Data getter calls this before cloning, so the cloned data reflects what is in the
		/// text box.
		/// </summary>
		public void SynchronizeTextBox()
		{
			this.coordInputControl.SynchronizeTextBox();
		}
		
		public void OnValueChangedBySnapFeedback( ValueChangedBySnapFeedbackEventArgs e )
		{
			this.coordInputControl.OnValueChangedBySnapFeedback( e );
		}

		public SnappingFilterFuncDelegate SnappingFilterFunc
		{
			get
			{
				return this.coordInputControl.SnappingFilterFunc;
			}
			set
			{
				this.coordInputControl.SnappingFilterFunc = value;
			}
		}

		public bool AllowEnterAsInputKey
		{
			get
			{
				return this.coordInputControl.AllowEnterAsInputKey;
			}
			set
			{
				this.coordInputControl.AllowEnterAsInputKey = value;
			}
		}
		
		public string ClientAreaText
		{
			get
			{
				return this.coordInputControl.ClientAreaText;
			}
			set
			{
				this.coordInputControl.ClientAreaText = value;
			}
		}

		public void SelectAll()
		{
			this.coordInputControl.SelectAll();
		}

		/// <summary>
		/// Comes from the mouse input properties; nothing in this class sets it.
		/// </summary>
		public IProject InputProject
		{
			get
			{
				return this.mouseInputProperties.InputProject;
			}
		}

		public Point3D WindowToWorldSpaceTransform( Point3D value, bool untransform, Matrix4D resultUCS )
		{
			return this.coordInputControl.WindowToWorldSpaceTransform( value, untransform, resultUCS );
		}
		
		public void SetViewUcsCheckCallback( IHaveUcs entity, IProjectInternals project )
		{
			this.coordInputControl.SetViewUcsCheckCallback( entity, project );
		}
		
		/// <summary>
		/// The current box text is kept as InvalidText, and Format returns non-empty invalid text
		/// in place of the value. The next redraw therefore shows what the user typed rather than
		/// the last good value.
		/// </summary>
		private void displayError( string message )
		{
			// Don't clear the edit data.  We may need this for text that cannot be parsed.
			this.offsetData.InvalidText = this.textAreaProxy.Text;
			
			this.offsetData.StatusMessage = message;
			this.StatusMessage = message;
		}

		/// <summary>
		/// Returns or sets the edit data of the control.
		/// 
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public IEmbeddableControlEditData EditData
		{
			// Returns the live edit data, not a copy, so changes through it affect the control
			// directly.
			get
			{
				return offsetData;
			}
		}
		
		/// <summary>
		/// Returns or sets the edit data of the control.
		/// Note: If the caller needs to access the edit data after the control is disposed the caller
		/// should store the data clone and assign it to the control after the control has been disposed.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public IEmbeddableControlEditData Data {
			// Each read synchronizes the text box and then returns a new clone. Distance comes
			// back as zero, the baseline as null, and the display unit is re-derived from a
			// snap-in provider or left at US_FEET.
			get {
                                this.SynchronizeTextBox();

                                return (IEmbeddableControlEditData)offsetData.Clone();
			}
			// The incoming data is cloned, so the caller's object is not shared. A value that is
			// not OffsetEditData fails the cast. The input method is set before UpdateDisplay so
			// the value is formatted rather than treated as empty. The provider goes through the
			// controller's setter to refresh the coordinate lock and raise StationProviderChanged.
			set {
				this.TextNeedsParsing = false;
				this.InputMethod = InputMethod.PassedDirectValue;
				this.offsetData = (OffsetEditData)((OffsetEditData)value).Clone();
				this.ReadOnly = this.offsetData.IsReadOnly;
				// Also re-derives the edit data's display unit when the provider is a snap-in.
				this.StationProvider = this.offsetData.StationProvider;
				this.UpdateDisplay();
				this.OnValueChanged(new ValueChangedEventArgs(InputMethod.PassedDirectValue)); // Controller must update observer.
			}
		}

		/// <summary>
		/// Setting the unit redraws at once. A later snap-in StationProvider assignment overwrites
		/// it.
		/// </summary>
		public LinearType DisplayUnit
		{
			get
			{
				return this.offsetData.DisplayType;
			}
			
			set
			{
				this.offsetData.DisplayType = value;
				this.UpdateDisplay();
			}
		}
		
		public bool Focus()
		{
			return this.customControl.Focus();
		}

		public void OnValueChanged( ValueChangedEventArgs e )
		{
			this.customControl.OnValueChanged( e );
		}

		/// <summary>
		/// Format returns alternative text first and non-empty invalid text second. Otherwise it
		/// formats the offset with the merged format properties.
		/// </summary>
		public string GetFormattedValue() {
			return this.offsetData.Format( this.InputProject, this.cloneAndMergeLabelUnitProperties );
		}
		
		/// <summary>
		/// Returns the same string as getToolTip.
		/// </summary>
		public string IconToolTip
		{
			get
			{
				return ControllerStrings.Brimeto_Vce_UI_Controls_OffsetEdit_ToolTip;
			}
		}

		/// <summary>
		/// Determines how the data is input
		/// </summary>
		public InputMethod InputMethod
		{
			get
			{
				return this.customControl.InputMethod;
			}
			set
			{
				this.customControl.InputMethod = value;
			}
		}

		/// <summary>
		/// Copies the text to the status property of its text proxy
		/// </summary>
		public string StatusMessage
		{
			get
			{
				return customControl.StatusMessage;
			}
			set
			{
				customControl.StatusMessage = value;
			}
		}

		/// <summary>
		/// We forward this to the coordinateInputControl, which keeps the StatusMessage string.
		/// We return the ClientAreaText of the CoorinateInputControl, so that we do not display anything
		/// else than the text present in the ClientAreaText.
		/// </summary>
		[Browsable( false )]
		[Description( "The text contained in the control." )]
		[Category( "Appearance" )]
		[DefaultValue( "" )]
		public string Text
		{
			get
			{
				return this.coordInputControl.ClientAreaText;
			}
			set
			{
				this.coordInputControl.ClientAreaText = value;
			}
		}

		/// <summary>
		/// Decides which cursor should be displayed habitually 
		/// </summary>
		public CursorStyle CursorStyle
		{
			get
			{
				return this.coordInputControl.CursorStyle;
			}
			set
			{
				this.coordInputControl.CursorStyle = value;
			}
		}

		/// <summary>
		/// Returns the snap location.
		/// </summary>
		public Point3D ClickCoordinate
		{
			get
			{
				return this.coordInputControl.ClickCoordinate;
			}
			set
			{
				this.coordInputControl.ClickCoordinate = value;
			}
		}

		public IViewSupportsCursor ClickWindow
		{
			get
			{
				return this.coordInputControl.ClickWindow;
			}
			set
			{
				this.coordInputControl.ClickWindow = value;
			}
		}

		/// <summary>
		/// Returns the snap mode.
		/// </summary>
		public Brimeto.Vce.Interfaces.SnapIn.SnapMode SnapUsed
		{
			get
			{
				return this.coordInputControl.SnapUsed;
			}
			set
			{
				this.coordInputControl.SnapUsed = value;
			}
		}

		public uint SnappedToEntity
		{
			get
			{
				return this.coordInputControl.SnappedToEntity;
			}
			set
			{
				this.coordInputControl.SnappedToEntity = value;
			}
		}
		
		public bool TextNeedsParsing
		{
			get
			{
				return this.coordInputControl.TextNeedsParsing;
			}
			set
			{
				this.coordInputControl.TextNeedsParsing = value;
			}
		}

		/// <summary>
		/// If set, freezes the UCS to the specified value.  If Matrix4D.Identity, the UCS remains home.
		/// </summary>
		public Matrix4D LockedUCS
		{
			get
			{
				return this.coordInputControl.LockedUCS;
			}
			set
			{
				this.coordInputControl.LockedUCS = value;
			}
		}
		
		/// <summary>
		/// Describes if the Ucs of the View will be applied on the Value after it is input
		/// </summary>
		public bool ProjectionPlaneTransform_Output
		{
			get
			{
				return this.coordInputControl.ProjectionPlaneTransform_Output;
			}

			set
			{
				this.coordInputControl.ProjectionPlaneTransform_Output = value;
			}
		}
		/// <summary>
		/// Describes if the Ucs of the View will be applied on the Value the user is trying to input
		/// </summary>
		public bool ProjectionPlaneTransform_Input
		{
			get
			{
				return this.coordInputControl.ProjectionPlaneTransform_Input;
			}
			set
			{
				this.coordInputControl.ProjectionPlaneTransform_Input = value;
			}
		}
		
		/// <summary>
		/// Checked by MouseUpInView before validating the view, and overwritten from the edit
		/// data's IsReadOnly by the Data setter.
		/// </summary>
		public bool ReadOnly
		{
			get
			{
				return this.coordInputControl.ReadOnly;
			}
			set
			{
				this.coordInputControl.ReadOnly = value;
			}
		}
		
		/// <summary>
		/// isValidViewContainer rejects every view when the first entry of this array is Disabled.
		/// </summary>
		public Brimeto.Vce.Interfaces.SnapIn.SnapMode[] RunningSnapsOverride
		{
			get
			{
				return this.coordInputControl.RunningSnapsOverride;
			}
			set
			{
				this.coordInputControl.RunningSnapsOverride = value;
			}
		}

		public Brimeto.Vce.Interfaces.SnapIn.SnapMode[] ReducedRunningSnaps
		{
			get
			{
				return this.coordInputControl.ReducedRunningSnaps;
			}
		}
		
		/// <summary>
		/// SetOffset and Clear reset this to Point3D.Undefined.
		/// </summary>
		public Point3D ClickLocation
		{
			get
			{
				return this.coordInputControl.ClickLocation;
			}

			set
			{
				this.coordInputControl.ClickLocation = value;
			}
		}

		public Point3D WindowToWorldSpaceTransform( Point3D value, bool untransform )
		{
			return this.coordInputControl.WindowToWorldSpaceTransform( value, untransform );
		}

		public Vector3D WindowToWorldSpaceTransform( Vector3D vec, bool v, Matrix4D ucs )
		{
			return this.coordInputControl.WindowToWorldSpaceTransform( vec, v, ucs );
		}
		#endregion
		#region ICustomControl Members

		public string StatusWarningMessage
		{
			get
			{
				return this.customControl.StatusWarningMessage;
			}
			set
			{
				this.customControl.StatusWarningMessage = value;
			}
		}

		public bool IsValid
		{
			get
			{
				return this.customControl.IsValid;
			}
		}

		/// <summary>
		/// Handlers are attached to customControl, and OnValueChanged raises the event through it,
		/// so subscribers here receive every notification this controller sends.
		/// </summary>
		public event ValueChangedEventHandler ValueChanged
		{
			add
			{
				this.customControl.ValueChanged += value;
			}
			remove
			{
				this.customControl.ValueChanged -= value;
			}
		}
		
		public event ErrorMessageEventHandler ErrorMessageEvent
		{
			add
			{
				this.customControl.ErrorMessageEvent += value;
			}
			remove
			{
				this.customControl.ErrorMessageEvent -= value;
			}
		}
		
		#endregion
		#region IEmbeddableControl

		/// <summary>
		/// The editor supplies no image; the alignment is returned as Left regardless.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public IRasterBitmap Image
		{
			get
			{
				return null;
			}
		}

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public ImageHAlign ImageHAlign
		{
			get
			{
				return ImageHAlign.Left;
			}
		}

		/// <summary>
		/// Goes through the Data getter, so each read synchronizes the text box and makes a clone.
		/// </summary>
		public bool IsUnusedEditor
		{
			get
			{
				return ( (OffsetEditData)this.Data ).IsUnusedEditor;
			}
		}

		/// <summary>
		/// Returns clone of edit data.
		/// </summary>
		/// <returns>Clone of edit data</returns>
		public IEmbeddableControlEditData CreateNewEditData()
		{
			// Returns a fresh default instance with a zero offset and no station provider,
			// independent of the current data.
			return new OffsetEditData();
		}

		/// <summary>
		/// Stored only; the constructor sets it to true.
		/// </summary>
		public bool UseVisualSnaps
		{
			get
			{
				return this._useVisualSnaps;
			}
			set
			{
				this._useVisualSnaps = value;
			}
		}

		/// <summary>
		/// Only this setter writes the backing field.
		/// </summary>
		public Point3D SnappedPoint
		{
			get
			{
				return this._snappedPoint;
			}
			set
			{
				this._snappedPoint = value;
			}
		}

		public bool AutoTabInGrid
		{
			get
			{
				return this._autoTabInGrid;
			}
			set
			{
				this._autoTabInGrid = value;
			}
		}

		/// <summary>
		/// Stored only; no logic in this class reads it.
		/// </summary>
		public int TabsNeeded
		{
			get
			{
				return this._tabsNeeded;
			}
			set
			{
				this._tabsNeeded = value;
			}
		}
		#endregion

               #region Edit Data

               /// <summary>
               /// Class for edit data.
               /// </summary>
               public class OffsetEditData : EmbeddableControlEditDataBase, ICanReceiveAString {
                        #region Private fields

                        /// <summary>
                        /// The user enters the distance along the parent to place the cursor
                        /// </summary>
                        private double distance = 0;

                        /// <summary>
                        /// Edited value.
                        /// </summary>
                        private double offset = 0;

			/// <summary>
			/// Controls how the coordinates input using the keyboard are displayed.
			/// </summary>
			private LinearType displayType = LinearType.US_FEET;
			
			/// <summary>
			/// Assigning it through the property, not the field, re-derives displayType for snap-in
			/// providers.
			/// </summary>
			private IStationComputation stationProvider;
			/// <summary>
			/// The baseline exposed as BaseLine and, on the controller, as BaseLine2.
			/// </summary>
			private IPolyseg _mAlignment;
			#endregion
			#region Constructors

			/// <summary>
			/// Constructs default edit data.
			/// </summary>
                        public OffsetEditData() {
                        }

			/// <summary>
			/// Constructs edit data with the specified values.
			/// </summary>
			/// <param name="offset">Edited value</param>
			public OffsetEditData( double offset, IStationComputation stationProvider, string AlternativeText,
				bool ShowAlternativeText, bool IsUnusedEditor, string StatusMessage, string InvalidText, bool IsValueSet )
				: base( AlternativeText, ShowAlternativeText, IsUnusedEditor, StatusMessage,  StatusMessageType.Normal, InvalidText, IsValueSet )
			{
				this.offset = offset;
				this.distance = 0;
				// Assigning through the property lets a snap-in provider set displayType. This is
				// the constructor Clone uses.
				this.StationProvider = stationProvider;
				// This constructor always starts without a baseline, which is why clones have
				// none.
				this._mAlignment = null;
			}

			/// <summary>
			/// Constructs edit data with the specified values.
			/// </summary>
			/// <param name="offset">Edited value</param>
			/// <param name="StationProvider"></param>
			public OffsetEditData( double offset, IStationComputation StationProvider )
			{
				this.offset = offset;
				this.distance = 0;
				// Assigning the field directly leaves displayType at its US_FEET default even for
				// a snap-in provider.
				this.stationProvider = StationProvider;
				this._mAlignment = null;
			}
			
			/// <summary>
			/// Constructs edit data with the specified values.
			/// </summary>
			/// <param name="offset">Edited value</param>
			/// <param name="StationProvider"></param>
			public OffsetEditData( double offset, IStationComputation StationProvider, IPolyseg baseline )
			{
				this.offset = offset;
				this.distance = 0;
				this.stationProvider = StationProvider;
				// The only constructor that keeps a baseline.
				this._mAlignment = baseline;
			}

			/// <summary>
			/// Constructs edit data with the specified values.
			/// </summary>
			/// <param name="offset">Edited value</param>
			public OffsetEditData( double offset )
			{
				// The station provider and baseline stay null.
				this.distance = 0;
				this.offset = offset;
			}

			/// <summary>
			/// Constructs edit data with the specified values.
			/// </summary>
			/// <param name="alternativeText">Text to use instead of formatted value</param>
			/// <param name="showAlternativeText">True to use alternative text, false to use formatted value</param>
			public OffsetEditData( string AlternativeText, bool ShowAlternativeText )
			{
				// The numeric fields keep their zero defaults.
				this.AlternativeText = AlternativeText;
				this.ShowAlternativeText = ShowAlternativeText;
			}

			/// <summary>
			/// Constructs default edit data with unused editor.
			/// </summary>
			/// <param name="isUnusedEditor"></param>
			public OffsetEditData( bool IsUnusedEditor )
				: base( IsUnusedEditor )
			{
			}
			#endregion
			#region Public properties

			/// <summary>
			/// Returns or sets data in type object.
			/// </summary>
			public override object Data
			{
				// Returns the offset boxed as an object.
				get
				{
					return this.offset;
				}

				set
				{
					// Unboxing with (double) requires a boxed double; a boxed int, for example,
					// fails with InvalidCastException. Unlike the Offset setter, this marks the
					// value as set.
					this.offset = (double)value;
					this.IsValueSet = true;
				}
			}

			public double Distance
			{
				get
				{
					return this.distance;
				}
				// Besides storing the value, it clears a non-warning status message and the
				// invalid text, and marks the value as set.
				set
				{
					if( this.StatusMessageType != StatusMessageType.Warning )
						this.StatusMessage = string.Empty;
					this.InvalidText = string.Empty;
					this.IsValueSet = true;
					this.distance = value;
				}
			}

			public double Offset
			{
				get
				{
					return this.offset;
				}
				// A plain store; it does not touch IsValueSet, the status message or the invalid
				// text.
				set
				{
					this.offset = value;
				}
			}

			public LinearType DisplayType
			{
				get
				{
					return this.displayType;
				}
				set
				{
					this.displayType = value;
				}
			}

			public IStationComputation StationProvider
			{
				get
				{
					return this.stationProvider;
				}
				// Only a snap-in changes displayType. A snap-in without a coordinate-system
				// definition gives US_FEET, and null or non-snap-in providers keep the previous
				// unit.
				set
				{
					this.stationProvider = value;
					if( value == null )
						return;
					if( !(value is ISnapIn) )
						return;

					var coordinateSystemDefinition = ISnapInHelpers.GetCoordinateSystemDefinition( (ISnapIn)value );
					this.displayType = coordinateSystemDefinition == null ? LinearType.US_FEET : ISnapInHelpers.GetLinearTypeForCoordinateSystem( coordinateSystemDefinition );
				}
			}

			public IPolyseg BaseLine
			{
				get
				{
					return this._mAlignment;
				}
				// Written only here and by the three-argument constructor.
				set
				{
					this._mAlignment = value;
				}
			}
               #endregion
                
               #region Public functions

			/// <summary>
			/// Clones this.
			/// </summary>
			/// <returns>Newly created clone</returns>
			public override object Clone()
			{
				// The object initializer carries IsReadOnly, which the constructor does not take.
				// Distance, baseline and a non-snap-in display unit are not carried over.
				return new OffsetEditData( this.Offset, this.StationProvider, this.AlternativeText,
					this.ShowAlternativeText, this.IsUnusedEditor, this.StatusMessage, this.InvalidText, this.IsValueSet )
					{
						IsReadOnly = this.IsReadOnly
					};
			}

			/// <summary>
			/// Clones this with the specified value.
			/// </summary>
			/// <param name="offset">Value of the clone</param>
			/// <returns>Newly created clone</returns>
			public object Clone( double offset )
			{
				// These overloads also do not copy IsReadOnly, so their clones start editable.
				return new OffsetEditData( offset, this.StationProvider, this.AlternativeText,
					this.ShowAlternativeText, this.IsUnusedEditor, this.StatusMessage, this.InvalidText, this.IsValueSet );
			}
			
			/// <summary>
			/// Clones this with the specified values.
			/// </summary>
			/// <param name="offset">Value of the clone</param>
			/// <param name="showAlternativeText">True to show alternative text</param>
			/// <returns>Newly created clone</returns>
			public object Clone( double offset, bool showAlternativeText )
			{
				return new OffsetEditData( offset, this.StationProvider, this.AlternativeText,
					showAlternativeText, this.IsUnusedEditor, this.StatusMessage, this.InvalidText, this.IsValueSet );
			}

			/// <summary>
			/// Clones this with the specified values.
			/// </summary>
			/// <param name="alternativeText">Alternative text</param>
			/// <param name="showAlternativeText">True to show alternative text</param>
			/// <returns>Newly created clone</returns>
			public object Clone( string alternativeText, bool showAlternativeText )
			{
				return new OffsetEditData( this.Offset, this.StationProvider, alternativeText,
					showAlternativeText, this.IsUnusedEditor, this.StatusMessage, this.InvalidText, this.IsValueSet );
			}

			/// <summary>
			/// Clones this with the specified values.
			/// </summary>
			/// <param name="isUnusedEditor">True, if unused editor</param>
			/// <returns>Newly created clone</returns>
			public object Clone( bool isUnusedEditor )
			{
				return new OffsetEditData( this.Offset, this.StationProvider, this.AlternativeText,
					this.ShowAlternativeText, isUnusedEditor, this.StatusMessage, this.InvalidText, this.IsValueSet );
			}

			/// <summary>
			/// Returns string representation of this.
			/// </summary>
			/// <returns>Offset as a string</returns>
			public override string ToString()
			{
				// Uses the current culture's default double formatting, not the project's units.
				return this.offset.ToString();
			}

			/// <summary>
			/// Returns this offset formatted according to specified units and format pproperties.
			/// </summary>
			/// <param name="project">Project providing units</param>
			/// <returns>Value formatted according to specified units and format properties</returns>
                        public string Format( IProject project, LinearFormatProperties lfp ) {
                                // Precedence is alternative text, then invalid text, then the
                                // formatted offset. For example, after "abc" fails to parse,
                                // InvalidText is "abc", so the box keeps showing "abc".
                                if( this.ShowAlternativeText )
                                        return this.AlternativeText;

                                // Return invalid text if temporarily set.
                                if( this.InvalidText.Length > 0 )
                                        return this.InvalidText;

                                // The same LinearType.Meters value is passed here and as the
                                // target of Parse, so stored offsets and formatting agree on it.
                                return ((Linear)project.Units.Linear).Format( LinearType.Meters, this.Offset, lfp, LinearType.US_FEET );
                        }
			/// <summary>
			/// Parses the specified text and saves the result.
			/// Throws UnitsException if the text cannot be parsed.
			/// </summary>
			/// <param name="text">Text to parse</param>
			/// <returns>Parsed distance</returns>
                        public double Parse( IProject project, string text, LinearType defLinearType ) {
                                // Text equal to the alternative text shown returns zero and
                                // changes nothing. Otherwise alternative text is switched off and
                                // both values are reset to zero before parsing, so a failed parse
                                // leaves a zero offset. The returned value is the distance field,
                                // which is reset to zero here; the parsed result is in Offset.
                                LinearType lt;

                                if( this.ShowAlternativeText )
                                        if( text == this.AlternativeText )
                                                return 0.0;

                                this.ShowAlternativeText = false;

				try
				{
					this.distance = 0;

					this.Offset = this.offset = 0;
					
					// Empty text skips the units parser and keeps the zero offset.
					if (text.Length > 0)
					{
                                                NumericParseProperties numericParseProperties = new NumericParseProperties( 14, 15 );

						this.Offset = this.offset = ((Linear)project.Units.Linear).Parse( text, defLinearType, LinearType.Meters, out lt, numericParseProperties );
					}
				}
				catch( UnitsException )
				{
					// The text and the not-valid message are recorded before rethrowing, so Format
					// and the caller see them.
					this.InvalidText = text;
					this.StatusMessage = ControllerStrings.Brimeto_Vce_UI_Controls_ErrorProvider_ValueIsNotValid;
					throw;
				}
				catch( ArgumentException characterException1 )
				{
					// Converted to FormatException, which ParseText catches separately.
					this.InvalidText = text;
					this.StatusMessage = ControllerStrings.Brimeto_Vce_UI_Controls_ErrorProvider_ValueIsNotValid;
					throw new System.FormatException( characterException1.Message );
				}

				// Cleared only on success, so Format then shows the parsed value.
				this.InvalidText = string.Empty;
				return this.distance;
			}
			#endregion

			#region ICanReceiveAString Members

			/// <summary>
			/// Parses a text to retrieve an offset then returns a data with that offset.
			/// </summary>
			/// <param name="project">Project providing units</param>
			/// <param name="text">Text to parse</param>
			/// <returns>this</returns>
			public object SetValueByString( IProject project, string text )
			{
				// Any parse failure is swallowed and the values are zeroed. The invalid text and
				// status message that Parse set before throwing stay in place. The same instance
				// is returned, not a copy.
				try
				{
					this.Parse( project, text, this.displayType );
				}
				catch
				{
					this.distance = 0;
					this.offset = 0;
				}

				return this;
			}

			#endregion
                }
                #endregion
		#region IAllowCoordinateMouseInput implementation and properties
		/// <summary>
		/// Subscribers attach to the mouse input properties; OnShowGdiCursor raises through the
		/// mouse component.
		/// </summary>
		public event ShowGdiCursorHandler ShowGdiCursor
		{
			add
			{
				this.mouseInputProperties.ShowGdiCursor += value;
			}
			remove
			{
				this.mouseInputProperties.ShowGdiCursor -= value;
			}
		}
		
		public event ViewMouseEventHandler MouseMoveInViewEvent
		{
			add
			{
				this.mouseInputProperties.MouseMoveInViewEvent += value;
			}
			remove
			{
				this.mouseInputProperties.MouseMoveInViewEvent -= value;
			}
		}
		
		public IObservable<IProject> InputProjectObservable
		{
			get
			{
                                return this.mouseInputControl.InputProjectObservable;
                        }
		}
		
		/// <summary>
		/// Returns the component's live list, so adding to it changes context-menu gating; the
		/// constructor adds allowContextMenu.
		/// </summary>
		public List<Func<IViewSupportsCursor, bool>> AllowContextMenuFuncs
		{
			get
			{
                                return this.mouseInputControl.AllowContextMenuFuncs;
                        }
		}
		
		/// <summary>
		/// A live list as well; the constructor adds allowMouseInput to it.
		/// </summary>
		public List<Func<IViewSupportsCursor, bool>> AllowMouseInputFuncs
		{
			get
			{
                                return this.mouseInputControl.AllowMouseInputFuncs;
                        }
		}
		
		/// <summary>
		/// Assigning a new value replaces the whole chain, including the showCursor handler
		/// installed by the constructor.
		/// </summary>
		public Action<ICollection, IViewSupportsCursor, Point, ShowCursorArgs> ShowCursorAction
		{
			get
			{
				return this.mouseInputControl.ShowCursorAction;
			}
			set
			{
				this.mouseInputControl.ShowCursorAction = value;
			}
		}
		
		public Action<IViewSupportsCursor, IMouseEventArgsAdapter> MouseMoveInViewAction
		{
			get
			{
				return this.mouseInputControl.MouseMoveInViewAction;
			}
			set
			{
				this.mouseInputControl.MouseMoveInViewAction = value;
			}
		}
		
		public Action<IViewSupportsCursor, IMouseEventArgsAdapter> MouseDownInViewAction
		{
			get
			{
				return this.mouseInputControl.MouseDownInViewAction;
			}
			set
			{
				this.mouseInputControl.MouseDownInViewAction = value;
			}
		}

		/// <summary>
		/// Called after every accepted context-menu snap to move focus on.
		/// </summary>
		public void DoAutomaticTab()
		{
			this.mouseInputControl.DoAutomaticTab();
		}
		
		public void OnShowGdiCursor( ICollection viewCollection, IViewSupportsCursor messagingView, Point mousePosition )
		{
			this.mouseInputControl.OnShowGdiCursor( viewCollection, messagingView, mousePosition );
		}

		public void OnMouseMoveInViewEvent( IViewSupportsCursor sendingView, IMouseEventArgsAdapter e )
		{
			this.mouseInputControl.OnMouseMoveInViewEvent( sendingView, e );
		}
		
		public ICollection UserFilteredPick( IViewSupportsCursor sendingView, Point pickLocation )
		{
			return this.mouseInputControl.UserFilteredPick( sendingView, pickLocation );
		}
		
		public Limits3D ComputePickAperture( IViewSupportsCursor sendingView, Point pickLocation )
		{
			return this.mouseInputControl.ComputePickAperture( sendingView, pickLocation );
		}
		
		public ICollection UnFilteredPick( IViewSupportsCursor sendingView, Point pickLocation )
		{
			return this.mouseInputControl.UnFilteredPick( sendingView, pickLocation );
		}
		
		public IDictionary<uint, IEnumerable<string>> UnFilteredComponentPick( IViewSupportsCursor sendingView, Point pickLocation )
		{
			return this.mouseInputControl.UnFilteredComponentPick( sendingView, pickLocation );
		}
		#endregion

		#region AnchoredAtAlignmentMouseInputComponent passthrough properties and implementation
		public double PolysegExtend
		{ 
			get
			{
                                return this.anchoredAtAlignmentControl.PolysegExtend;
                        }
			set
			{
				this.anchoredAtAlignmentControl.PolysegExtend = value;
			}
		}
		/// <summary>
		/// Used by showCursor when the cross-hair cursor is enabled for a matching station view.
		/// </summary>
		public ISimpleCursor CrossHarCursor
		{
			get
			{
                                return this.anchoredAtAlignmentControl.CrossHarCursor;
                        }
		}
		
		public ISimpleCursor PickCursor
		{
			get
			{
                                return this.anchoredAtAlignmentControl.PickCursor;
                        }
		}
		
		public IStationCursor StationCursor
		{
			get
			{
                                return this.anchoredAtAlignmentControl.StationCursor;
                        }
		}
		
		public bool PickApertureEnabled
		{
			get
			{
                                return this.anchoredAtAlignmentControl.PickApertureEnabled;
                        }
		}
		
		public bool ShowCrossHairCursor
		{
			get
			{
                                return this.anchoredAtAlignmentControl.ShowCrossHairCursor;
                        }
		}
		
		public Point3D FindAnchorPoint(Point3D refPoint, out double station, out double offset)
		{
			return this.anchoredAtAlignmentControl.FindAnchorPoint( refPoint, out station, out offset );
		}
		
		public Point3D FindAnchorPointOnStationProvider(Point3D refPoint, out double station, out double offset)
		{
			return this.anchoredAtAlignmentControl.FindAnchorPointOnStationProvider( refPoint, out station, out offset );
		}
		
		public Point3D FindAnchorPointOnBaseLine(Point3D refPoint, out double station, out double offset)
		{
			return this.anchoredAtAlignmentControl.FindAnchorPointOnBaseLine( refPoint, out station, out offset );
		}
		
		#endregion

		#region AnchoredAtAlignmentMouseInputComponent methods and events
		/// <summary>
		/// Raised through FireStationProviderChanged, which the StationProvider setter calls after
		/// each assignment.
		/// </summary>
		public event EventHandler StationProviderChanged
		{
                        add {
                                this.anchoredAtAlignmentControl.StationProviderChanged += value;
                        }
                        remove {
                                this.anchoredAtAlignmentControl.StationProviderChanged -= value;
                        }
		}
		
		public void FireStationProviderChanged()
		{
			this.anchoredAtAlignmentControl.FireStationProviderChanged();
		}
		#endregion

		#region CoordinateMouseInputComponent implementation and properties that are neither part of IAllowCoordinateMouseInput nor IAllowMouseInput
		
		/// <summary>
		/// Subscribes on the coordinate component, which OnValueChangedBySnapFeedback also forwards
		/// to.
		/// </summary>
		public event ValueChangedBySnapFeedbackEventHandler ValueChangedBySnapFeedback
		{
			add
			{
				this.valueChangedBySnapFeedbackControl.ValueChangedBySnapFeedback += value;
			}
			remove
			{
				this.valueChangedBySnapFeedbackControl.ValueChangedBySnapFeedback -= value;
			}
		}
                
                public event PrepareForValueChangedBySnapFeedbackEventHandler PrepareForValueChangedBySnapFeedback {
                        add {
                                this.valueChangedBySnapFeedbackControl.PrepareForValueChangedBySnapFeedback += value;
                        }
                        remove {
                                this.valueChangedBySnapFeedbackControl.PrepareForValueChangedBySnapFeedback -= value;
                        }
                }
                
		#endregion
		#region IMouseInputProperties

		public bool KeyboardOnlyInput
		{
                        get {
                                return this.mouseInputProperties.KeyboardOnlyInput;
                        }
			set
			{
                                this.mouseInputProperties.KeyboardOnlyInput = value;
                        }
		}
		
		public bool AutoTab
		{
			get
			{
                                return this.mouseInputProperties.AutoTab;
                        }
            set
            {
                  this.mouseInputProperties.AutoTab = value;
            }
		}
		
		/// <summary>
		/// Written by the StationProvider setter and read by isValidViewContainer, showCursor and
		/// ParseText's Bearing check.
		/// </summary>
		public ICoordinateSystemDefinition LockedCoordinateSystem
		{
			get
			{
                                return this.mouseInputProperties.LockedCoordinateSystem;
                        }
			set
			{
                                this.mouseInputProperties.LockedCoordinateSystem = value;
                        }
		}
		
		public ICoordinateSystemDefinition LastPickedCoordinateSystemDefinition
		{
                        get {
                                return this.mouseInputProperties.LastPickedCoordinateSystemDefinition;
                        }
		}
		
		public System.Collections.Generic.List<CoordinateSystemtype> AllowedCStypes
		{
			get
			{
                                return this.mouseInputProperties.AllowedCStypes;
                        }
			set
			{
                                this.mouseInputProperties.AllowedCStypes = value;
                        }
		}

		public bool DigitizerInputEnabled
		{
			get
			{
                                return this.mouseInputProperties.DigitizerInputEnabled;
                        }
			set
			{
                                this.mouseInputProperties.DigitizerInputEnabled = value;
                        }
		}
		
		public bool DigitizerStreamingImplemented
		{
			get
			{
                                return this.mouseInputProperties.DigitizerStreamingImplemented;
                        }
			set
			{
                                this.mouseInputProperties.DigitizerStreamingImplemented = value;
                        }
		}
		
		public Func<IViewSupportsCursor, bool> ValidateMouseInputFunc
		{
			get
			{
                                return this.mouseInputProperties.ValidateMouseInputFunc;
                        }
			set
			{
                                this.mouseInputProperties.ValidateMouseInputFunc = value;
                        }
		}
		
		public bool InstallHandlers
		{
			get
			{
                                return this.mouseInputProperties.InstallHandlers;
                        }
			set
			{
                                this.mouseInputProperties.InstallHandlers = value;
                        }
		}
		
		/// <summary>
		/// Set to true by the constructor.
		/// </summary>
		public bool DigitizerUpImplemented
		{
			get
			{
                                return this.mouseInputProperties.DigitizerUpImplemented;
                        }
			set
			{
                                this.mouseInputProperties.DigitizerUpImplemented = value;
                        }
		}
		
		public bool DigitizerDownImplemented
		{
			get
			{
                                return this.mouseInputProperties.DigitizerDownImplemented;
                        }
			set
			{
                                this.mouseInputProperties.DigitizerDownImplemented = value;
                        }
		}

		public bool DigitizerRawUpImplemented
		{
			get
			{
                                return this.mouseInputProperties.DigitizerRawUpImplemented;
                        }
			set
			{
                                this.mouseInputProperties.DigitizerRawUpImplemented = value;
                        }
		}

		public bool DigitizerRawStreamingImplemented
		{
			get
			{
                                return this.mouseInputProperties.DigitizerRawStreamingImplemented;
                        }
			set
			{
                                this.mouseInputProperties.DigitizerRawStreamingImplemented = value;
                        }
		}
		#endregion
	}
}
