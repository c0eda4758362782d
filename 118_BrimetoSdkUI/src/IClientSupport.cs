#region Namespaces

using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing;
using Brimeto.DiskIO.Interfaces;
using Brimeto.Sdk.ForeignCad;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.UI;
using Brimeto.Vce.License;
using IMessageBoxService = Brimeto.Sdk.UserInterfaces.IMessageBoxService;

#endregion

namespace Brimeto.Sdk.UI
{
   /// <summary>
   ///    Non-Sdk client support of odd bits that are not really implementable in the SDK.
   /// </summary>
   [InheritedExport]
   public interface IClientSupport
   {
      /// <summary>
      /// Adapter over the application options, exported through MEF along with everything else here
      /// because of InheritedExport on the interface.
      /// </summary>
      IOptionsManagerAdapter OptionsManager { get; }

      /// <summary>
      ///   Determines whether this layer is visible in any view
      /// </summary>
      /// <param name="layerId">true if visible</param>
      bool IsLayerVisibleInAnyView( uint layerId );

      /// <summary>
      /// Access and manage the SDK's user interface events.
      /// </summary>
      IUiEvents UiEvents { get; }

      /// <summary>
      /// Access to File->Open/Save application dialog
      /// </summary>
      IFileDialogService FileDialogService { get; }

      /// <summary>
      /// Image lookup used by the UI layer.
      /// </summary>
      IImageService ImageService { get; }

      /// <summary>
      /// Host that receives and runs UI commands.
      /// </summary>
      IUiCommandHost CommandHost { get; }

      /// <summary>
      /// Supplies schedulers for System.Reactive pipelines, so observables can be moved onto the
      /// right thread.
      /// </summary>
      ISchedulerProvider SchedulerProvider { get; }

      /// <summary>
      /// Text box input handling shared by commands.
      /// </summary>
      ITextBoxInputService TextBoxInputService { get; }

      /// <summary>
      /// Same service type as IClientHooks.MessageBox, imported here through the alias so the Sdk
      /// type is used.
      /// </summary>
      IMessageBoxService MessageBoxService { get; }

      /// <summary>
      /// Access to the CAD service behind the SDK.
      /// </summary>
      ICADService CADService { get; }

      /// <summary>
      /// Controls entity highlighting in views.
      /// </summary>
      IHighlightingService Highlighting { get; }

      /// <summary>
      /// Settings applied to commands.
      /// </summary>
      ICommandSettings CommandSettings { get; }

      /// <summary>
      /// Model change notifications delivered as observables.
      /// </summary>
      IModelEventsObservables ModelEvents { get; }

      /// <summary>
      /// Current left mouse mode.
      /// </summary>
      ILeftMouseModeService LeftMouseMode { get; }

      /// <summary>
      /// A function that allows control (picking and cursor) when the UI moves the mouse.
      /// </summary>
      ISelectPixelWithPick GetSelectPixelWithPick();

      /// <summary>
      /// Routes input gestures.
      /// </summary>
      IGestureDispatcher GestureDispatcher { get; }

      /// <summary>
      /// Input settings shared across views.
      /// </summary>
      IInputSettings InputSettings { get; }

      /// <summary>
      /// The global selection set, as also queried per project through IClientHooks.
      /// </summary>
      IGlobalSelection GlobalSelection { get; }

      /// <summary>
      /// Creates wrappers around entities.
      /// </summary>
      IEntityWrapperFactory EntityWrapperFactory { get; }

      /// <summary>
      /// Helpers for smart picking.
      /// </summary>
      ISmartPickingUtilities SmartPickingUtilities { get; }

      /// <summary>
      /// The main display window.
      /// </summary>
      IDisplayWindow DisplayWindow { get; }

      /// <summary>
      /// Digitizer device management.
      /// </summary>
      IDigitizerManager DigitizerManager { get; }

      /// <summary>
      /// Calculator for single point results.
      /// </summary>
      ISinglePointCalculator SinglePointCalculator { get; }

      /// <summary>
      /// Product name for display in the UI.
      /// </summary>
      string ProductName { get; }

      /// <summary>
      /// Generates an Sdk <see cref="RasterBitmap" /> for the entire user interface window.
      /// </summary>
      /// <returns>The screenshot as a <see cref="RasterBitmap" />.</returns>
      IRasterBitmap CaptureScreenShot();

      /// <summary>
      /// Updates the station cursor across every view in viewCollection from the mouse position in
      /// messagingView.
      /// </summary>
      void DoStationCursor( IStationCursor sc,
                            Brimeto.Vce.Interfaces.Client.IStationComputation StationProvider,
                            System.Collections.ICollection viewCollection,
                            IViewSupportsCursor messagingView,
                            Point mousePosition );

      /// <summary>
      /// Adjusts the screen point in place from the anchor move; adjustedMode reports how it was
      /// adjusted, and the return value tells whether it was.
      /// </summary>
      bool AdjustCursorPointByAnchorPosition( IViewSupportsCursor sendingView, Point3D prevAnchorPosition,
                                              Point3D anchorPosition, ref Point point,
                                              out AdjustedPointMode adjustedMode );

      /// <summary>
      /// Same as AdjustCursorPointByAnchorPosition, but also adjusts the snapped 3D point; both ref
      /// values may change.
      /// </summary>
      bool AdjustPositionByAnchorPosition( IViewSupportsCursor sendingView,
                                           Point3D previousAnchorPoint,
                                           Point3D anchorPointPosition,
                                           ref Point cursor,
                                           ref Point3D snappedPoint,
                                           out AdjustedPointMode adjustedPointMode );

      /// <summary>
      /// Returns whether the given licensed feature may be used.
      /// </summary>
      bool CanUseFeature( Feature scanning );

      /// <summary>
      /// Enumerates the engine hosts known to the client.
      /// </summary>
      IEnumerable<IEngineHost> GetEngineHosts();

      /// <summary>
      /// Pass true to suppress display updates and false to resume; every suppress call needs a
      /// matching resume.
      /// </summary>
      void SuppressHoopsUpdate(bool suppress);

      bool IsRunningTransparentCommand { get; set; }
   }
}
