using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using ReactiveUI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Configuration;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.GdiGraphicsTool;
using Brimeto.Vce.Interfaces.Graphics;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Surface;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Interfaces.Utilities;
using Station = Brimeto.Vce.Units.Station;
using StationFormatProperties = Brimeto.Vce.Units.StationFormatProperties;
using Brimeto.Vce.Utilities;
using Brimeto.Vce.Interfaces.Settings;
using Brimeto.Vce.Geometry;

namespace Brimeto.Sdk.UI
{
  /// <summary>
  /// This is a ViewModel for the VCE Command Line Window.
  /// </summary>
  /// <threadsafety static="false" instance="false"/>
  public sealed partial class CommandLineWindowViewModel : ReactiveObject, ICommandLineCommandPlatform, IDisposable
  {
    /// <summary>
    /// The model behind this view model.
    /// </summary>
    public CommandLineModel CommandLineModel { get; private set; }

    /// <summary>
    /// Gets the status string.
    /// </summary>
    public string Status { get; private set; }

    /// <summary>
    /// Gets the Find string.
    /// </summary>
    public string FindStr { get; private set; }

    /// <summary>
    /// Gets the ChangeTo string.
    /// </summary>
    public string ChangeToStr { get; private set; }

    /// <summary>
    /// Gets the one character error string.
    /// </summary>
    public string OneCharErrorStr { get; private set; }

    /// <summary>
    /// Gets the command line console.
    /// </summary>
    public CommandLineConsole Display { get; }

    /// <summary>
    /// Gets the command line current command completion string.
    /// </summary>
    public SimpleLoggerSource<ICompletionLogMessage, string> Current { get; }

    /// <summary>
    /// Gets the layer picker control.
    /// </summary>
    public ICommandLineControl<ILayerPickerControl> LayerPickerControl { get; }

    /// <summary>
    /// Gets the project scale display control.
    /// </summary>
    public ICommandLineControl<IProjectScaleDisplayControl> ProjectScaleDisplayControl { get; }

    /// <summary>
    /// Gets the station computation control.
    /// </summary>
    public ICommandLineControl<IStationComputationControl> StationComputationControl { get; }

    /// <summary>
    /// Gets the units display control.
    /// </summary>
    public ICommandLineControl<IUnitsDisplayControl> UnitsDisplayControl { get; }

    /// <summary>
    /// Gets the ordered custom control collection.
    /// </summary>
    public IReadOnlyCollection<ICommandLineControl<ISelectEntityControl>> SelectEntityControlCollection { get; }

    /// <summary>
    /// Gets the integer edit control.
    /// </summary>
    private ICommandLineControl<INumericEditControl> IntegerEditControl { get; }

    /// <summary>
    /// Gets the ordered custom control collection.
    /// </summary>
    public IReadOnlyCollection<ICommandLineControl<ICoordinateEditControl>> CoordinateEditControlCollection { get; }

    /// <summary>
    /// Gets the ordered custom control collection.
    /// </summary>
    public IReadOnlyCollection<ICommandLineControl<IDistanceEditControl>> DistanceEditControlCollection { get; }

    /// <summary>
    /// Gets the ordered custom control collection.
    /// </summary>
    public IReadOnlyCollection<ICommandLineControl<IOffsetEditControl>> OffsetEditControlCollection { get; }

    /// <summary>
    /// Gets the ordered custom control collection.
    /// </summary>
    public IReadOnlyCollection<ICommandLineControl<IAngularEditControl>> AngularEditControlCollection { get; }

    /// <summary>
    /// Gets the ordered custom control collection.
    /// </summary>
    public IReadOnlyCollection<ICommandLineControl<IBearingEditControl>> BearingEditControlCollection { get; }

    /// <summary>
    /// Gets the ordered custom control collection.
    /// </summary>
    public IReadOnlyCollection<ICommandLineControl<IElevationEditControl>> ElevationEditControlCollection { get; }

    /// <summary>
    /// Gets the ordered custom control collection.
    /// </summary>
    public IReadOnlyCollection<ICommandLineControl<IVerticalAngleEditControl>> VerticalAngleEditControlCollection { get; }

