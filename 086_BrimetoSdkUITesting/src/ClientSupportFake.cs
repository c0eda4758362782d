/*
 * Stands in for the client support layer in UI tests. The constructor registers snap-in assemblies
 * on the shared server, then creates the fakes it owns: wrapper factory, options manager, two
 * scheduler providers, input settings, gesture dispatcher, and a global selection and command host
 * that both receive this instance. The scheduler exposed through the interface is chosen between
 * the test and immediate providers on every read of UseImmediateSchedulerProvider.
 * Cursor-adjustment, feature, screenshot and rendering calls return fixed neutral results, and
 * Dispose releases only the input settings.
 */
using System;
using Moq;
using Brimeto.Vce.Core;
using Brimeto.Sdk.RawDataUI;
using Brimeto.Sdk.Interfaces.RawDataUI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Sdk.Vce;
using Brimeto.Sdk.Vce.SnapIns;
using Brimeto.Vce.Data.Construction.Settings;
using Brimeto.Vce.Engine.SnapIn;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.ClientEvents;
using Brimeto.Vce.Interfaces.Construction;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.UI;
using Brimeto.Vce.Preferences.UI.Preferences;
using Brimeto.Vce.Services.Client;
using Brimeto.Vce.Services.Construction;
using Brimeto.Vce.Services.SmartPicking;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.Radegast;
using Brimeto.Vce.UI.UIEntityWrapperProxies;
using Brimeto.Vce.UI.UIEntityWrappers;
using Brimeto.Vce.Interfaces.ClientServices;
using Brimeto.Vce.License;
using Brimeto.Vce.Services.ClientServices;
using Brimeto.Sdk.CustomInterfaces;
using Brimeto.Sdk.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Brimeto.DiskIO.Interfaces;
using Brimeto.Sdk.Data;
using Brimeto.Sdk.Data.Client;
using Brimeto.Sdk.Data.Clients;
using Brimeto.Sdk.Data.Snapins;
using Brimeto.Sdk.Engine.Client;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.Interfaces.API;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.RawData;
using Brimeto.Sdk.UI.Framework;
using Brimeto.Sdk.UI.Testing.API;
using Brimeto.Sdk.UserInterfaces.P2P;
using Brimeto.Vce.Engine.Construction;
using Brimeto.Vce.Geometry.Hoops;
using Brimeto.Vce.Interfaces.SnapIn.Entities;
using Brimeto.Vce.Preferences.Serialization;
using Brimeto.Vce.Services.Serialization;
using Brimeto.Vce.Services.UI;
using Brimeto.Vce.Services.UI.FileDialogService;
using Brimeto.Vce.Utilities;
using Brimeto.Vce.Utilities.Jobs;
using Brimeto.Vce.Utilities.UI;
using Brimeto.Sdk.API3d;
using Brimeto.Sdk.ForeignCad;

namespace Brimeto.Sdk.UI.Testing
{
  public class ClientSupportFake : IClientSupport
  {
    /// <summary>
    /// Same object that GestureDispatcher returns, kept public with its concrete type so members
    /// beyond the interface can be reached.
    /// </summary>
    public GestureDispatcherFake GestureDispatcherFake;
    public IOptionsManagerAdapter OptionsManager { get; }

    /// <summary>
    /// A client of fakes: the given snap-in types' assemblies are registered on the server, and
    /// entities are wrapped by the given factory (a WrapperManagerFake when none is given).
    /// </summary>
    public ClientSupportFake(Type[] typesToLoad, IEntityWrapperFactory entityWrapperFactory = null)
    {
      // A null array is treated as empty, so nothing is registered. Each type contributes its
      // whole assembly, so two types from one assembly ask the server to register that assembly
      // twice.
      foreach (var type in typesToLoad ?? Type.EmptyTypes)
      {
        Server.TheServer.RegisterSnapInFromAssembly(type.Assembly);
      }
      // Without a given factory, entities are wrapped by a new WrapperManagerFake.
      EntityWrapperFactory = entityWrapperFactory ?? new WrapperManagerFake();
      OptionsManager = new OptionsManagerFake();
      TestSchedulerProvider = new TestSchedulerProvider();
      ImmediateSchedulerProvider = new ImmediateSchedulerProvider();
      InputSettingsFake = new InputSettingsFake();
      GestureDispatcherFake = new GestureDispatcherFake();
      // These two receive this instance, so they are built after the other fakes, and any member
      // they read during construction is already set.
      GlobalSelectionFake = new GlobalSelectionFake(this);
      CommandHost = new UiCommandHostFake(this);
      // No text-box input service: its window model reads the UI SDK's hidden strings, which the build leaves undecoded.
    }

    /// <summary>
    /// Reports every layer as visible in some view, whatever the id.
    /// </summary>
    public bool IsLayerVisibleInAnyView(uint layerId) => true;

