/*
 * Turns a selection of line-like entities into closed linestrings in two steps. Preview
 * (CreateRegions) feeds the boundaries of IPolyseg and Model3D entities into a RegionBuilder,
 * using the gap tolerance and minimum area. It turns each resulting region and each of its child
 * loops into a checked PartitionInfo row, then names rows from Text or MText entities that lie
 * inside them. Apply (CreateLinestrings) adds one closed linestring per checked row on the chosen
 * layer inside a single transaction, saves the remembered settings and closes the command.
 * Progress reporting and the wait cursor come from optional delegates, so both are skipped when
 * those delegates are null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data;
using Brimeto.Vce.Data.SdeStorage.ComponentCreators;
using Brimeto.Vce.Data.SdeStorage.PropertyModel.Defaults;
using Brimeto.Vce.Data.Wizard;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.Region;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.GraphicsEngine2D;
using Brimeto.Vce.Gst;
using Brimeto.Vce.HoopsGraphics;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.Geometry.CoordinateSystems;
using Brimeto.Vce.Interfaces.Graphics;
using Brimeto.Vce.Interfaces.Point;
using Brimeto.Vce.Interfaces.Services;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Units;
using Brimeto.Vce.UI.Commands.Core.SaveCurrentCoordinateSystem;
using Brimeto.Vce.UI.Commands.Core.Settings;
using Brimeto.Vce.UI.UIManagerCore;
using Brimeto.Vce.ViewModel;
using Brimeto.Vce.ViewModel.Construction;
using DTMSharpness = Brimeto.Vce.Data.Construction.DTMSharpness;


namespace GARTEBEX.UI.Commands
{
    /// <summary>
    /// Preview must run before Apply: Apply starts disabled and is enabled only when a Preview
    /// produces at least one partition.
    /// </summary>
    public class CreateClosedLinestringsFromLinesViewModel : CommandViewModelBase
    {
        #region Construtor
        /// <summary>
        /// createWaitCursorFunction may be null, because CreateWaitCursor checks for it.
        /// LoadCommandSettings runs after the defaults are assigned, so values from a previous
        /// session overwrite them.
        /// </summary>
        public CreateClosedLinestringsFromLinesViewModel(
            IProject project,
            IProjectInternals projectInternals,
            ICommandSettings settings,
            Action closeCommandAction,
            Func<IDisposable> createWaitCursorFunction)
            : base(project, projectInternals, closeCommandAction, settings)
        {
            // default values
            m_SelectedLayer = Layer.DefaultLayerIndex;
            // An empty selection makes ValidateEntities fail until the caller assigns real entity
            // serials.
            m_Entities = new uint[0];
            m_MultipleTextEntities = new HashSet<uint>();
            m_GapTolerance = 0.0;
            m_MinimumArea = 0.0;
            // The sortable list type lets a bound grid sort rows by clicking column headers; each
            // Preview replaces this instance.
            m_PartitionsList = new SortableBindingList();
            m_AutomaticPan = false;
            m_CreateWaitCursorFunction = createWaitCursorFunction;
            this.ApplyCommand.Enabled = false;

            // load previous settings for all [RememberThisSetting] properties marked in the BindableViewModel class from the previous session
            this.LoadCommandSettings();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Each setter here compares the old and new values with object.Equals and returns early
        /// when they are equal, so PropertyChanged is raised only on a real change.
        /// </summary>
        [RememberThisSetting("CreateClosedLinestringsFromLines_Layer")]
        public uint SelectedLayer
        {
            get { return m_SelectedLayer; }
            set
            {
                if(object.Equals(m_SelectedLayer, value))
                { return; }

                m_SelectedLayer = value;
                OnPropertyChanged("SelectedLayer");
            }
        }

        /// <summary>
        /// Holds serial numbers that CreateRegions resolves through the project's Concordance. For
        /// list values object.Equals compares references, so changing the same list in place and
        /// reassigning it raises no notification.
        /// </summary>
        [CustomValidation(typeof(CreateClosedLinestringsFromLinesViewModel), "ValidateEntities")]
        public IList<uint> Entities
        {
            get { return m_Entities; }
            set
            {
                if(object.Equals(m_Entities, value))
                    return;

                m_Entities = value;
                OnPropertyChanged("Entities");
            }
        }

        /// <summary>
        /// Filled by CreateRegions with the serials of text entities whose target partition already
        /// had a name; it is replaced by a new set on each Preview.
        /// </summary>
        public HashSet<uint> MultipleTextEntities
        {
            get { return m_MultipleTextEntities; }
            private set { m_MultipleTextEntities = value; }
        }

        /// <summary>
        /// Passed to the RegionBuilder as PolysegExtensionDistance; negative values are rejected by
        /// ValidateGapTolerance.
        /// </summary>
        [RememberThisSetting("CreateClosedLinestringsFromLines_GapTolerance")]
        [CustomValidation(typeof(CreateClosedLinestringsFromLinesViewModel), "ValidateGapTolerance")]
        public double GapTolerance
        {
            get { return m_GapTolerance; }
            set
            {
                if(object.Equals(m_GapTolerance, value))
                    return;

                m_GapTolerance = value;
                OnPropertyChanged("GapTolerance");
            }                        
        }

        /// <summary>
        /// Entered in the project's displayed area unit and converted to square meters before it
        /// becomes the builder's minimum allowable area.
        /// </summary>
        [RememberThisSetting("CreateClosedLinestringsFromLines_MinimumArea")]
        [CustomValidation(typeof(CreateClosedLinestringsFromLinesViewModel), "ValidateMinimumArea")]
        public double MinimumArea
        {
            get { return m_MinimumArea; }
            set
            {
                if(object.Equals(m_MinimumArea, value))
                    return;

                m_MinimumArea = value;
                OnPropertyChanged("MinimumArea");
            }
        }

        /// <summary>
        /// This rule runs only during Preview's full Validate call, because Apply validates
        /// Entities alone.
        /// </summary>
        [CustomValidation(typeof(CreateClosedLinestringsFromLinesViewModel), "ValidatePartitionsList")]
        public IList<PartitionInfo> PartitionsList
        {
            get { return m_PartitionsList; }
            set
            {
                if(object.Equals(m_PartitionsList, value))
                    return;

                m_PartitionsList = value;
                OnPropertyChanged("PartitionsList");
            }
        }

        [RememberThisSetting("CreateClosedLinestringsFromLines_AutomaticPan")]
        public bool AutomaticPan
        {
            get { return m_AutomaticPan; }
            set
            {
                if(object.Equals(m_AutomaticPan, value))
                    return;

                m_AutomaticPan = value;
                OnPropertyChanged("AutomaticPan");
            }
        }

        /// <summary>
        /// The CanExecute delegates are read only when the matching command is first created
        /// lazily, so assigning one after its command property has been accessed has no effect.
        /// </summary>
        public Func<bool> CanExecutePreviewFunction
        {
            get { return m_CanExecutePreviewFunction; }
            set { m_CanExecutePreviewFunction = value; }
        }

        public Func<bool> CanExecuteApplyFunction
        {
            get { return m_CanExecuteApplyFunction; }
            set { m_CanExecuteApplyFunction = value; }
        }

        public Func<bool> CanExecuteCloseFunction
        {
            get { return m_CanExecuteCloseFunction; }
            set { m_CanExecuteCloseFunction = value; }
        }

        /// <summary>
        /// Called as (message, current step, total steps). CreateProgress skips it when it is null,
        /// and a call with an empty message and 0 of 0 clears the display.
        /// </summary>
        public Action<string, int, int> ProgressAction
        {
            get { return m_ProgressAction; }
            set { m_ProgressAction = value; }
        }
        #endregion

        #region PartitionInfo
        /// <summary>
        /// One candidate boundary shown to the user. Area is the raw value from the region, used
        /// for sorting and for picking the smallest containing partition, while AreaText is only
        /// its formatted form.
        /// </summary>
        public class PartitionInfo
        {
            private readonly IProject m_Project;

            public string Name { get; set; }
            public double Area { get; set; }

            public string AreaText
            {
                get
                {
                    // The cast assumes the project's area unit is the Area class; any other
                    // implementation would throw InvalidCastException here.
                    Area areaUnits = (Area)m_Project.Units.Area;
                    return areaUnits.Format(this.Area, areaUnits.Properties);
                }
            }


            public PolySeg Boundary { get; set; }
            public bool Checked { get; set; }

            public PartitionInfo(IProject _project, string _name, double _area, PolySeg _boundary, bool _checked)
            { 
                m_Project = _project;
                Checked = _checked;
                Name = _name; 
                Boundary = _boundary;
                Area = _area;
            }
        }
        #endregion

        #region PartitionInfo class  (SORTING)
        /// <summary>
        /// A BindingList that sorts its underlying List in place for the three bound columns and
        /// tells bound controls to reload the whole list.
        /// </summary>
        private class SortableBindingList : BindingList<PartitionInfo>
        {
            private ListSortDirection m_SortDirection;
            private PropertyDescriptor m_SortProperty;
            private bool m_IsSorted = false;

            protected override bool IsSortedCore
            {
                get { return m_IsSorted; }
            }

            protected override ListSortDirection SortDirectionCore
            {
                get { return m_SortDirection; }
            }

            protected override PropertyDescriptor SortPropertyCore
            {
                get { return m_SortProperty; }
            }

            public void Sort()
            {
                ApplySortCore(null, ListSortDirection.Ascending);
            }

            protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
            {
                m_SortProperty = prop;
                m_SortDirection = direction;
                m_IsSorted = false;
                // Items is the wrapped IList. If it is not a List<PartitionInfo>, nothing is
                // sorted and IsSortedCore stays false, but the reset event is still raised.
                List<PartitionInfo> itemsList = this.Items as List<PartitionInfo>;

                if(itemsList != null)
                {
                    m_IsSorted = true;
                    // Sorting the AreaText column orders rows by the numeric Area, not by the
                    // formatted string. Any other column leaves the order unchanged and reports
                    // the list as unsorted.
                    switch(prop.Name)
                    {
                        case "Name":
                            itemsList.Sort(SortByName);
                            break;
                        case "AreaText":
                            itemsList.Sort(SortByArea);
                            break;
                        case "Checked":
                            itemsList.Sort(SortByChecked);
                            break;
                        default:
                            m_IsSorted = false;
                            break;
                    }
                }

                // A Reset with index -1 makes bound controls refresh every row, because the items
                // were reordered without per-item events.
                OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
            }

            protected override bool SupportsSortingCore
            {
                get { return true; }
            }

            protected override void RemoveSortCore()
            {
                base.RemoveSortCore();
            }

            #region Sort methods
            /// <summary>
            /// Each sort uses its column first, then the other two fields as tie-breakers. Each
            /// Compare method applies the direction itself, so the tie-breaks follow the same
            /// direction as the main key.
            /// </summary>
            private int SortByName(PartitionInfo a, PartitionInfo b)
            {
                int cmp = CompareName(a, b);
                
                if(cmp == 0)
                {
                    cmp = CompareArea(a, b);

                    if(cmp == 0)
                    {
                        cmp = CompareChecked(a, b);
                    }
                }

                return cmp;
            }

            private int SortByArea(PartitionInfo a, PartitionInfo b)
            {
                int cmp = CompareArea(a, b);

                if(cmp == 0)
                {
                    cmp = CompareName(a, b);

                    if(cmp == 0)
                    {
                        cmp = CompareChecked(a, b);
                    }
                }

                return cmp;
            }

            private int SortByChecked(PartitionInfo a, PartitionInfo b)
            {
                int cmp = CompareChecked(a, b);

                if(cmp == 0)
                {
                    cmp = CompareName(a, b);

                    if (cmp == 0)
                    {
                        cmp = CompareArea(a, b);
                    }
                }

                return cmp;
            }

            /// <summary>
            /// Negates the comparison for descending order, for example 1 becomes -1, which
            /// reverses the List.Sort order.
            /// </summary>
            private int ConsiderDirection(int a)
            {
                if(ListSortDirection.Ascending != this.m_SortDirection)
                {
                    return -a;
                }

                return a;
            }
            #endregion

            #region Compare methods
            /// <summary>
            /// An empty name sorts before a non-empty one in both directions, because these two
            /// early returns bypass ConsiderDirection. For example, when sorting descending with a
            /// empty and b named "A", this returns -1 and a still comes first.
            /// </summary>
            private int CompareName(PartitionInfo a, PartitionInfo b)
            {
                if(String.IsNullOrEmpty(a.Name) && !String.IsNullOrEmpty(b.Name))
                    return -1;

                if(!String.IsNullOrEmpty(a.Name) && String.IsNullOrEmpty(b.Name))
                    return 1;

                // When both names are empty or both are present, the comparison is delegated to
                // Helpers.CompareId and then adjusted for direction.
                return ConsiderDirection(Brimeto.Vce.Interfaces.Point.Helpers.CompareId(a.Name, b.Name));
            }

            /// <summary>
            /// Exact floating-point comparison: only identical areas tie, which passes control to
            /// the next tie-breaker.
            /// </summary>
            private int CompareArea(PartitionInfo a, PartitionInfo b)
            {
                int retVal = 0;

                if(a.Area < b.Area)
                    retVal = -1;
                else if(a.Area > b.Area)
                    retVal = 1;

                return ConsiderDirection(retVal);
            }

            /// <summary>
            /// In ascending order, unchecked rows come before checked ones.
            /// </summary>
            private int CompareChecked(PartitionInfo a, PartitionInfo b)
            {
                int retVal = 0;

                if(!a.Checked && b.Checked)
                    retVal = -1;
                else if(a.Checked && !b.Checked)
                    retVal = 1;

                return ConsiderDirection(retVal);
            }
            #endregion
        }
        #endregion

        #region CommandsList
        /// <summary>
        /// The command is created once on first access; its delegate reads the fields current at
        /// run time, not at creation.
        /// </summary>
        public BindableCommand PreviewCommand
        {
            get
            {
                return m_PreviewCommand ??
                    (m_PreviewCommand = new BindableCommand(StrongTypedStringTable.AutoBinder_Command_Preview, true,
                        () =>
                        {
                            // invoke all [Required] and [CustomValidation] methods
                            this.Validate();

                            if(this.HasErrors)
                            { return; }

                            // CreateRegions replaces PartitionsList, so Apply is enabled only if
                            // this run found partitions. For example, a selection containing only
                            // text yields no polysegs, an empty list, and Apply stays disabled.
                            CreateRegions();
                            ApplyCommand.Enabled = m_PartitionsList.Count > 0;
                        },
                        m_CanExecutePreviewFunction));
            }
        }

        public BindableCommand ApplyCommand
        {
            get
            {
                return m_ApplyCommand ??
                    (m_ApplyCommand = new BindableCommand(StrongTypedStringTable.AutoBinder_Command_Apply, true,
                    () =>
                    {
                        // invoke all [Required] and [CustomValidation] methods
                        this.Validate("Entities");

                        if(this.HasErrors)
                        { return; }

                        CreateLinestrings();
                        // The command closes right after the linestrings are created, including
                        // when the method returns early without a WorldView.
                        m_CloseCommandAction();
                    },
                    m_CanExecuteApplyFunction));
            }
        }

        public BindableCommand CloseCommand
        {
            get
            {
                return m_CloseCommand ??
                    (m_CloseCommand = new BindableCommand(StrongTypedStringTable.AutoBinder_Command_Close, true,
                    () =>
                    {
                        m_CloseCommandAction();
                    },
                    m_CanExecuteCloseFunction));
            }
        }
        #endregion

        #region Methods
        #region IsValidEntity
        /// <summary>
        /// Accepts the entity types that CreateRegions uses: IPolyseg and Model3D supply
        /// boundaries, while Text and MText supply partition names. Any other type, or a serial the
        /// Concordance does not resolve to one of these, returns false.
        /// </summary>
        public bool IsValidEntity(uint entitySerial)
        {
            ISnapIn entity = ((IProjectInternals)MyProject).Concordance.Lookup(entitySerial);

            if(entity is IPolyseg ||
               entity is Model3D ||
               entity is Text ||
               entity is MText)
            {
                 return true;
            }

            return false;
        }
        #endregion

        #region Validation methods
        /// <summary>
        /// The static signature is the one CustomValidation requires; obj is ignored and the view
        /// model is read from context.ObjectInstance.
        /// </summary>
        public static ValidationResult ValidateEntities(object obj, ValidationContext context)
        {
            if(((CreateClosedLinestringsFromLinesViewModel)context.ObjectInstance).Entities.Count == 0)
            {
                return new ValidationResult(StrongTypedStringTable.CreateClosedLinestringsFromLines_EntitiesNotSelected,
                    new[] { "Entities" });
            }

            return ValidationResult.Success;
        }

        public static ValidationResult ValidateGapTolerance(object obj, ValidationContext context)
        {
            if(((CreateClosedLinestringsFromLinesViewModel)context.ObjectInstance).GapTolerance < 0.0d)
            {
                return new ValidationResult(StrongTypedStringTable.CreateClosedLinestringsFromLines_GapMustBeEqualOrGreaterThanZero,
                    new[] { "GapTolerance" });
            }

            return ValidationResult.Success;
        }

        public static ValidationResult ValidateMinimumArea(object obj, ValidationContext context)
        {
            if(((CreateClosedLinestringsFromLinesViewModel)context.ObjectInstance).MinimumArea < 0.0d)
            {
                return new ValidationResult(StrongTypedStringTable.CreateClosedLinestringsFromLines_MinimumAreaMustBeEqualOrGreaterThanZero,
                    new[] { "MinimumArea" });
            }

            return ValidationResult.Success;
        }

        /// <summary>
        /// An empty list passes, so the first Preview is not blocked. Once rows exist, at least one
        /// must be checked, which means unchecking every row from an earlier Preview makes the next
        /// Preview fail validation.
        /// </summary>
        public static ValidationResult ValidatePartitionsList(object obj, ValidationContext context)
        {
            var viewModel = ((CreateClosedLinestringsFromLinesViewModel)context.ObjectInstance);

            if(viewModel.PartitionsList.Count > 0)
            {
                if(viewModel.PartitionsList.Any(x => x.Checked == true))
                {
                    return ValidationResult.Success;
                }
                else
                {
                    return new ValidationResult(StrongTypedStringTable.CreateClosedLinestringsFromLines_ThereIsNoCheckedPartitions,
                        new[] { "PartitionsList" });
                }
            }

            return ValidationResult.Success;
        }
        #endregion
        #endregion
        #region PrivateMethods
        /// <summary>
        /// Returning null is allowed because a using statement accepts a null resource and simply
        /// skips disposal.
        /// </summary>
        private IDisposable CreateWaitCursor()
        {
            if(m_CreateWaitCursorFunction == null)
            {
                return null;
            }

            return m_CreateWaitCursorFunction();
        }

        /// <summary>
        /// Returns without doing anything when the project has no WorldView. Otherwise all
        /// additions sit between one pair of file-granularity undo marks and one
        /// TransactMethodCall.
        /// </summary>
        private void CreateLinestrings()
        {
            IProject proj = MyProject;

            var view = proj.GetMemberContainer(MandatoryContainers.WorldView) as WorldView;

            if(view == null)
            {
                return;
            }

            string progressMessage = StrongTypedStringTable.CreateClosedLinestringsFromLines_CreatingLinestrings;
            // The 30-step total is only the starting display; the loop below reports progress
            // against the real count of checked partitions.
            CreateProgress(progressMessage, 0, PROGRESSBAR_STEPS);

            using(CreateWaitCursor())
            {                
                var tcontrol = proj.TransactionManager;

                tcontrol.AddBeginMark(CommandGranularity.File, StrongTypedStringTable.CreateClosedLinestringsFromLines_Caption);
                using(var transMethod = new TransactMethodCall((ITransactionCollector)tcontrol))
                {
                    try
                    {
                        // Pausing the graphics cache while entities are added and resuming it in
                        // the finally block keeps the view from updating for each new linestring,
                        // even when an exception is thrown.
                        view.PauseGraphicsCache(true);
                        // This is a deferred query, so Count and the foreach each walk
                        // PartitionsList; the list must not change in between.
                        var partitionsToAdd = PartitionsList.Where(x => x.Checked);
                        int progress = 0;
                        int total = partitionsToAdd.Count();
                        foreach(var partInfo in partitionsToAdd)
                        {
                            CreateProgress(progressMessage, ++progress, total);
                            Linestring line = view.Add(typeof(Linestring)) as Linestring;
                            line.Name = partInfo.Name;
                            line.Layer = m_SelectedLayer;
                            // Every created linestring gets the same fixed sharpness, and Closed
                            // is set only after the boundary has been appended.
                            line.Sharpness = DTMSharpness.Sharpness_600;
                            line.Append(partInfo.Boundary, null, true, true);
                            line.Closed = true;
                        }

                        // save current settings as defaults for next session
                        this.SaveCommandSettings();
                    }
                    finally
                    {
                        view.PauseGraphicsCache(false);
                    }

                    // Commit comes after the finally block, so an exception during creation skips
                    // it and leaves the transaction uncommitted when it is disposed.
                    transMethod.Commit();
                }
                tcontrol.AddEndMark(CommandGranularity.File);
            }
            // The empty message with 0 of 0 clears the progress display once creation has
            // finished.
            CreateProgress(string.Empty, 0, 0); //Cleaning
        }

        private void CreateProgress(string message, int steps, int total)
        {
            var progressAction = ProgressAction;
            if(progressAction == null)
                return;
            progressAction(message, steps, total);
        }
        /// <summary>
        /// Only TextEntity instances produce a string; anything else returns empty, which makes
        /// CreateRegions skip that entity.
        /// </summary>
        private static string GetString(ISnapIn geom)
        {
            var result = string.Empty;
            if(geom is TextEntity text)
            {
                // The text metrics service is resolved from the global server each call so that
                // the CAD formatting in TextString can be reduced to plain text.
                result = TextUtilities.GetPlainStringFromCADText(text.TextString, ((IManageLifetimeScope)Server.TheServer).ResolveService<IQueryTextMetrics>());
            }
            return result;
        }
        /// <summary>
        /// Returns Point3D.Undefined unless a Text has exactly one intersection polyseg, in which
        /// case the point output of its Area call is used, or an MText returns exactly 10 corner
        /// points, in which case the mean of the first two is used. Callers skip undefined points.
        /// </summary>
        private static Point3D GetPoint(ISnapIn geom)
        {
            var result = Point3D.Undefined;
            if(geom is Text entity)
            {
                var polysegs = entity.GetIntersectionPolysegs();
                if(polysegs != null)
                {
                    if(polysegs.Length == 1)
                    {
                        polysegs[0].Area(out _, out result, out _);                        
                    }
                }    
            }else if(geom is MText mentity)
            {
                var pts = mentity.GetFourCorners();
                if(pts != null && pts.Length == 10)
                {
                    result = Point3D.MeanValue(pts[0], pts[1]);
                }
            }
            return result;
        }
        #region Create Regions
        /// <summary>
        /// Rebuilds the partition list from the current selection. Boundaries are collected first
        /// and the regions built, then text entities are matched to partitions by point
        /// containment, and the finished list is assigned through the property so bindings are
        /// notified.
        /// </summary>
        private void CreateRegions()
        {
            IProject proj = MyProject;

            string progressMessage = StrongTypedStringTable.CreateClosedLinestringsFromLines_SettingNames;
            string computingMessage = StrongTypedStringTable.CreateClosedLinestringsFromLines_ComputingPartitions;
            var partitions = new SortableBindingList();
            var unit = proj.Units.Area as Brimeto.Vce.Units.Area;
            RegionBuilder regionBuilder = new RegionBuilder();
            regionBuilder.PolysegExtensionDistance = m_GapTolerance;
            // The user value is in the displayed area unit and is converted to square meters for
            // the builder, so with hectares displayed a value of 1 becomes 10000.
            regionBuilder.MinimumAllowableArea = unit.Convert(unit.DisplayType, m_MinimumArea, AreaType.SquareMeters);
            regionBuilder.ProximityTestingLevel = ProximityLevel.Precise;
            CreateProgress(computingMessage, 0, PROGRESSBAR_STEPS);
            using(CreateWaitCursor())
            {
                // The Concordance lookups are deferred, so they run once for Count and again for
                // the foreach; entities of other types become null and are filtered out.
                IEnumerable<ISnapIn> selection = Entities.Select(a => {
                    var geo = ((IProjectInternals)proj).Concordance.Lookup(a);
                    if(geo is IPolyseg || geo is Model3D)
                        return geo;
                    return null;
                }).Where(x => x != null);
                int progress = 0;
                int total = selection.Count();

                foreach(var ent in selection)
                {
                    CreateProgress(computingMessage, ++progress, total);
                    if(ent is IPolyseg lineEnt)
                    {
                        var polyline = lineEnt.ComputePolySeg();
                        // Null polysegs and those with fewer than two nodes cannot bound anything
                        // and are skipped.
                        if(polyline != null && polyline.NumberOfNodes > 1)
                        {
                            if(polyline.HasCurves(false))
                            {
                                // Before add the polyline to the boundary, treat the spirals
                                var settings = Model3DCompSettings.ProvideSettingsObject(proj);
                                // Linearizing works on a clone so that the object returned by
                                // ComputePolySeg is not altered; the entity's own geometry stays
                                // unchanged.
                                polyline = polyline.Clone() as PolySeg;
                                polyline.LinearizeSpirals(settings.HorzProximityTolerance);
                            }
                            regionBuilder.Add(polyline);
                        }
                    }
                    else if(ent is Model3D material)
                    {
                        // For a material, the boundary polysegs extracted as a region are fed in,
                        // not the model itself.
                        var status = Model3DTools.ExtractMaterialBoundariesAsRegion(material, false);
                        foreach(var polyseg in status.GetOriginalPolysegs)
                        {
                            regionBuilder.Add(polyseg);
                        }
                    }
                }

                var multipleTextEntities = new HashSet<uint>();
                // With no boundaries there is nothing to build, so both lists are replaced with
                // empty ones and Apply stays disabled.
                if(regionBuilder.GetOriginalPolysegs.Count == 0)
                {
                    PartitionsList = partitions;
                    MultipleTextEntities = multipleTextEntities;
                    return;
                }
                regionBuilder.Build();

                // Each region adds its flattened outer boundary plus one row per child loop, all
                // checked and unnamed. For example, a ring-shaped area gives two rows: the outer
                // boundary and its hole.
                foreach(var region in regionBuilder.Regions())
                {
                    var partition = RegionFlattener.Flatten(region);
                    partitions.Add(new PartitionInfo(proj, string.Empty, region.Area(), partition, true));
                    foreach(var hloop in region.ChildRegions_Union())
                    {
                        var part = hloop.AreaPolyseg();
                        partitions.Add(new PartitionInfo(proj, string.Empty, hloop.Area(), part, true));
                    }
                }

                CreateProgress(progressMessage, 0, PROGRESSBAR_STEPS);
                string name = string.Empty;

                IEnumerable<ISnapIn> textSelection = Entities.Select(a => {
                    var geo = ((IProjectInternals)proj).Concordance.Lookup(a);
                    //Text or MText with text -> Name of region
                    if(geo is Text || geo is MText)
                        return geo;
                    return null;
                }).Where(x => x != null);
                progress = 0;
                total = textSelection.Count();
                foreach(var ent in textSelection)
                {
                    CreateProgress(progressMessage, ++progress, total);
                    name = GetString(ent);
                    if (string.IsNullOrEmpty(name))
                        continue;
                    var point = GetPoint(ent);
                    if (point.IsUndefined)
                        continue;
                    // Among partitions that strictly contain the point, the smallest area wins, so
                    // a label inside a hole names the hole row rather than the enclosing outer
                    // row. A point exactly on a boundary matches nothing.
                    var partitionOut = partitions.Where(a => a.Boundary.PointInPolyseg(point) == Brimeto.Gee.PolysegPointContainment.Inside).OrderBy(x => x.Area).FirstOrDefault();
                    if(partitionOut != null)
                    {
                        // The first text, in Entities order, names the partition. Every later text
                        // that lands in the same partition is recorded in multipleTextEntities
                        // instead of renaming it.
                        if(string.IsNullOrEmpty(partitionOut.Name))
                            partitionOut.Name = name;
                        else
                            multipleTextEntities.Add(ent.SerialNumber);
                    }
                }
                MultipleTextEntities = multipleTextEntities;
            }
            CreateProgress(string.Empty, 0, 0); //Cleaning
            // The list is assigned through the property, so PropertyChanged fires and a bound grid
            // shows the new rows.
            PartitionsList = partitions;
        }
        #endregion
        #endregion

        #region Fields
        private IList<PartitionInfo> m_PartitionsList;
        /// <summary>
        /// The initial progress total, used before the real number of items is known.
        /// </summary>
        private const int PROGRESSBAR_STEPS = 30;
        private readonly Func<IDisposable> m_CreateWaitCursorFunction;

        private bool m_AutomaticPan;

        private uint m_SelectedLayer;
        private IList<uint> m_Entities;
      
        private double m_GapTolerance;
        private double m_MinimumArea;

        private Func<bool> m_CanExecutePreviewFunction;
        private Func<bool> m_CanExecuteApplyFunction;
        private Func<bool> m_CanExecuteCloseFunction;

        private Action<string, int, int> m_ProgressAction;

        private BindableCommand m_PreviewCommand;
        private BindableCommand m_ApplyCommand;
        private BindableCommand m_CloseCommand;

        private HashSet<uint> m_MultipleTextEntities;
        #endregion
    }
}