    /// <summary>
    /// Gets the ordered custom control collection.
    /// </summary>
    public IReadOnlyCollection<ICommandLineControl<IMemberSelectionControl>> MemberSelectionControlCollection { get; }

    /// <summary>
    /// Gets <see cref="IDistanceEditControl"/> that selects distance cell output in base distance and survey staking distance.
    /// </summary>
    public ICommandLineControl<IDistanceEditControl> DistanceCellControl { get; }

    private readonly NamedSnapInBasic namedSnapIn;

    private uint selectedLayerSerialNumber;

    /// <summary>
    /// Constructs an <see cref="CommandLineWindowViewModel" /> with the given <see cref="VelaClient"/>, <paramref name="simpleCommandLineModel"/>, and custom controls.
    /// </summary>
    /// <param name="velaClient">The <see cref="VelaClient"/>.</param>
    /// <param name="simpleCommandLineModel">The command line model.</param>
    /// <param name="layerPickerControl">The command line control for <see cref="ILayerPickerControl"/>.</param>
    /// <param name="projectScaleDisplayControl">The command line control for <see cref="IProjectScaleDisplayControl"/>.</param>
    /// <param name="stationComputationControl">The command line control for <see cref="IStationComputationControl"/>.</param>
    /// <param name="unitsDisplayControl">The command line control for <see cref="IUnitsDisplayControl"/></param>
    /// <param name="integerEditControl">The command line control for <see cref="INumericEditControl" />.</param>
    /// <param name="selectEntityControlCollection">The command line controls for <see cref="ISelectEntityControl"/> to support.</param>
    /// <param name="coordinateEditControlCollection">The command line controls for <see cref="ICoordinateEditControl"/> to support.</param>
    /// <param name="distanceEditControlCollection">The command line controls for <see cref="IDistanceEditControl"/> to support.</param>
    /// <param name="offsetEditControlCollection">The command line controls for <see cref="IOffsetEditControl"/> to support.</param>
    /// <param name="angularEditControlCollection">The command line controls for <see cref="IAngularEditControl"/> to support.</param>
    /// <param name="bearingEditControlCollection">The command line controls for <see cref="IBearingEditControl"/> to support.</param>
    /// <param name="elevationEditControlCollection">The command line controls for <see cref="IElevationEditControl"/> to support.</param>
    /// <param name="verticalAngleEditControlCollection">The command line controls for <see cref="IVerticalAngleEditControl"/> to support.</param>
    /// <param name="memberSelectionControlCollection">The command line controls for <see cref="IMemberSelectionControl"/> to support.</param>
    /// <param name="distanceCellControl">The command line controls for <see cref="IDistanceEditControl"/> to support.</param>
    /// <exception cref="ArgumentNullException">One of parameters is null</exception>
    /// <exception cref="ArgumentException"><paramref name="velaClient"/> is null or an <see cref="ISimpleCommandLineModel"/> has already been set</exception>
    /// <exception cref="ArgumentException">More than one collection of command line controls have the same collection element type</exception>
    public CommandLineWindowViewModel(VelaClient velaClient,
      ICommandLineModel simpleCommandLineModel,
      ICommandLineControl<ILayerPickerControl> layerPickerControl,
      ICommandLineControl<IProjectScaleDisplayControl> projectScaleDisplayControl,
      ICommandLineControl<IStationComputationControl> stationComputationControl,
      ICommandLineControl<IUnitsDisplayControl> unitsDisplayControl,
      ICommandLineControl<INumericEditControl> integerEditControl,
      IReadOnlyCollection<ICommandLineControl<ISelectEntityControl>> selectEntityControlCollection,
      IReadOnlyCollection<ICommandLineControl<ICoordinateEditControl>> coordinateEditControlCollection,
      IReadOnlyCollection<ICommandLineControl<IDistanceEditControl>> distanceEditControlCollection,
      IReadOnlyCollection<ICommandLineControl<IOffsetEditControl>> offsetEditControlCollection,
      IReadOnlyCollection<ICommandLineControl<IAngularEditControl>> angularEditControlCollection,
      IReadOnlyCollection<ICommandLineControl<IBearingEditControl>> bearingEditControlCollection,
      IReadOnlyCollection<ICommandLineControl<IElevationEditControl>> elevationEditControlCollection,
      IReadOnlyCollection<ICommandLineControl<IVerticalAngleEditControl>> verticalAngleEditControlCollection,
      IReadOnlyCollection<ICommandLineControl<IMemberSelectionControl>> memberSelectionControlCollection,
      ICommandLineControl<IDistanceEditControl> distanceCellControl)
    {
      namedSnapIn = new NamedSnapInBasic(velaClient.SnapInDescriptor as ISnapInDescriptor);
      LayerPickerControl = layerPickerControl;
      ProjectScaleDisplayControl = projectScaleDisplayControl;
      StationComputationControl = stationComputationControl;
      UnitsDisplayControl = unitsDisplayControl;
      IntegerEditControl = integerEditControl;
      SelectEntityControlCollection = selectEntityControlCollection;
      CoordinateEditControlCollection = coordinateEditControlCollection;
      DistanceEditControlCollection = distanceEditControlCollection;
      OffsetEditControlCollection = offsetEditControlCollection;
      AngularEditControlCollection = angularEditControlCollection;
      BearingEditControlCollection = bearingEditControlCollection;
      ElevationEditControlCollection = elevationEditControlCollection;
      VerticalAngleEditControlCollection = verticalAngleEditControlCollection;
      MemberSelectionControlCollection = memberSelectionControlCollection;
      DistanceCellControl = distanceCellControl;

      SetCommandLineModel(simpleCommandLineModel);

      Status = ResourceStrings.Status;
      FindStr = ResourceStrings.Find;
      ChangeToStr = ResourceStrings.ChangeTo;
      OneCharErrorStr = ResourceStrings.OneCharacterError;

      string clearConsoleHeaderStr = ResourceStrings.ClearConsoleHeader;

      Display = new CommandLineConsole(simpleCommandLineModel.OutputLoggers, clearConsoleHeaderStr, velaClient);

      Current = new SimpleLoggerSource<ICompletionLogMessage, string>(simpleCommandLineModel.CompletionLogger);

      UpdateLayerPickerSelection();
      velaClient.Bootstrap.Context.Ide.ActiveLayerChanged += (a, b) => UpdateLayerPickerSelection();

      Action disposeEntityWatcher = null;
      Action disposeLayerWatcher = null;

      velaClient.ProjectObservable.Subscribe(
        project =>
        {
          disposeEntityWatcher?.Invoke();
          disposeEntityWatcher = null;

          disposeLayerWatcher?.Invoke();
          disposeLayerWatcher = null;
        });

      velaClient.ProjectObservable.Subscribe(
        project =>
        {
          disposeLayerWatcher += this.WhenAnyObservable(vm => vm.SelectedLayerSerialNumberObservable)
            .Where(IsSelectedLayerForProject).Subscribe(OnSelectedLayerForProject).Dispose;

          disposeLayerWatcher += this.WhenAnyObservable(vm => vm.SelectedLayerSerialNumberObservable)
            .Where(IsSelectedLayerForSelection).Subscribe(OnSelectedLayerForSelection).Dispose;
        });

      velaClient.SelectionSetObservable.Subscribe(
        selectionSet =>
        {
          disposeEntityWatcher?.Invoke();
          disposeEntityWatcher = null;

          if (client.GlobalSelection.SelectedMembers.Count == 0)
          {
            LayerPickerControl.SetSelectedSerialNumber(selectedLayerSerialNumber, InputMethod.Auto);

            return;
          }

          UpdateLayerPickerSelectionAccordingToSelection();

          disposeEntityWatcher += client.ModelEvents.EntityDeletedObservable.Merge(client.ModelEvents.EntityModifiedObservable)
            .Where(x => client.GlobalSelection.SelectedMembers.Any(a => ((IUnique)a).SerialNumber == x.EntitySerialNumber)).Subscribe(
            _ =>
            {
              UpdateLayerPickerSelectionAccordingToSelection();
            }).Dispose;
        });
    }

