namespace GARTEBEX.ViewModel.ViewModels
{
    using global::Brimeto.Vce.Geometry;
    using global::Brimeto.Sdk.Interfaces.Analytics;
    using global::Brimeto.Sdk.Interfaces.UI;
    using global::Brimeto.Sdk.UI;
    using global::Brimeto.Sdk.UserInterfaces;
    using global::Brimeto.Vce.Core;
    using global::Brimeto.Vce.Corridor;
    using global::Brimeto.Vce.Coordinates;
    using global::Brimeto.Vce.Data.DataCollector;
    using global::Brimeto.Vce.Data.RawData;
    using global::Brimeto.Vce.Gem;
    using global::Brimeto.Vce.Interfaces;
    using global::Brimeto.Vce.Interfaces.Client;
    using global::Brimeto.Vce.Interfaces.Point;
    using global::Brimeto.Vce.Interfaces.ProjectGrids;
    using global::Brimeto.Vce.Interfaces.Core;
    using global::Brimeto.Vce.Interfaces.SnapIn;
    using global::Brimeto.Vce.Interfaces.Units;
    using global::Brimeto.Vce.Trench;
    using global::Brimeto.Vce.Units;
    using global::Brimeto.Vce.ViewModel;
    using global::Brimeto.Vce.ViewModel.Construction;
    using Microsoft.Win32;
    using GARTEBEX.ViewModel.Helpers;
    using GARTEBEX.ViewModel.Interfaces;
    using ReactiveUI;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Reactive;
    using System.Reactive.Subjects;
    using System.Windows.Input;
    using System.Collections;
    using System.Reactive.Linq;
    using System.IO;
    using System.Text.RegularExpressions;
    using System.Text;
    using System.Runtime.CompilerServices;

    public class DailyAsBuiltReportViewModel : ReactiveObject, IDailyAsBuiltReportViewModel, IHaveAnErrorsObservable, IProvideCommandSettings
    {
        #region - Fields -
        /// <summary>
        ///  Notifier of any errors in the <see cref="GARTEBEX.ViewModel.ViewModels.DailyAsBuiltReportViewModel"/>.
        /// </summary>
        private DataErrorInfoNotifier errors;

        /// <summary>
        /// Event unregistration action.
        /// </summary>
        private Action unregister;

        /// <summary>
        /// Enter command.
        /// </summary>
        private ReactiveCommand<Unit, Unit> enterCommand;

        /// <summary>
        /// Escape command.
        /// </summary>
        private ReactiveCommand<Unit, Unit> escapeCommand;

        /// <summary>
        /// Observable for errors.
        /// </summary>
        private Subject<KeyValuePair<string, string[]>> errorsEvent;

        #endregion - Fields -

        #region - Fields -
        /// <summary>
        /// Setting key of the dates with few points that were already warned about.
        /// </summary>
        private const string WarnedDatesSettingKey = "DailyAsBuiltReportViewModel_WarnedDates";

        /// <summary>
        /// Setting key of the earthwork type.
        /// </summary>
        private const string EarthworkTypeSettingKey = "DailyAsBuiltReportViewModel_EarthworkType";

        /// <summary>
        /// Setting key of the construction date.
        /// </summary>
        private const string ConstructionDateSettingKey = "DailyAsBuiltReportViewModel_ConstructionDate";

        /// <summary>
        /// Setting key of the target points.
        /// </summary>
        private const string TargetPointsSettingKey = "DailyAsBuiltReportViewModel_TargetPoints";

        /// <summary>
        /// A date with fewer points than this is reported as a date with few points.
        /// </summary>
        private const int FewPointsThreshold = 3;

        /// <summary>
        /// Report GUID used by Client Export report.
        /// </summary>
        private readonly Guid reportGUID;

        /// <summary>
        /// The command caption.
        /// </summary>
        private readonly string commandCaption;

        /// <summary>
        /// The client support.
        /// </summary>
        private readonly IClientSupport clientSupport;

        /// <summary>
        /// The GARTEBEX client support.
        /// </summary>
        private readonly INTJVClientSupport gartebexClientSupport;

        /// <summary>
        /// The analytics reporter.
        /// </summary>
        private readonly IAnalyticsReporter analyticsReporter;

        /// <summary>
        /// The model.
        /// </summary>
        private string serializedModel;

        /// <summary>
        /// The earthwork type list.
        /// </summary>
        private List<IEarthworkItem> earthworkTypeList;

        /// <summary>
        /// The earthwork type.
        /// </summary>
        private IEarthworkItem earthworkType;

        /// <summary>
        /// The design surface filter types.
        /// </summary>
        private Type[] designSurfaceFilterTypes;

        /// <summary>
        /// The design surface serial number.
        /// </summary>
        private uint designSurfaceSerialNumber;

        /// <summary>
        /// The selected target points.
        /// </summary>
        private List<uint> selectedTargetPoints;

        /// <summary>
        /// A value indicating whether the points are registered automatically.
        /// </summary>
        private bool doesRegisterAutomatically;

        /// <summary>
        /// The tolerance setting list.
        /// </summary>
        private List<string> toleranceSettingList;

        /// <summary>
        /// The crown tolerance setting for automatic.
        /// </summary>
        private string crownToleranceSettingForAutomatic;

        /// <summary>
        /// The slope tolerance setting for automatic.
        /// </summary>
        private string slopeToleranceSettingForAutomatic;

        /// <summary>
        /// A value indicating whether the construction date is specified.
        /// </summary>
        private bool specifyConstructionDate;

        /// <summary>
        /// The construction date.
        /// </summary>
        private DateTime constructionDate;

        /// <summary>
        /// A value indicating whether the tolerance is specified.
        /// </summary>
        private bool specifyTolerance;

        /// <summary>
        /// The tolerance setting for manual.
        /// </summary>
        private string toleranceSettingForManual;

        /// <summary>
        /// The target points.
        /// </summary>
        private List<IDailyAsBuiltPoint> targetPoints;

        /// <summary>
        /// The output file path.
        /// </summary>
        private string outputFilePath;
        #endregion  // - Field -
        #region - Constructor-