    public IUiEvents UiEvents { get; }
    public IFileDialogService FileDialogService { get; set; }
    public IImageService ImageService { get; set; }
    public IUiCommandHost CommandHost { get; }
    public TestSchedulerProvider TestSchedulerProvider { get; }
    /// <summary>
    /// Defaults to false, so the test scheduler is used unless a test sets this flag.
    /// </summary>
    public bool UseImmediateSchedulerProvider { get; set; }
    public ImmediateSchedulerProvider ImmediateSchedulerProvider { get; }
    /// <summary>
    /// Evaluated on each access, so changing the flag mid-test changes what later callers get; a
    /// provider already fetched keeps working as before.
    /// </summary>
    ISchedulerProvider IClientSupport.SchedulerProvider => UseImmediateSchedulerProvider ? (ISchedulerProvider)ImmediateSchedulerProvider : TestSchedulerProvider;

    private ITextBoxInputService m_TextBoxInputService;
    public ITextBoxInputService TextBoxInputService => m_TextBoxInputService;
    private IMessageBoxService m_MessageBoxService;
    public IMessageBoxService MessageBoxService => m_MessageBoxService;

    public ICADService CADService { get; }
    public IHighlightingService Highlighting { get; }
    /// <summary>
    /// Takes the first ConstructionCommandsSettings in the assumed project of the fake input
    /// settings, or null when there is none.
    /// </summary>
    public ICommandSettings CommandSettings => InputSettings.AssumedProject.OfType<ConstructionCommandsSettings>().FirstOrDefault();
    public IModelEventsObservables ModelEvents { get; }
    public ILeftMouseModeService LeftMouseMode { get; }
    /// <summary>
    /// Builds a fresh Moq mock on each call, so callers never share one instance.
    /// </summary>
    public ISelectPixelWithPick GetSelectPixelWithPick()
    {
      return Mock.Of<ISelectPixelWithPick>();
    }

    public IGestureDispatcher GestureDispatcher => GestureDispatcherFake;
    public IInputSettings InputSettings => InputSettingsFake;

    public InputSettingsFake InputSettingsFake { get; }
    public IGlobalSelection GlobalSelection => GlobalSelectionFake;
    public GlobalSelectionFake GlobalSelectionFake { get; }

    public IEntityWrapperFactory EntityWrapperFactory { get; }
    public ISmartPickingUtilities SmartPickingUtilities { get; }

    public IDisplayWindow DisplayWindow { get; }

    public IDigitizerManager DigitizerManager { get; }

    public ISinglePointCalculator SinglePointCalculator { get; }

    public string ProductName { get; }

    /// <summary>
    /// Does nothing; the fake keeps no station cursor state.
    /// </summary>
    public void DoStationCursor(IStationCursor sc, Brimeto.Vce.Interfaces.Client.IStationComputation StationProvider, ICollection viewCollection, IViewSupportsCursor messagingView, Point mousePosition)
    {
    }

    /// <summary>
    /// Always reports no adjustment: the point is left unchanged, the mode is None and the result
    /// is false.
    /// </summary>
    public bool AdjustCursorPointByAnchorPosition(IViewSupportsCursor sendingView, Point3D prevAnchorPosition, Point3D anchorPosition, ref System.Drawing.Point point, out AdjustedPointMode adjustedMode)
    {
      adjustedMode = AdjustedPointMode.None;
      return false;
    }

    /// <summary>
    /// Same as the method above; neither the cursor point nor the snapped point is changed.
    /// </summary>
    public bool AdjustPositionByAnchorPosition(IViewSupportsCursor sendingView, Point3D previousAnchorPoint, Point3D anchorPointPosition, ref System.Drawing.Point cursor, ref Point3D snappedPoint, out AdjustedPointMode adjustedPointMode)
    {
      adjustedPointMode = AdjustedPointMode.None;
      return false;
    }

    /// <summary>
    /// Reports every feature as unavailable, whatever the argument.
    /// </summary>
    public bool CanUseFeature(Feature scanning)
    {
      return false;
    }

    public void Dispose()
    {
      // Only the input settings are disposed here; the other fakes made in the constructor are not
      // released by this method.
      InputSettingsFake?.Dispose();
    }

    /// <summary>The fake has no screen, so there is nothing to capture.</summary>
    public IRasterBitmap CaptureScreenShot() => null;

    /// <summary>The fake runs no rendering engines.</summary>
    public IEnumerable<IEngineHost> GetEngineHosts() => Enumerable.Empty<IEngineHost>();

    /// <summary>The fake has no renderer to hold back.</summary>
    public void SuppressHoopsUpdate(bool suppress)
    {
    }

    public bool IsRunningTransparentCommand { get; set; }
  }
}