    /// <summary>
    /// Constructs an <see cref="CommandLineWindowViewModel" /> with the given <see cref="VelaClient"/> and the default command line model, and custom controls.
    /// </summary>
    /// <param name="velaClient">The <see cref="VelaClient"/>.</param>
    /// <param name="commandLineModel">The command line model.</param>
    /// <param name="layerPickerControl">The comand line control for <see cref="ILayerPickerControl"/>.</param>
    /// <param name="projectScaleDisplayControl">The comand line control for <see cref="IProjectScaleDisplayControl"/>.</param>
    /// <param name="stationComputationControl">The comand line control for <see cref="IStationComputationControl"/>.</param>
    /// <param name="unitsDisplayControl">The command line control for <see cref="IUnitsDisplayControl"/></param>
    /// <param name="integerEditControl">The command line control for <see cref="INumericEditControl" />.</param>
    /// <param name="selectEntityControlCollection">The command line controls for <see cref="ISelectEntityControl"/> to support.</param>
    /// <param name="coordinateEditControlCollection">The command line controls for <see cref="ICoordinateEditControl"/> to support.</param>
    /// <param name="distanceEditControlCollection">The command line controls for <see cref="IDistanceEditControl"/> to support.</param>
    /// <param name="offsetEditControlCollection">The command line controls for <see cref="IOffsetEditControl"/> to support.</param>
    /// <param name="angularEditControlCollection">The command line controls for <see cref="IAngularEditControl"/> to support.</param>
    /// <param name="bearingEditControlCollection">The command line controls for <see cref="IBearingEditControl"/> to support.</param>
    /// <param name="elevationEditControlCollection">The command line controls for <see cref="IElevationEditControl"/> to support.</param>
    /// <param name="verticalAngleEditControlCollection">The command line controls for <see cref="IVerticalAngleEditControl"/> to support.</param>
    /// <param name="memberSelectionControlCollection">The command line controls for <see cref="IMemberSelectionControl"/> to support.</param>
    /// <param name="distanceCellControl">The command line controls for <see cref="IDistanceEditControl"/> to support.</param>
    /// <exception cref="ArgumentNullException">One of parameters is null</exception>
    /// <exception cref="ArgumentException">An <see cref="ISimpleCommandLineModel"/> has already been set</exception>
    /// <exception cref="ArgumentException">More than one collection of command line controls have the same collection element type</exception>
    public CommandLineWindowViewModel(VelaClient velaClient,
      CommandLineModel commandLineModel,
      ICommandLineControl<ILayerPickerControl> layerPickerControl,
      ICommandLineControl<IProjectScaleDisplayControl> projectScaleDisplayControl,
      ICommandLineControl<IStationComputationControl> stationComputationControl,
      ICommandLineControl<IUnitsDisplayControl> unitsDisplayControl,
      ICommandLineControl<INumericEditControl> integerEditControl,
      IReadOnlyCollection<ICommandLineControl<ISelectEntityControl>> selectEntityControlCollection,
      IReadOnlyCollection<ICommandLineControl<ICoordinateEditControl>> coordinateEditControlCollection,
      IReadOnlyCollection<ICommandLineControl<IDistanceEditControl>> distanceEditControlCollection,
      IReadOnlyCollection<ICommandLineControl<IOffsetEditControl>> offsetEditControlCollection,
      IReadOnlyCollection<ICommandLineControl<IAngularEditControl>> angularEditControlCollection,
      IReadOnlyCollection<ICommandLineControl<IBearingEditControl>> bearingEditControlCollection,
      IReadOnlyCollection<ICommandLineControl<IElevationEditControl>> elevationEditControlCollection,
      IReadOnlyCollection<ICommandLineControl<IVerticalAngleEditControl>> verticalAngleEditControlCollection,
      IReadOnlyCollection<ICommandLineControl<IMemberSelectionControl>> memberSelectionControlCollection,
      ICommandLineControl<IDistanceEditControl> distanceCellControl)
      : this(velaClient, new SimpleCommandLineModel(commandLineModel), layerPickerControl, projectScaleDisplayControl,
        stationComputationControl, unitsDisplayControl, integerEditControl, selectEntityControlCollection, coordinateEditControlCollection,
        distanceEditControlCollection, offsetEditControlCollection, angularEditControlCollection, bearingEditControlCollection,
        elevationEditControlCollection, verticalAngleEditControlCollection, memberSelectionControlCollection, distanceCellControl)
    { }