        /// <summary>
        /// Initializes a new instance of the <see cref="DailyAsBuiltReportViewModel"/> class.
        /// </summary>
        public DailyAsBuiltReportViewModel()
        {
            this.reportGUID = new Guid("E199DA3F-77F7-DC11-BBFC-005056AE159B");
            this.serializedModel = string.Empty;
            this.EarthworkTypeList = new List<IEarthworkItem>();
            this.designSurfaceFilterTypes = new Type[]
            {
                typeof(Model3D),
                typeof(CorridorSurface),
                typeof(DepthSurface),
                typeof(LayerSurface),
                typeof(OverExcavationSurface),
                typeof(SlopingLevelSurface),
                typeof(SubgradeSurface),
                typeof(TopsoilSurface),
                typeof(UncompactedSurface),
                typeof(EnvironmentAttributeSurface),
                typeof(TrenchSurface),
                typeof(ReferenceFileSurface),
                typeof(CompositeSurface)
            };
            this.SelectedTargetPoints = new List<uint>();
            this.ToleranceSettingList = new List<string>();
            this.CrownToleranceSettingForAutomatic = string.Empty;
            this.SlopeToleranceSettingForAutomatic = string.Empty;
            this.constructionDate = DateOnly(DateTime.Now);
            this.ToleranceSettingForManual = string.Empty;
            this.TargetPoints = new List<IDailyAsBuiltPoint>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DailyAsBuiltReportViewModel" /> class.
        /// </summary>
        /// <param name="commandCaption">The command caption.</param>
        /// <param name="closeCommandAction">The close command action.</param>
        /// <param name="clientSupport">The client support.</param>
        /// <param name="gartebexClientSupport">The GARTEBEX client support.</param>
        /// <param name="analyticsReporter">The analytics reporter.</param>
        /// <exception cref="ArgumentNullException">analyticsReporter</exception>
        public DailyAsBuiltReportViewModel(string commandCaption, Action closeCommandAction, IClientSupport clientSupport, INTJVClientSupport gartebexClientSupport, IAnalyticsReporter analyticsReporter)
        {
            this.reportGUID = new Guid("22E29612-7CF7-DC11-BBFC-005056AE159B");
            this.serializedModel = string.Empty;
            this.EarthworkTypeList = new List<IEarthworkItem>();
            this.designSurfaceFilterTypes = new Type[]
            {
                typeof(Model3D),
                typeof(CorridorSurface),
                typeof(DepthSurface),
                typeof(LayerSurface),
                typeof(OverExcavationSurface),
                typeof(SlopingLevelSurface),
                typeof(SubgradeSurface),
                typeof(TopsoilSurface),
                typeof(UncompactedSurface),
                typeof(EnvironmentAttributeSurface),
                typeof(TrenchSurface),
                typeof(ReferenceFileSurface),
                typeof(CompositeSurface)
            };
            this.SelectedTargetPoints = new List<uint>();
            this.ToleranceSettingList = new List<string>();
            this.CrownToleranceSettingForAutomatic = string.Empty;
            this.SlopeToleranceSettingForAutomatic = string.Empty;
            this.constructionDate = DateOnly(DateTime.Now);
            this.ToleranceSettingForManual = string.Empty;
            this.TargetPoints = new List<IDailyAsBuiltPoint>();

            this.gartebexClientSupport = gartebexClientSupport;
            this.commandCaption = commandCaption;
            this.clientSupport = clientSupport;
            var theAnalyticsReporter = analyticsReporter;

            if (theAnalyticsReporter == null) 
            {
                throw new ArgumentNullException(nameof(analyticsReporter));
            }

            this.analyticsReporter = theAnalyticsReporter;

            this.CreateReportCommand = ReactiveCommand.Create(this.OnCreateReportCommand);
            this.CloseCommand = ReactiveCommand.Create(() => closeCommandAction?.Invoke());
            this.ActionCommands = new[]
            {
                new KeyValuePair<string, ICommand>(StrongTypedStringTable.ButtonOK, this.CreateReportCommand),
                new KeyValuePair<string, ICommand>(StrongTypedStringTable.ButtonCancel, this.CloseCommand)
            };
            this.AddTargetPointsCommand = ReactiveCommand.Create(this.OnAddTargetPointsCommand);
            this.RemoveTargetPointsCommand = ReactiveCommand.Create(this.OnRemoveTargetPointsCommand);

            this.errorsEvent = new Subject<KeyValuePair<string, string[]>>();
            this.errors = new DataErrorInfoNotifier(this);

            this.unregister += () => { errorsEvent?.Dispose(); };

            this.PopulateEarthworkTypeList();
            this.OnEarthworkTypeChanged();

            unregister += this.WhenAnyValue(x => x.EarthworkType)
                .Where(a => this.clientSupport?.InputSettings?.AssumedProject != null)
                .Subscribe(a => OnEarthworkTypeChanged()).Dispose;

            this.Initialize();
        }
        #endregion - Constructor-

        #region - Properties -
        /// <summary>
        /// Gets the action commands.
        /// </summary>
        public IEnumerable<KeyValuePair<string, ICommand>> ActionCommands { get; }

        /// <summary>
        /// Gets the default enter command.
        /// </summary>
        /// <value>
        /// The default enter command.
        /// </value>
        public ICommand DefaultEnterCommand => this.enterCommand;

        /// <summary>
        /// Gets the default escape command.
        /// </summary>
        /// <value>
        /// The default escape command.
        /// </value>
        public ICommand DefaultEscapeCommand => this.escapeCommand;

        /// <summary>
        /// Gets or sets the create report command.
        /// </summary>
        public ReactiveCommand<Unit, Unit> CreateReportCommand
        {
            get => this.enterCommand;
            set => this.RaiseAndSetIfChanged(ref this.enterCommand, value);
        }

        /// <summary>
        /// Gets or sets the close command.
        /// </summary>
        public ReactiveCommand<Unit, Unit> CloseCommand
        {
            get => this.escapeCommand;
            set => this.RaiseAndSetIfChanged(ref this.escapeCommand, value);
        }
        #endregion - Properties -

        #region - Command Properties -
        #region - IHaveErrorsObservable -

        /// <summary>
        /// Gets an observable of all the errors that this message class has raised.
        /// </summary>
        /// <autogeneratedoc />
        public IObservable<KeyValuePair<string, string[]>> ErrorsObservable => this.errorsEvent;

        /// <summary>
        /// Gets the list of errors for the specified property.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>
        /// The errors for each property.
        /// </returns>
        /// <autogeneratedoc />
        public IEnumerable GetErrors(string propertyName) => this.errors.GetErrors(propertyName);

        /// <summary>
        /// Gets a value indicating whether this instance has errors.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance has errors; otherwise, <c>false</c>.
        /// </value>
        /// <autogeneratedoc />
        public bool HasErrors => this.errors.HasErrors;

        /// <summary>
        /// Occurs when the validation errors have changed.
        /// </summary>
        /// <autogeneratedoc />
        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            add => this.errors.ErrorsChanged += value;
            remove => this.errors.ErrorsChanged -= value;
        }

        #endregion - IHaveErrorsObservable -

        #region - IProvideCommandSettings -

        /// <summary>
        /// Gets the client support.
        /// </summary>
        /// <value>
        /// The client support.
        /// </value>
        public IClientSupport ClientSupport => this.clientSupport;

        /// <summary>
        /// Gets the command settings (from the ClientSupport).
        /// </summary>
        /// <value>
        /// The command settings.
        /// </value>
        public ICommandSettings CommandSettings => this.clientSupport?.CommandSettings;

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        public void Dispose()
        {
            this.unregister?.Invoke();
            this.unregister = null;
        }
        #endregion - IProvideCommandSettings -

        /// <summary>
        /// Get or set earthwork type list.
        /// </summary>
        public List<IEarthworkItem> EarthworkTypeList
        {
            get => this.earthworkTypeList;
            set => this.RaiseAndSetIfChanged(ref this.earthworkTypeList, value);
        }

        /// <summary>
        /// Get or set earthwork type.
        /// </summary>
        public IEarthworkItem EarthworkType
        {
            get => this.earthworkType;
            set => this.RaiseAndSetIfChanged(ref this.earthworkType, value);
        }

        /// <summary>
        /// Gets the design surface filter types.
        /// </summary>
        /// <value>
        /// The design surface filter types.
        /// </value>
        public Type[] DesignSurfaceFilterTypes => this.designSurfaceFilterTypes;

        /// <summary>
        /// Gets or sets the design surface serial number.
        /// </summary>
        /// <value>
        /// The design surface serial number.
        /// </value>
        [RememberThisSetting("DailyAsBuiltReportViewModel_DesignSurfaceSerialNumber")]
        public uint DesignSurfaceSerialNumber
        {
            get => this.designSurfaceSerialNumber;
            set => this.RaiseAndSetIfChanged(ref this.designSurfaceSerialNumber, value);
        }

        /// <summary>
        /// Gets or sets the selected points.
        /// </summary>
        /// <value>
        /// The selected points.
        /// </value>
        public List<uint> SelectedTargetPoints
        {
            get => this.selectedTargetPoints;
            set => this.RaiseAndSetIfChanged(ref this.selectedTargetPoints, value);
        }

        /// <summary>
        /// Gets or sets a value indicating whether [does register automatically].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [does register automatically]; otherwise, <c>false</c>.
        /// </value>
        [RememberThisSetting("DailyAsBuiltReportViewModel_DoesRegisterAutomatically")]
        public bool DoesRegisterAutomatically
        {
            get => this.doesRegisterAutomatically;
            set
            {
                this.RaiseAndSetIfChanged(ref this.doesRegisterAutomatically, value);
                this.RaisePropertyChanged(nameof(this.DoesRegisterManually));
                this.RaisePropertyChanged(nameof(this.DoesRegisterManuallyAndSpecifyConstructionDate));
                this.RaisePropertyChanged(nameof(this.DoesRegisterManuallyAndSpecifyTolerance));
                this.RaisePropertyChanged(nameof(this.DoesRegisterAutomaticallyOrDontSpecifyTolerance));
            }
        }

        /// <summary>
        /// Gets or sets the tolerance setting list.
        /// </summary>
        /// <value>
        /// The tolerance setting list.
        /// </value>
        public List<string> ToleranceSettingList
        {
            get => this.toleranceSettingList;
            set => this.RaiseAndSetIfChanged(ref this.toleranceSettingList, value);
        }

        /// <summary>
        /// Gets or sets the tolerance of the crown setting for automatic.
        /// </summary>
        /// <value>
        /// The crown tolerance setting for automatic.
        /// </value>
        [RememberThisSetting("DailyAsBuiltReportViewModel_CrownToleranceSettingForAutomatic")]
        public string CrownToleranceSettingForAutomatic
        {
            get => this.crownToleranceSettingForAutomatic;
            set => this.RaiseAndSetIfChanged(ref this.crownToleranceSettingForAutomatic, value);
        }

        /// <summary>
        /// Gets or sets the slope tolerance setting for automatic.
        /// </summary>
        /// <value>
        /// The slope tolerance setting for automatic.
        /// </value>
        [RememberThisSetting("DailyAsBuiltReportViewModel_SlopeToleranceSettingForAutomatic")]
        public string SlopeToleranceSettingForAutomatic
        {
            get => this.slopeToleranceSettingForAutomatic;
            set => this.RaiseAndSetIfChanged(ref this.slopeToleranceSettingForAutomatic, value);
        }