    /// <summary>
    /// Writes a string output to the console.
    /// </summary>
    /// <param name="value">The value to be written.</param>
    /// <exception cref="System.ArgumentNullException">The value is null.</exception>
    /// <exception cref="System.InvalidOperationException">The value is being accessed on a thread which is not the dispatcher thread.</exception>
    public void WriteToConsole(string value)
    {
      CommandLineModel.OutputLoggers.Info(value);
    }

    /// <summary>
    /// Updates the text in the command line's input element to match the controls current value.
    /// </summary>
    private void UpdateInputText()
    {
      ProcessCommand(CommandLineModel.RequestProcessInputTextSubject);
    }

    /// <summary>
    /// Performs the function dictated by the command passed to the method.
    /// </summary>
    /// <param name="command">The command to signal.</param>
    private void ProcessCommand(ISubject<Unit> command)
    {
      command.OnNext(Unit.Default);
    }

    /// <summary>
    /// Creates a function that formats the given station with the station units and the station computation.
    /// </summary>
    /// <param name="units">The units that hold the station unit.</param>
    /// <param name="stationComputation">The station computation, or null.</param>
    /// <param name="defaultStation">The station to format.</param>
    /// <returns>The function returning the formatted station.</returns>
    private static Func<string> CreateStationFormatter(IUnits units, IStationComputation stationComputation, double defaultStation)
    {
      return () =>
      {
        var station = units.Station as Station;
        if (station == null || stationComputation == null)
          return ((IUnit<LinearType, double>)units.Station).Format(defaultStation);

        var formatProperties = ((StationFormatProperties)station.Properties).Copy();

        // Without equations the station is formatted in the default station format
        if (!stationComputation.AreEquationsAllowed)
          formatProperties.StationFormat = default(StationFormat);

        return station.Format(defaultStation, formatProperties, stationComputation);
      };
    }

    /// <summary>
    /// Returns output from a custom control based off a command.
    /// </summary>
    /// <typeparam name="TInput">The type of <see cref="ICustomControl"/> to expect.</typeparam>
    /// <typeparam name="TCommand">The type of <see cref="IPlatformResponse{TCommand, TInput}"/> to output.</typeparam>
    /// <param name="commandLineControl">The command line control.</param>
    /// <param name="cursorHandler">The function to handle the GDI cursor.</param>
    /// <param name="validateValueFunc">The function to validate the value retrieved from the controlCollection.</param>
    /// <param name="validateAndSelectAllFunc">The function to validate and select all for the value retrieved from the controlCollection.</param>
    /// <returns>The output of a command.</returns>
    private IObservable<PlatformResponse<TCommand, TInput>> ReturnFromControl<TInput, TCommand>(
      ICommandLineControl<TInput> commandLineControl,
      ShowGdiCursorHandler cursorHandler, Func<TInput, bool> validateValueFunc, Func<TInput, bool> validateAndSelectAllFunc)
      where TInput : class, ICustomControl
    {
      #region Setup GDI Cursor handler

      ShowGdiCursorHandler gdiCursorHandler =
        (a, b) =>
        {
          if (commandLineControl.TransformGdiCursorPointFunc != null)
          {
            var messagingView = b.MessagingView as I2DProjection;
            if (messagingView != null)
            {
              var mousePosition = messagingView.ConvertPageToProject(b.MousePosition.ToPoint3D());

              mousePosition = commandLineControl.TransformGdiCursorPointFunc(mousePosition);

              // Convert the point from project to page coordinates for cursor placement
              var projectToPage = messagingView.ConvertProjectToPage(mousePosition);
              cursorHandler(a, new GdiCursorEventArgs(b.ViewCollection, b.MessagingView, projectToPage.ToPoint()));
              return;
            }
          }

          cursorHandler(a, b);
        };

      CommandLineModel.GdiCursorHandler = gdiCursorHandler;

      #endregion

      CommandLineModel.OutputLoggers.Error = WriteToConsole;
      CommandLineModel.RequestProcessCurrentValueSubject.Subscribe(_ => commandLineControl.RequestProcessCurrentValue());

      var validValueChanged = Observable.FromEventPattern<ValueChangedEventHandler, ValueChangedEventArgs>(
          handler => ((ICustomControl)commandLineControl.Control).ValueChanged += handler,
          handler => ((ICustomControl)commandLineControl.Control).ValueChanged -= handler)
        .Where(_ => ((ICustomControl)commandLineControl.Control).IsValid)
        .Select(_ => Unit.Default);

      CommandLineModel.KeywordSubject.Subscribe(_ => commandLineControl.RequestProcessCurrentValue());

      CommandLineModel.RequestSwitchHighlightingSubject.Subscribe(
        isHighlighting =>
        {
          client.Highlighting.IsHighlighting = isHighlighting;
          if (isHighlighting)
          {
            UpdateLayerPickerSelection();
            return;
          }

          helpTopicProvider.ResetHelpTopic();
        });

      return CommandLineModel.RequestProcessCommandSubject
        .Merge(validValueChanged)
        .Where(_ => ((ICustomControl)commandLineControl.Control).IsValid)
        .Select(_ => new PlatformResponse<TCommand, TInput> { Status = ResponseStatus.Success, Control = commandLineControl.Control })
        .Where(UpdateResponseText)
        .Select(AttachCommandLineControl);

      bool UpdateResponseText(PlatformResponse<TCommand, TInput> response)
      {
        // Accept and CancelCommand pass regardless of whether the value is valid
        if (response.Status != ResponseStatus.Accept && response.Status != ResponseStatus.CancelCommand)
          return validateAndSelectAllFunc(commandLineControl.Control); // The value needs to be valid for the stream to pass here

        return true;
      }

      PlatformResponse<TCommand, TInput> AttachCommandLineControl(PlatformResponse<TCommand, TInput> response)
      {
        response.Control = commandLineControl.Control;
        return response;
      }
    }