        /// <summary>
        /// Gets or sets a value indicating whether [does register manually].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [does register manually]; otherwise, <c>false</c>.
        /// </value>
        public bool DoesRegisterManually
        {
            get => this.doesRegisterAutomatically == false;
            set
            {
                this.RaiseAndSetIfChanged(ref this.doesRegisterAutomatically, value == false);
                this.RaisePropertyChanged(nameof(this.DoesRegisterAutomatically));
                this.RaisePropertyChanged(nameof(this.DoesRegisterManuallyAndSpecifyConstructionDate));
                this.RaisePropertyChanged(nameof(this.DoesRegisterManuallyAndSpecifyTolerance));
                this.RaisePropertyChanged(nameof(this.DoesRegisterAutomaticallyOrDontSpecifyTolerance));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [specify construction date].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [specify construction date]; otherwise, <c>false</c>.
        /// </value>
        [RememberThisSetting("DailyAsBuiltReportViewModel_SpecifyConstructionDate")]
        public bool SpecifyConstructionDate
        {
            get => this.specifyConstructionDate;
            set
            {
                this.RaiseAndSetIfChanged(ref this.specifyConstructionDate, value);
                this.RaisePropertyChanged(nameof(this.DoesRegisterManuallyAndSpecifyConstructionDate));
            }
        }

        /// <summary>
        /// Gets or sets the construction date.
        /// </summary>
        /// <value>
        /// The construction date.
        /// </value>
        public DateTime ConstructionDate
        {
            get => this.constructionDate;
            set => this.RaiseAndSetIfChanged(ref this.constructionDate, value);
        }

        /// <summary>
        /// Gets or sets a value indicating whether [specify tolerance].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [specify tolerance]; otherwise, <c>false</c>.
        /// </value>
        [RememberThisSetting("DailyAsBuiltReportViewModel_SpecifyTolerance")]
        public bool SpecifyTolerance
        {
            get => this.specifyTolerance;
            set
            {
                this.RaiseAndSetIfChanged(ref this.specifyTolerance, value);
                this.RaisePropertyChanged(nameof(this.DoesRegisterManuallyAndSpecifyTolerance));
                this.RaisePropertyChanged(nameof(this.DoesRegisterAutomaticallyOrDontSpecifyTolerance));
            }
        }

        /// <summary>
        /// Gets or sets the tolerance setting for manual.
        /// </summary>
        /// <value>
        /// The tolerance setting for manual.
        /// </value>
        [RememberThisSetting("DailyAsBuiltReportViewModel_ToleranceSettingForManual")]
        public string ToleranceSettingForManual
        {
            get => this.toleranceSettingForManual;
            set => this.RaiseAndSetIfChanged(ref this.toleranceSettingForManual, value);
        }

        /// <summary>
        /// Gets the add target points command.
        /// </summary>
        /// <value>
        /// The add target points command.
        /// </value>
        public ReactiveCommand<Unit, Unit> AddTargetPointsCommand { get; }

        /// <summary>
        /// Gets the remove target points command.
        /// </summary>
        /// <value>
        /// The remove target points command.
        /// </value>
        public ReactiveCommand<Unit, Unit> RemoveTargetPointsCommand { get; }

        /// <summary>
        /// Gets or sets the target points.
        /// </summary>
        /// <value>
        /// The target points.
        /// </value>
        public List<IDailyAsBuiltPoint> TargetPoints
        {
            get => this.targetPoints;
            set => this.RaiseAndSetIfChanged(ref this.targetPoints, value);
        }

        /// <summary>
        /// Gets or sets the output file path.
        /// </summary>
        /// <value>
        /// The output file path.
        /// </value>
        public string OutputFilePath
        {
            get => this.outputFilePath;
            set => this.RaiseAndSetIfChanged(ref this.outputFilePath, value);
        }

        /// <summary>
        /// Gets a value indicating whether [does register manually and specify construction date].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [does register manually and specify construction date]; otherwise, <c>false</c>.
        /// </value>
        public bool DoesRegisterManuallyAndSpecifyConstructionDate => this.DoesRegisterManually == true && this.SpecifyConstructionDate == true;

        /// <summary>
        /// Gets a value indicating whether [does register manually and specify tolerance].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [does register manually and specify tolerance]; otherwise, <c>false</c>.
        /// </value>
        public bool DoesRegisterManuallyAndSpecifyTolerance => this.DoesRegisterManually == true && this.SpecifyTolerance == true;

        /// <summary>
        /// Gets a value indicating whether [does register automatically or dont specify tolerance].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [does register automatically or dont specify tolerance]; otherwise, <c>false</c>.
        /// </value>
        public bool DoesRegisterAutomaticallyOrDontSpecifyTolerance => this.DoesRegisterAutomatically == true || this.SpecifyTolerance == false;

        /// <summary>
        /// Checks if target point is valid.
        /// </summary>
        /// <value>
        /// The is valid target point.
        /// </value>
        public EntityValidationDelegate IsValidTargetPoint => this.OnIsValidTargetPoint;

        #region - Validator Methods -
        /// <summary>
        /// Validates the earthwork type is not null.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance has no errors; otherwise, <c>false</c>.
        /// </returns>
        private bool ValidateEarthworkTypeIsNotNull()
        {
            return this.ValidateProperty(nameof(this.EarthworkType), model => model.EarthworkType != null ? null : StrongTypedStringTable.DailyAsBuiltReportViewModel_NoEarthworkTypeIsSelected).NotifyOn(this.errorsEvent);
        }

        /// <summary>
        /// Validates the design surface serial number is not 0.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance has no errors; otherwise, <c>false</c>.
        /// </returns>
        private bool ValidateDesignSurfaceSerialNumberIsNotZero()
        {
            return this.ValidateProperty(nameof(this.DesignSurfaceSerialNumber), model => model.DesignSurfaceSerialNumber != 0 ? null : StrongTypedStringTable.DailyAsBuiltReportViewModel_NoDesignSurfaceIsSelected).NotifyOn(this.errorsEvent);
        }

        /// <summary>
        /// Validates the selected target points count is equal or greater than 1.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance has no errors; otherwise, <c>false</c>.
        /// </returns>
        private bool ValidateSelectedTargetPointsCountIsEqualOrGreaterThan1()
        {
            return this.ValidateProperty(nameof(this.SelectedTargetPoints), model => model.SelectedTargetPoints.Count() > 0 ? null : StrongTypedStringTable.DailyAsBuiltReportViewModel_NoTargetPointIsSelected).NotifyOn(this.errorsEvent);
        }

        /// <summary>
        /// Validates the crown tolerance setting for automatic is not null or empty.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance has no errors; otherwise, <c>false</c>.
        /// </returns>
        private bool ValidateCrownToleranceSettingForAutomaticIsNotNullOrEmpty()
        {
            return this.ValidateProperty(nameof(this.CrownToleranceSettingForAutomatic), model => model.CrownToleranceSettingForAutomatic.Length > 0 || model.DoesRegisterManuallyAndSpecifyTolerance == true ? null : StrongTypedStringTable.DailyAsBuiltReportViewModel_NoToleranceSettingIsSelected).NotifyOn(this.errorsEvent);
        }

        /// <summary>
        /// Validates the slope tolerance setting for automatic is not null or empty.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance has no errors; otherwise, <c>false</c>.
        /// </returns>
        private bool ValidateSlopeToleranceSettingForAutomaticIsNotNullOrEmpty()
        {
            return this.ValidateProperty(nameof(this.SlopeToleranceSettingForAutomatic), model => model.SlopeToleranceSettingForAutomatic.Length > 0 || model.DoesRegisterManuallyAndSpecifyTolerance == true ? null : StrongTypedStringTable.DailyAsBuiltReportViewModel_NoToleranceSettingIsSelected).NotifyOn(this.errorsEvent);
        }

        /// <summary>
        /// Validates the construction date is not default when specified.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance has no errors; otherwise, <c>false</c>.
        /// </returns>
        private bool ValidateConstructionDateIsNotDefaultWhenSpecified()
        {
            return this.ValidateProperty(nameof(this.ConstructionDate), model => !(model.DoesRegisterManuallyAndSpecifyConstructionDate) || model.ConstructionDate != default ? null : StrongTypedStringTable.DailyAsBuiltReportViewModel_NoConstructionDateIsSelected).NotifyOn(this.errorsEvent);
        }

        /// <summary>
        /// Validates the tolerance setting for manual is not null or empty.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance has no errors; otherwise, <c>false</c>.
        /// </returns>
        private bool ValidateToleranceSettingForManualIsNotNullOrEmpty()
        {
            return this.ValidateProperty(nameof(this.ToleranceSettingForManual), model => !(model.DoesRegisterManuallyAndSpecifyTolerance) || model.ToleranceSettingForManual.Length > 0 ? null : StrongTypedStringTable.DailyAsBuiltReportViewModel_NoToleranceSettingIsSelected).NotifyOn(this.errorsEvent);
        }

        /// <summary>
        /// Validates the target points count is equal or greater than 1.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance has no errors; otherwise, <c>false</c>.
        /// </returns>
        private bool ValidateTargetPointsCountIsEqualOrGreaterThan1()
        {
            return this.ValidateProperty(nameof(this.TargetPoints), model => model.TargetPoints.Count() > 0 ? null : StrongTypedStringTable.DailyAsBuiltReportViewModel_NoTargetPointsIsAdded).NotifyOn(this.errorsEvent);
        }

        /// <summary>
        /// Validates the dates with few points are fine in the table.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance has no errors; otherwise, <c>false</c>.
        /// </returns>
        private bool ValidateDatesWithFewPointsAreFineInTheTable()
        {
            if (this.clientSupport?.MessageBoxService == null)
            {
                return true;
            }

            var oldModel = this.GetSerializedModel();
            if (this.serializedModel != oldModel)
            {
                var warningMessage = string.Format(StrongTypedStringTable.DailyAsBuiltReportViewModel_ThereAreDatesWithFewPoints, FewPointsThreshold);
                if (this.clientSupport?.MessageBoxService?.ShowWarningOkCancel(warningMessage) != ButtonPressed.OK)
                {
                    return false;
                }
            }

            return true;
        }
        #endregion - Validator Methods -

        /// <summary>
        /// Validates this instance.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance has no errors; otherwise, <c>false</c>.
        /// </returns>
        private bool Validate()
        {
            if (this.ValidateSelectedTargetPointsCountIsEqualOrGreaterThan1() == false) { return false; }
            if (this.ValidateCrownToleranceSettingForAutomaticIsNotNullOrEmpty() == false) { return false; }
            if (this.ValidateSlopeToleranceSettingForAutomaticIsNotNullOrEmpty() == false) { return false; }
            if (this.DoesRegisterManually == true)
            {
                if (this.ValidateDesignSurfaceSerialNumberIsNotZero() == false) { return false; }
            }

            if (this.ValidateConstructionDateIsNotDefaultWhenSpecified() == false) { return false; }
            if (this.ValidateToleranceSettingForManualIsNotNullOrEmpty() == false) { return false; }
            return true;
        }

        /// <summary>
        /// Validates the removal of the target points.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance has no errors; otherwise, <c>false</c>.
        /// </returns>
        private bool ValidateRemoveTargetPoints()
        {
            if (this.ValidateSelectedTargetPointsCountIsEqualOrGreaterThan1() == false) { return false; }
            return true;
        }

        /// <summary>
        /// Validates the report availability.
        /// </summary>
        /// <returns>If validated.</returns>
        private bool ValidateReportAvailability()
        {
            if (this.ValidateEarthworkTypeIsNotNull() == false) { return false; }
            if (this.ValidateDesignSurfaceSerialNumberIsNotZero() == false) { return false; }
            if (this.ValidateTargetPointsCountIsEqualOrGreaterThan1() == false) { return false; }
            if (this.ValidateDatesWithFewPointsAreFineInTheTable() == false) { return false; }
            var targetOutputFile = this.gartebexClientSupport?.ReportSupport?.CreateReport(this.reportGUID) as IDailyAsBuiltReport;
            if (targetOutputFile == null)
            {
                this.clientSupport?.MessageBoxService?.ShowError(StrongTypedStringTable.CreateReportFailed);
                return false;
            }
            else if (targetOutputFile.ValidateExcelReportAvailability() == false)
            {
                this.clientSupport?.MessageBoxService?.ShowError(targetOutputFile.ErrorMessage);
                return false;
            }

            return true;
        }
        #endregion - Command Properties -
        #region - Receivers -

        /// <summary>
        /// Populates the earthwork type list.
        /// </summary>
        public void PopulateEarthworkTypeList()
        {
            string prevTolConstResurfacing;
            string prevTolSlopeResurfacing;
            string prevTolManual;

            var prevEarthworkType = this.EarthworkType;

            prevTolConstResurfacing = this.CrownToleranceSettingForAutomatic;
            prevTolSlopeResurfacing = this.SlopeToleranceSettingForAutomatic;
            prevTolManual = this.ToleranceSettingForManual;
            var prevPointTolerances = this.TargetPoints.Select(x => (x.PointSerialNumber, x.ToleranceSetting)).ToDictionary(x => x.PointSerialNumber);

            this.EarthworkTypeList = this.gartebexClientSupport?.StandardSettingSupport?.EarthworkItems?.ToList();

            if (prevEarthworkType != null)
            {
                this.EarthworkType = this.EarthworkTypeList?.FirstOrDefault(a => string.Equals(a.Name, prevEarthworkType.Name));
            }
            else
            {
                this.EarthworkType = this.EarthworkTypeList?.FirstOrDefault();
            }

            if ((prevEarthworkType != null) && (this.EarthworkType != null) && string.Equals(prevEarthworkType.Name, this.EarthworkType.Name))
            {
                if (this.ToleranceSettingList.Contains(prevTolConstResurfacing))
                {
                    this.CrownToleranceSettingForAutomatic = prevTolConstResurfacing;
                }

                if (this.ToleranceSettingList.Contains(prevTolSlopeResurfacing))
                {
                    this.SlopeToleranceSettingForAutomatic = prevTolSlopeResurfacing;
                }

                if (this.ToleranceSettingList.Contains(prevTolManual))
                {
                    this.ToleranceSettingForManual = prevTolManual;
                }

                var points = new List<IDailyAsBuiltPoint>();
                foreach (var point in this.TargetPoints)
                {
                    if (this.ToleranceSettingList.Any(a => a == prevPointTolerances[point.PointSerialNumber].Item2))
                    {
                        point.ToleranceSetting = prevPointTolerances[point.PointSerialNumber].Item2;
                    }

                    points.Add(point);
                }

                this.SortTargetPoints(points);
            }
        }

        /// <summary>
        /// Opens the earthwork settings dialog.
        /// </summary>
        public void OpenEarthworkSettingsDialog()
        {
            string selectedName = string.Empty;
            var isShowDialog = this.gartebexClientSupport?.DialogSupport?.ShowEarthworkSettiingsDialog(out selectedName);
            if (isShowDialog == true)
            {
                this.PopulateEarthworkTypeList();
                this.gartebexClientSupport?.StandardSettingSupport?.SaveSerializedFlag();
            }

            if (string.IsNullOrEmpty(selectedName) == false)
            {
                this.EarthworkType = this.EarthworkTypeList.FirstOrDefault(a => string.Equals(a.Name, selectedName));
            }
        }

        /// <summary>
        /// Opens the tolerance settings for manual dialog.
        /// </summary>
        public void OpenToleranceSettingsForManualDialog()
        {
            this.OpenToleranceSettingsDialog(a => this.ToleranceSettingForManual = a);
        }

        /// <summary>
        /// Opens the crown tolerance settings for automatic dialog.
        /// </summary>
        public void OpenCrownToleranceSettingsForAutomaticDialog()
        {
            this.OpenToleranceSettingsDialog(a => this.CrownToleranceSettingForAutomatic = a);
        }

        /// <summary>
        /// Opens the slope tolerance settings for automatic dialog.
        /// </summary>
        public void OpenSlopeToleranceSettingsForAutomaticDialog()
        {
            this.OpenToleranceSettingsDialog(a => this.SlopeToleranceSettingForAutomatic = a);
        }
        #endregion - Receivers -
        #region - Private Methods -

        /// <summary>
        /// Gets the earthwork item from given name.
        /// </summary>
        /// <param name="earthworkTypeName">Name of the earthwork type.</param>
        /// <returns>The Earthwork name.</returns>
        private IEarthworkItem GetEarthworkItem(string earthworkTypeName)
        {
            return this.EarthworkTypeList.FirstOrDefault(a => a.Name == earthworkTypeName);
        }

        /// <summary>
        /// Dates the only.
        /// </summary>
        /// <param name="t">The t.</param>
        /// <returns>Date only.</returns>
        private static DateTime DateOnly(DateTime t)
        {
            return new DateTime(t.Year, t.Month, t.Day);
        }

        /// <summary>
        /// Dates the only.
        /// </summary>
        /// <param name="s">The s string.</param>
        /// <returns>Date only.</returns>
        private static DateTime DateOnly(string s)
        {
            return DateOnly(DateTime.TryParse(s, out DateTime t) == true ? t : DateTime.Now);
        }

        /// <summary>
        /// Dateonlies the string.
        /// </summary>
        /// <param name="t">The t.</param>
        /// <returns>Date only string.</returns>
        private static string DateOnlyString(DateTime t)
        {
            return t.ToString();
        }

        /// <summary>
        /// Deserializes the model.
        /// </summary>
        /// <param name="serializedString">A string containing the models serial number.</param>
        private void DeserializeModel(string serializedString)
        {
            var project = this.clientSupport?.InputSettings?.AssumedProject;

            var typeList = this.gartebexClientSupport?.StandardSettingSupport?.ToleranceSettings?.ToList();

            var points = new List<IDailyAsBuiltPoint>();
            var pointCount = CommandSettings.GetInt32(serializedString + ".DailyAsBuiltPoint.Count", 0);
            for (int i = 0; i < pointCount; i++)
            {
                var newPoint = new DailyAsBuiltPoint
                {
                    Project = project,
                    PointSerialNumber = CommandSettings.GetUInt32(serializedString + $".DailyAsBuiltPoint[{i}]", 0),
                    ConstructionDate = DateOnly(CommandSettings.GetString(serializedString + $".DailyAsBuiltPoint[{i}].ConstructionDate", string.Empty)),
                    ToleranceSetting = CommandSettings.GetString(serializedString + $".DailyAsBuiltPoint[{i}].ToleranceSetting", string.Empty),
                    IsSlope = CommandSettings.GetBoolean(serializedString + $".DailyAsBuiltPoint[{i}].IsSlope", false)
                };

                if (((IProjectInternals)project).Concordance.Lookup(newPoint.PointSerialNumber) is Point)
                {
                    var setting = typeList?.Count() > 0 ? typeList.FirstOrDefault(a => a.Name == newPoint.ToleranceSetting) : null;
                    if (setting?.EarthworkItem?.Name == this.EarthworkType?.Name)
                    {
                        points.Add(newPoint);
                    }
                }
            }

            this.SortTargetPoints(points);
        }

        /// <summary>
        /// Serializes the model.
        /// </summary>
        /// <param name="serializedString">The serialized model.</param>
        private void SerializeModel(string serializedString)
        {
            this.CommandSettings.SetInt32(serializedString + ".DailyAsBuiltPoint.Count", this.TargetPoints.Count());
            for (int i = 0; i < this.TargetPoints.Count(); i++)
            {
                var point = this.TargetPoints[i];
                this.CommandSettings.SetUInt32(serializedString + $".DailyAsBuiltPoint[{i}]", point.PointSerialNumber);
                this.CommandSettings.SetString(serializedString + $".DailyAsBuiltPoint[{i}].ConstructionDate", DateOnlyString(point.ConstructionDate));
                this.CommandSettings.SetString(serializedString + $".DailyAsBuiltPoint[{i}].ToleranceSetting", point.ToleranceSetting);
                this.CommandSettings.SetBoolean(serializedString + $".DailyAsBuiltPoint[{i}].IsSlope", point.IsSlope);
            }
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        private void Initialize()
        {
            if (this.CommandSettings == null)
            {
                return;
            }

            this.LoadCommandSettings();
            this.serializedModel = this.CommandSettings.GetString(WarnedDatesSettingKey, string.Empty) ?? string.Empty;
            var earthworkTypeName = this.CommandSettings.GetString(EarthworkTypeSettingKey, string.Empty) ?? string.Empty;
            this.EarthworkType = this.GetEarthworkItem(earthworkTypeName);
            var constructionDateString = this.CommandSettings.GetString(ConstructionDateSettingKey, string.Empty) ?? string.Empty;
            this.ConstructionDate = DateOnly(constructionDateString);

            this.DeserializeModel(TargetPointsSettingKey);
        }

        /// <summary>
        /// Saves the serialized model.
        /// </summary>
        private void Uninitialize()
        {
            if (this.CommandSettings == null)
            {
                return;
            }

            this.SaveCommandSettings();
            this.serializedModel = this.GetSerializedModel();

            this.CommandSettings.SetString(WarnedDatesSettingKey, this.serializedModel);
            this.CommandSettings.SetString(EarthworkTypeSettingKey, this.EarthworkType?.Name ?? string.Empty);
            this.CommandSettings.SetString(ConstructionDateSettingKey, DateOnlyString(this.ConstructionDate));

            this.SerializeModel(TargetPointsSettingKey);
        }

        /// <summary>
        /// Gets the serialized model.
        /// </summary>
        /// <returns>The serialized model.</returns>
        private string GetSerializedModel()
        {
            var builder = new System.Text.StringBuilder();
            var dates = this.TargetPoints.GroupBy(x => x.ConstructionDate.Date).Where(x => x.Count() < FewPointsThreshold).Select(x => x.Key).OrderBy(x => x).ToList();
            foreach (var date in dates)
            {
                if (builder.Length > 0)
                {
                    builder.Append(",");
                }

                builder.Append(date.ToShortDateString());
            }

            return builder.ToString();
        }

        /// <summary>
        /// Opens the tolerance settings dialog.
        /// </summary>
        /// <param name="action">The empty string or the name of tolerance setting.</param>
        private void OpenToleranceSettingsDialog(Action<string> action)
        {
            var selectedName = string.Empty;
            var isShowDialog = this.gartebexClientSupport?.DialogSupport?.ShowToleranceSettiingsDialog(out selectedName);
            if (isShowDialog == true)
            {
                this.PopulateEarthworkTypeList();
                this.gartebexClientSupport?.StandardSettingSupport?.SaveSerializedFlag();
            }

            var settings = this.gartebexClientSupport?.StandardSettingSupport?.ToleranceSettings;
            var selectedSetting = settings?.Count() > 0 ? settings.FirstOrDefault(a => string.Equals(a.Name, selectedName)) : null;
            if (selectedSetting?.EarthworkItem != null)
            {
                this.EarthworkType = this.EarthworkTypeList.FirstOrDefault(a => string.Equals(a.Name, selectedSetting.EarthworkItem.Name));
            }

            if (string.IsNullOrEmpty(selectedName) == false)
            {
                action?.Invoke(selectedName);
            }
        }

        /// <summary>
        /// Fires when the earthwork type is changed.
        /// </summary>
        private void OnEarthworkTypeChanged()
        {
            string newTolConstResurfacing;
            string newTolSlopeResurfacing;
            string newTolManual;
            var toleranceSettingList = new List<string>();

            newTolConstResurfacing = string.Empty;
            newTolSlopeResurfacing = string.Empty;
            newTolManual = string.Empty;

            var prevPointTolerances = this.TargetPoints.Select(x => (x.PointSerialNumber, x.ToleranceSetting)).ToDictionary(x => x.PointSerialNumber);
            if (this.EarthworkType != null)
            {
                var typeList = this.gartebexClientSupport?.StandardSettingSupport?.ToleranceSettings;
                foreach (var setting in typeList)
                {
                    if (string.Equals(setting.EarthworkItem.Name, this.EarthworkType.Name))
                    {
                        toleranceSettingList.Add(setting.Name);

                        if (!setting.IsSlope)
                        {
                            if (string.IsNullOrEmpty(newTolConstResurfacing) || setting.Name == this.CrownToleranceSettingForAutomatic)
                            {
                                newTolConstResurfacing = setting.Name;
                            }
                        }

                        if (setting.IsSlope)
                        {
                            if (string.IsNullOrEmpty(newTolSlopeResurfacing) || setting.Name == this.SlopeToleranceSettingForAutomatic)
                            {
                                newTolSlopeResurfacing = setting.Name;
                            }
                        }

                        if (string.IsNullOrEmpty(newTolManual) || setting.Name == this.ToleranceSettingForManual)
                        {
                            newTolManual = setting.Name;
                        }
                    }
                }
            }

            this.ToleranceSettingList = toleranceSettingList;

            var points = new List<IDailyAsBuiltPoint>();
            foreach (var point in this.TargetPoints)
            {
                if (this.ToleranceSettingList.Any(a => a == prevPointTolerances[point.PointSerialNumber].Item2))
                {
                    point.ToleranceSetting = prevPointTolerances[point.PointSerialNumber].Item2;
                }
                else if (this.ToleranceSettingList.Any(a => a == point.ToleranceSetting) == false)
                {
                    point.ToleranceSetting = point.IsSlope == true ? newTolSlopeResurfacing : newTolConstResurfacing;
                }

                points.Add(point);
            }

            this.CrownToleranceSettingForAutomatic = newTolConstResurfacing;
            this.SlopeToleranceSettingForAutomatic = newTolSlopeResurfacing;
            this.ToleranceSettingForManual = newTolManual;
            this.SortTargetPoints(points);
        }

        /// <summary>
        /// Serializes the report.
        /// </summary>
        /// <param name="report">The report.</param>
        private void SerializeReport(IDailyAsBuiltReport report)
        {
            List<IToleranceSettings> toleranceSettingsList = new List<IToleranceSettings>();
            foreach (var toleranceSetting in this.gartebexClientSupport.StandardSettingSupport.ToleranceSettings)
            {
                toleranceSettingsList.Add(new ToleranceSettings()
                {
                    Protected = toleranceSetting.Protected,
                    Name = toleranceSetting.Name,
                    IsSlope = toleranceSetting.IsSlope,
                    Title = toleranceSetting.Title,
                    MaxAverageTolerance = toleranceSetting.MaxAverageTolerance,
                    MinAverageTolerance = toleranceSetting.MinAverageTolerance,
                    MaximumTolerance = toleranceSetting.MaximumTolerance,
                    MinimumTolerance = toleranceSetting.MinimumTolerance,
                    MinRequiredDataCount = toleranceSetting.MinRequiredDataCount,
                    MaxRejectableDataRatio = toleranceSetting.MaxRejectableDataRatio
                });
            }

            report.EarthworkTypeText = this.EarthworkType.Worktype;
            report.DesignSurfaceSerialNumber = this.DesignSurfaceSerialNumber;
            report.ToleranceSettingsList = toleranceSettingsList;
            report.TargetPointsList = this.TargetPoints;
            report.TypeText = this.EarthworkType.Type;
        }

        /// <summary>
        /// Asks the destination for file.
        /// </summary>
        /// <param name="outputFileName">Name of the output file.</param>
        /// <returns>
        /// If chosen a file.
        /// </returns>
        private bool AskDestinationForFile(out string outputFileName)
        {
            outputFileName = string.Empty;
            var sfd = this.clientSupport?.FileDialogService?.GetFileSaveDialog();

            sfd.Filter = StrongTypedStringTable.CreateReport_ExcelFilter;

            if (sfd.ShowDialog() != ButtonPressed.OK)
            {
                return false;
            }

            outputFileName = sfd.FileName;

            FileStream fs = null;
            try
            {
                if (File.Exists(outputFileName))
                {
                    fs = new FileStream(outputFileName, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                }

                this.OutputFilePath = outputFileName;
                return true;
            }
            catch
            {
                this.clientSupport?.MessageBoxService?.ShowError(StrongTypedStringTable.CreateReport_Error_CannotWriteToSaveFile);
                return false;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// Called when [create report command].
        /// </summary>
        private void OnCreateReportCommand()
        {
            if (this.ValidateReportAvailability() == false) 
            { 
                return; 
            }

            if (this.AskDestinationForFile(out string outputFileName) == false) 
            { 
                return; 
            }

            this.OutputFilePath = outputFileName;
            var succeeded = false;

            var project = this.clientSupport?.InputSettings?.AssumedProject;

            ITransactionControl transactionManager;

            transactionManager = project.TransactionManager;

            transactionManager.AddBeginMark(CommandGranularity.Create, this.commandCaption);

            using (var mc = new TransactMethodCall((ITransactionCollector)transactionManager))
            {
                var report = this.gartebexClientSupport?.ReportSupport?.CreateReport(this.reportGUID) as IDailyAsBuiltReport;

                this.SerializeReport(report);

                this.clientSupport?.MessageBoxService?.RunWithProgressDialog(this.commandCaption, async (progressObserver, token) =>
                {
                    succeeded = await report.CreateReport(this.OutputFilePath, progressObserver, token);
                    progressObserver.OnCompleted();
                });

                if (succeeded == true)
                {
                    this.Uninitialize();
                }

                if (string.IsNullOrEmpty(report.ErrorMessage) == false)
                {
                    this.clientSupport?.MessageBoxService?.ShowError(report.ErrorMessage);
                }
                else if (string.IsNullOrEmpty(report.InformationMessage) == false)
                {
                    this.clientSupport?.MessageBoxService?.ShowInformation(report.InformationMessage);
                }

                if (succeeded == true)
                {
                    mc.Commit();
                }
            }

            project.TransactionManager.AddEndMark(CommandGranularity.Create);

            if (succeeded == true)
            {
                this.clientSupport?.GlobalSelection?.ClearSelection();
                this.gartebexClientSupport?.ReportSupport?.ShellFileOpen(this.OutputFilePath);
                this.CloseCommand?.Execute().Subscribe();
            }
        }

        /// <summary>
        /// Called when [add target points command].
        /// </summary>
        private void OnAddTargetPointsCommand()
        {
            if (this.Validate() == false) { return; }

            var existingPoints = this.TargetPoints.Where(this.IsNotSelectedTargetPoint).ToList();
            var ignoredPoints = new List<uint>();
            IEnumerable<IDailyAsBuiltPoint> newPoints;
            if (this.DoesRegisterAutomatically == true)
            {
                newPoints = this.OnRegisterAutomationlly(this.SelectedTargetPoints, ignoredPoints);
            }
            else
            {
                var project = this.clientSupport?.InputSettings?.AssumedProject;
                var surface = ((IProjectInternals)project).Concordance.Lookup(this.DesignSurfaceSerialNumber) as Model3D;
                newPoints = new List<uint>(this.SelectedTargetPoints).Select(a =>
                {
                    var onSurface = IsPointOnSurface(project, surface, a, out bool isSlope);
                    if (onSurface == false)
                    {
                        ignoredPoints.Add(a);
                        return null;
                    }

                    DateTime constructionDate;
                    if (this.SpecifyConstructionDate == true)
                    {
                        constructionDate = this.ConstructionDate;
                    }
                    else
                    {
                        TryGetFirstObservationTime(project, a, out constructionDate);
                    }

                    var toleranceSetting = this.SpecifyTolerance == true
                        ? this.ToleranceSettingForManual
                        : isSlope == true ? this.SlopeToleranceSettingForAutomatic : this.CrownToleranceSettingForAutomatic;

                    return new DailyAsBuiltPoint
                    {
                        Project = project,
                        PointSerialNumber = a,
                        ConstructionDate = constructionDate,
                        ToleranceSetting = toleranceSetting,
                        IsSlope = isSlope
                    };
                })
                .Where(x => x != null).ToList();
            }

            this.SortTargetPoints(existingPoints.Concat(newPoints).ToList());

            if (ignoredPoints.Count() > 0)
            {
                var message = string.Format(StrongTypedStringTable.DailyAsBuiltReportViewModel_PointsWereIgnoredFormat, ignoredPoints.Count());
                this.clientSupport?.MessageBoxService?.ShowInformation(message);
            }
        }

        /// <summary>
        /// Called when [remove target points command].
        /// </summary>
        private void OnRemoveTargetPointsCommand()
        {
            if (this.ValidateRemoveTargetPoints() == false) { return; }

            this.SortTargetPoints(this.TargetPoints.Where(this.IsNotSelectedTargetPoint).ToList());
        }

        /// <summary>
        /// Sorts the target points.
        /// </summary>
        /// <param name="points">The points.</param>
        private void SortTargetPoints(List<IDailyAsBuiltPoint> points)
        {
            points.Sort((x, y) =>
            {
                if (x.ConstructionDate > y.ConstructionDate)
                {
                    return -1;
                }

                if (x.ConstructionDate < y.ConstructionDate)
                {
                    return 1;
                }

                return global::Brimeto.Vce.Interfaces.Point.Helpers.CompareId(x.PointID, y.PointID);
            });

            this.TargetPoints = points;
        }

        /// <summary>
        /// Called when [register automatically].
        /// </summary>
        /// <param name="serialNumbers">The serial numbers.</param>
        /// <param name="ignoredPoints">The ignored points.</param>
        /// <returns>The list of points.</returns>
        private IEnumerable<IDailyAsBuiltPoint> OnRegisterAutomationlly(List<uint> serialNumbers, List<uint> ignoredPoints)
        {
            var newPoints = new List<IDailyAsBuiltPoint>();
            var project = this.clientSupport?.InputSettings?.AssumedProject;
            var surface = ((IProjectInternals)project).Concordance.Lookup(this.DesignSurfaceSerialNumber) as Model3D;

            serialNumbers.ForEach(a =>
            {
                var point = ((IProjectInternals)project).Concordance.Lookup(a) as Point;
                if (point != null)
                {
                    if (point.Position.Is3D == false || surface.PickSurface(point.Position, out Point3D pos) == false)
                    {
                        ignoredPoints.Add(a);
                    }
                    else
                    {
                        if (DateTimeAndToleranceString(point.PointID, out var createDate, out var isSlope, out var toleranceStr) != false)
                        {
                            newPoints.Add(new DailyAsBuiltPoint
                            {
                                Project = project,
                                PointSerialNumber = a,
                                ConstructionDate = createDate,
                                ToleranceSetting = toleranceStr,
                                IsSlope = isSlope
                            });
                        }
                        else
                        {
                            ignoredPoints.Add(a);
                        }
                    }
                }
            });

            return newPoints;
        }

        /// <summary>
        /// Reads the construction date and the tolerance setting from the point ID.
        /// </summary>
        /// <param name="pointId">The point ID.</param>
        /// <param name="createDate">The construction date.</param>
        /// <param name="isSlope">A flag indicating whether the point is on the slope.</param>
        /// <param name="toleranceString">The tolerance setting.</param>
        /// <returns>
        ///   <c>true</c> if the point ID holds a date and a kind with a tolerance setting; otherwise, <c>false</c>.
        /// </returns>
        private bool DateTimeAndToleranceString(string pointId, out DateTime createDate, out bool isSlope, out string toleranceString)
        {
            createDate = DateOnly(DateTime.Now);
            isSlope = false;
            toleranceString = string.Empty;

            Func<char, bool> isDateSeparator = kind => kind == EmbeddedResources.LookupInt(14)
                || kind == EmbeddedResources.LookupInt(16)
                || kind == EmbeddedResources.LookupInt(15)
                || kind == EmbeddedResources.LookupInt(17);
            Func<char, bool> isTimeSeparator = kind => kind == EmbeddedResources.LookupInt(18) || kind == EmbeddedResources.LookupInt(19);

            var fullDateRegex = new Regex("");
            if (fullDateRegex.IsMatch(pointId))
            {
                var match = fullDateRegex.Match(pointId);
                if (int.TryParse(match.Groups[""].Value, out int year)
                    && int.TryParse(match.Groups[""].Value, out int month)
                    && int.TryParse(match.Groups[""].Value, out int day))
                {
                    var kind = char.ToUpper(match.Groups[""].Value[0]);
                    var isDate = isDateSeparator(kind);
                    isSlope = isTimeSeparator(kind);
                    if (isDate | isSlope)
                    {
                        toleranceString = isSlope ? this.SlopeToleranceSettingForAutomatic : this.CrownToleranceSettingForAutomatic;
                        if (string.IsNullOrEmpty(toleranceString) == false)
                        {
                            createDate = new DateTime(year, month, day);
                            return true;
                        }
                    }
                }
            }

            var monthDayRegex = new Regex("");
            if (monthDayRegex.IsMatch(pointId))
            {
                var match = monthDayRegex.Match(pointId);
                if (int.TryParse(match.Groups[""].Value, out int month)
                    && int.TryParse(match.Groups[""].Value, out int day))
                {
                    var kind = char.ToUpper(match.Groups[""].Value[0]);
                    var isDate = isDateSeparator(kind);
                    isSlope = isTimeSeparator(kind);
                    if (isDate | isSlope)
                    {
                        toleranceString = isSlope ? this.SlopeToleranceSettingForAutomatic : this.CrownToleranceSettingForAutomatic;
                        if (string.IsNullOrEmpty(toleranceString) == false)
                        {
                            var today = DateOnly(DateTime.Now);
                            int year;
                            if (today.Month > month)
                            {
                                year = today.Year;
                            }
                            else if (today.Month != month)
                            {
                                year = today.Year - 1;
                            }
                            else if (today.Day >= day)
                            {
                                year = today.Year;
                            }
                            else
                            {
                                year = today.Year - 1;
                            }

                            createDate = new DateTime(year, month, day);
                            return true;
                        }
                    }
                }
            }

            return false;
        }
        #endregion - Private Methods -

        #region - Local Methods -
        /// <summary>
        /// Determines whether the specified point lies on the surface.
        /// </summary>
        /// <param name="project">The project.</param>
        /// <param name="surface">The surface.</param>
        /// <param name="serialNumber">The serial number.</param>
        /// <param name="isSlope">A flag indicating whether the point is on the slope.</param>
        /// <returns>
        ///   <c>true</c> if the point is picked on the surface; otherwise, <c>false</c>.
        /// </returns>
        internal static bool IsPointOnSurface(IProject project, Model3D surface, uint serialNumber, out bool isSlope)
        {
            isSlope = false;
            if (((surface != null) && ((((IProjectInternals)project).Concordance.Lookup(serialNumber) as Point) != null)) == false)
            {
                return false;
            }

            var point = ((IProjectInternals)project).Concordance.Lookup(serialNumber) as Point;
            var p = point.Position;
            if (p.Is3D == false)
            {
                return false;
            }

            if (surface.PickSurface(point.Position, out Primitive primitive, out int triangleIndex, out byte triangleIVertex, out Point3D pickPos) == false)
            {
                return false;
            }

            if (triangleIndex < 0)
            {
                return false;
            }

            Point3D one = surface.GetVertexPoint(surface.GetTriangleIVertex(triangleIndex, 0));
            Point3D two = surface.GetVertexPoint(surface.GetTriangleIVertex(triangleIndex, 1));
            Point3D three = surface.GetVertexPoint(surface.GetTriangleIVertex(triangleIndex, 2));

            var plane = new Plane3D(ref one, ref two, ref three);
            var slope = Math.Abs((project.Units.VerticalAngle as VerticalAngle).Convert(VerticalAngleType.Ratio, plane.normal.Horizon, VerticalAngleType.Degree));
            isSlope = 0 <= slope && slope <= 15;
            return true;
        }

        /// <summary>
        /// Gets the construction date.
        /// </summary>
        /// <param name="project">The project.</param>
        /// <param name="serialNumber">The serial number.</param>
        /// <param name="createDate">The create date.</param>
        /// <returns>The result of observation found or not.</returns>
        internal static bool TryGetFirstObservationTime(IProject project, uint serialNumber, out DateTime createDate)
        {
            var point = ((IEnumerable)((IProjectInternals)project).Concordance.GetObserversOf(serialNumber))
                .OfType<RDTSObservation>()
                .Where(x => ((RDPoint)x).TimeStampLocal != DateTime.MinValue)
                .FirstOrDefault();

            createDate = DateOnly(point != null ? ((RDPoint)point).TimeStampLocal : DateTime.Now);
            return point == null;
        }

        /// <summary>
        /// Called when [is valid target point].
        /// </summary>
        /// <param name="serialNumber">The serial number.</param>
        /// <returns>If the target point is valid.</returns>
        private bool OnIsValidTargetPoint(uint serialNumber)
        {
            var project = this.clientSupport?.InputSettings?.AssumedProject;
            var entity = project != null ? ((IProjectInternals)project).Concordance.Lookup(serialNumber) : null;
            var point = entity as Point;
            var position = point != null ? point.Position : Point3D.Undefined;
            return position.Is3D;
        }

        /// <summary>
        /// Determines whether the point is not among the selected target points.
        /// </summary>
        /// <param name="point">The point.</param>
        /// <returns>If the point is not selected.</returns>
        private bool IsNotSelectedTargetPoint(IDailyAsBuiltPoint point)
        {
            return this.SelectedTargetPoints.Contains(point.PointSerialNumber) == false;
        }
        #endregion - Local Methods -
    }
}