    /// <summary>
    /// Returns the user input from the command line control.
    /// </summary>
    /// <param name="commandLineControl">The command line control for <see cref="IUserInput"/>.</param>
    /// <returns>Output from the <see cref="IUserInputControl"/>.</returns>
    public IObservable<PlatformResponse<string, IUserInput>> ReturnFromControl(ICommandLineControl<IUserInput> commandLineControl)
    {
      CommandLineModel.OutputLoggers.Error = WriteToConsole;

      CommandLineModel.RequestProcessCurrentValueSubject.Subscribe(_ => commandLineControl.RequestProcessCurrentValue());

      return commandLineControl.Control.UserInputSubject
        .Select(_ => new PlatformResponse<string, IUserInput> { Status = ResponseStatus.Success, Control = commandLineControl.Control});
    }

    /// <summary>
    /// Returns the select entity output from the command line control.
    /// </summary>
    /// <param name="customControl">The command line control.</param>
    /// <returns>The output of the ISelectEntityControl.</returns>
    public IObservable<PlatformResponse<ISnapIn, ISelectEntityControl>> ReturnFromControl(ICommandLineControl<ISelectEntityControl> customControl)
    {
      return ReturnFromControl(customControl, () => customControl.Control.Entity, () => customControl.Control.Clear(InputMethod.Auto));
    }

    /// <summary>
    /// Returns output from a custom control based off a command.
    /// </summary>
    /// <param name="customControl">The command line control.</param>
    /// <returns>The output of the ICoordinateEditControl.</returns>
    public IObservable<PlatformResponse<Point3D, ICoordinateEditControl>> ReturnFromControl(ICommandLineControl<ICoordinateEditControl> customControl)
    {
      return ReturnFromControl(customControl, () => customControl.Control.Coordinate);
    }

    /// <inheritdoc />
    public IObservable<PlatformResponse<Point3D, ICoordinateEditControl>> ReturnFromControl(
      ICommandLineControl<ICoordinateEditControl> commandLineControl,
      Func<ITransparentCommand<ICoordinateEditControl, IPlatformResponse<Point3D, ICoordinateEditControl>>, bool> transparentCommandPredicateFunc)
    {
      CommandLineModel.OutputLoggers.Error = WriteToConsole;

      CommandLineModel.RequestProcessCurrentValueSubject.Subscribe(_ => commandLineControl.RequestProcessCurrentValue());

      // Get keywords from TransparentCommands
      IEnumerable<IKeyword> transparentCommandKeywords = ActiveCommandStack.TransparentCommandCollection
        .Where(transparentCommandPredicateFunc).Select(transparentCommand => (IKeyword)transparentCommand.Keyword);

      var normalResponses = commandLineControl.Control.CoordinateObservable
        .Select(result =>
        {
          var response = result.Keyword != null && transparentCommandKeywords.Contains(result.Keyword, KeywordEqualityComparer.Value)
            ? ActiveCommandStack.TransparentCommandCollection
              .Where(transparentCommandPredicateFunc)
              .First(transparentCommand => transparentCommand.Keyword.IsEqualTo(result.Keyword))
              .Selector
            : result;
          response.Control = commandLineControl.Control;
          return response;
        })
        .Where(_ => _.Status != ResponseStatus.Accept && _.Status != ResponseStatus.CancelCommand)
        .TakeWhile(_ => !_.HasValue);

      // Handle the Coordinate accept (Enter)
      var acceptResult = commandLineControl.Control.CoordinateObservable
        .Where(_ => _.Status == ResponseStatus.Accept)
        .Select(_ => new PlatformResponse<Point3D, ICoordinateEditControl> { Status = ResponseStatus.Accept, Control = commandLineControl.Control, OutputObject = commandLineControl.Control.Coordinate });

      // Handle the escape
      var fromEscape = CommandLineModel.EscapeSubject.Select(_ => new PlatformResponse<Point3D, ICoordinateEditControl> { Status = ResponseStatus.CancelCommand, Control = commandLineControl.Control });

      var keywordHandling = commandLineControl.Control.CoordinateObservable
        .Where(_ => _.Status != ResponseStatus.Accept && _.Status != ResponseStatus.CancelCommand)
        .TakeWhile(_ => _.HasValue).Take(1)
        .SelectMany(_ =>
        {
          PlatformResponse<Point3D, ICoordinateEditControl> keywordMatchingTransparentCommand = default;
          var foundKeywordMatch = _.Keyword != null &&
            transparentCommandKeywords.Contains(_.Keyword, KeywordEqualityComparer.Value);
          if (foundKeywordMatch)
          {
            var transparentCommand = ActiveCommandStack.TransparentCommandCollection
              .Where(transparentCommandPredicateFunc)
              .First(a => a.Keyword.IsEqualTo(_.Keyword));

            keywordMatchingTransparentCommand = transparentCommand.Selector;

            keywordMatchingTransparentCommand.Control = commandLineControl.Control;

            commandLineControl.Control.DisplayKeyword(_.Keyword);
          }

          return ActiveReturnFunction<Point3D, ICoordinateEditControl>(foundKeywordMatch, keywordMatchingTransparentCommand, commandLineControl);
        });

      var beforeKeywordHandling = normalResponses.Do(_ =>
      {
        // If the control is valid, request for the input text to be updated
        if (commandLineControl.Control.IsValid)
          UpdateInputText();
      });

      var responses = Observable.Concat(beforeKeywordHandling, keywordHandling, acceptResult, fromEscape)
        .Do(_ => commandLineControl.RequestProcessCurrentValue());


      return responses;
    }

    /// <summary>
    /// Returns output from a custom control based off a command.
    /// </summary>
    /// <param name="customControl">The command line control</param>
    /// <returns>The output of the IDistanceEditControl.</returns>
    public IObservable<PlatformResponse<double, IDistanceEditControl>> ReturnFromControl(ICommandLineControl<IDistanceEditControl> customControl)
    {
      return ReturnFromControl(customControl, () => customControl.Control.Distance, () => customControl.Control.Clear());
    }

    /// <summary>
    /// Returns output from a custom control based off a command.
    /// </summary>
    /// <param name="customControl">The command line control.</param>
    /// <returns>The output of the IOffsetEditControl.</returns>
    public IObservable<PlatformResponse<double, IOffsetEditControl>> ReturnFromControl(ICommandLineControl<IOffsetEditControl> customControl)
    {
      return ReturnFromControl(customControl, () => customControl.Control.Offset, () => customControl.Control.Clear());
    }

    /// <summary>
    /// Returns output from a custom control based off a command.
    /// </summary>
    /// <param name="customControl">The command line control.</param>
    /// <returns>The output of the IAngularEditControl.</returns>
    public IObservable<PlatformResponse<double, IAngularEditControl>> ReturnFromControl(ICommandLineControl<IAngularEditControl> customControl)
    {
      return ReturnFromControl(customControl, () => customControl.Control.Angle, () => customControl.Control.Clear());
    }

    /// <summary>
    /// Returns output from a custom control based off a command.
    /// </summary>
    /// <param name="customControl">The command line control.</param>
    /// <returns>The output of the IBearingEditControl.</returns>
    public IObservable<PlatformResponse<double, IBearingEditControl>> ReturnFromControl(ICommandLineControl<IBearingEditControl> customControl)
    {
      return ReturnFromControl(customControl, () => customControl.Control.Direction);
    }

    /// <summary>
    /// Returns output from a custom control based off a command.
    /// </summary>
    /// <param name="customControl">The command line control.</param>
    /// <returns>The output of the IElevationEditControl.</returns>
    public IObservable<PlatformResponse<double, IElevationEditControl>> ReturnFromControl(ICommandLineControl<IElevationEditControl> customControl)
    {
      return ReturnFromControl(customControl, () => customControl.Control.Elevation, () => customControl.Control.Clear());
    }

    /// <summary>
    /// Returns output from a custom control based off a command.
    /// </summary>
    /// <param name="customControl">The command line control.</param>
    /// <returns>The output of the IVerticalAngleEditControl.</returns>
    public IObservable<PlatformResponse<double, IVerticalAngleEditControl>> ReturnFromControl(ICommandLineControl<IVerticalAngleEditControl> customControl)
    {
      return ReturnFromControl(customControl, () => customControl.Control.Angle, () => customControl.Control.Clear());
    }

    /// <summary>
    /// Returns output from a custom control based off a command.
    /// </summary>
    /// <param name="commandLineControl">The command line control.</param>
    /// <returns>The output of the IMemberSelectionControl.</returns>
    public IObservable<PlatformResponse<ICollectionOfEntities, IMemberSelectionControl>> ReturnFromControl(
      ICommandLineControl<IMemberSelectionControl> commandLineControl)
    {
      return ReturnFromControl(commandLineControl, () => commandLineControl.Control.SelectedMembers(null));
    }

    /// <summary>
    /// Returns output from a custom control based off a command.
    /// </summary>
    /// <param name="control">The command line control.</param>
    /// <returns>The output of the <see cref="INumericEditControl"/>.</returns>
    public IObservable<PlatformResponse<int, INumericEditControl>> ReturnFromControl(
      ICommandLineControl<INumericEditControl> control)
    {
      return ReturnFromControl(control, () => (int)control.Control.Value, () => control.Control.Clear());
    }

    private void UpdateLayerPickerSelection()
    {
      var layerFromSelection = CommandLineModel.ComputeActiveLayerFromSelection;

      LayerPickerControl.Control.SetSelectedSerialNumber(layerFromSelection, (InputMethod)Constants.CommandLineInputMethod);

      this.RaisePropertyChanged(nameof(LayerPickerControl));
    }

    /// <summary>
    /// Sets the command line model, and will throw an exception if the command line model has already been set.
    /// </summary>
    private void SetCommandLineModel(ICommandLineModel commandLineModel)
    {
      CommandLineModel = (CommandLineModel)commandLineModel;

      if (CommandLineModel == null)
        throw new ArgumentNullException(nameof(commandLineModel));
    }
  }
}
