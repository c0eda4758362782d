/*
 * Keeps a picker's list of model entities in step with the input project, the chosen entity types
 * and the model's add, edit and delete events, and lets the user pick an entity graphically in a
 * view. EntityPickerController builds the list in a SortedList whose keys are EntityWrapper
 * objects and whose values are serial numbers, then asks the ISupportEntityPicker host to
 * repopulate and restore its selection. A ReactiveUI pipeline rebuilds the whole list when the
 * project stream emits or when a filter property changes, while model events patch single entries.
 * Loaded and Unloaded callbacks set up and tear down these subscriptions. Most mouse and control
 * members pass straight through to a MouseInputComponent or to the forwarded ICustomControl.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using Autofac;
using ReactiveUI;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Configuration;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Query;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.PlanSet;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Combines its own list and filter logic with behaviour taken from a MouseInputComponent built
    /// in the constructor, which serves both as the mouse-function and the mouse-property target,
    /// and from a custom control supplied by the caller.
    /// </summary>
    public class EntityPickerController : ReactiveObject, IAllowMouseInput, ISupportMouseInput,
        IMouseInputProperties, ICustomControl, IEntityPickerControl
    {
        /// <summary>
        /// Holds the dispose calls for both subscriptions made in InterestedInProjectChanging,
        /// chained with +=, so one Invoke ends both.
        /// </summary>
        private System.Action _projectSubscriptionDisposeAction;
        /// <summary>
        /// Non-null while the watch on InputProjectObservable is active;
        /// InterestedInLoadedAndUnloaded uses it as the guard against subscribing twice.
        /// </summary>
        private System.Action _mouseInputSubscriptionDisposeAction;
        /// <summary>
        /// Run after a graphical pick when AutoTab is on, so focus moves on to the next input.
        /// </summary>
        private System.Action _nextControlAction;

        private readonly IClientSupport _clientSupport;
        private readonly IAllowMouseInput _mouseFunctions;
        private readonly IMouseInputProperties _mouseInputProperties;
        private readonly ICustomControl _customControlForwarding;
        private readonly ISupportEntityPicker _entityPickerSupport;

        /// <summary>
        /// Serial number of the container to search; 0 and uint.MaxValue have their own handling in
        /// ReloadEntityCollection.
        /// </summary>
        private uint _searchContainer;

        /// <summary>
        /// When set, this supplies the candidate entities instead of the container search, and also
        /// limits every filter check to the entities it returns.
        /// </summary>
        private Func<IProject, IEnumerable<ISnapIn>> _getEntities;
        /// <summary>
        /// Turns a pick in a view into an entity; rebuilt for the current EntityType on load and on
        /// each selection-driven reload.
        /// </summary>
        private SelectEntityWithPick _selectionHelper;
        /// <summary>
        /// Sorted by the EntityWrapper keys, with serial numbers as values, so the host lists
        /// entries in key order; SetEntityOrderSorter swaps in a different comparer.
        /// </summary>
        private SortedList _entitySerialNumbers;
        /// <summary>
        /// Null means no entity passes the filters and the container search is skipped.
        /// </summary>
        private Type[] _entityType;

        private InputMethod _lastInputMethod;
        /// <summary>
        /// Serials that never pass EntityPassedFilters, whatever their type.
        /// </summary>
        private List<uint> _serialsToExclude = new List<uint>();
        private ValidateSnapInDelegate _validateSnapInCallback;
        private AssignRelatedSnapInDelegate _assignRelatedSnapInCallback;

        private bool _inheriting;
        private bool _searchSubContainer;
        private bool _updatingControl;
        /// <summary>
        /// Chooses between the SelectionEngine query and the plain container walk in
        /// ReloadEntityCollection.
        /// </summary>
        private bool _useSelectionEngine = true;
        /// <summary>
        /// Both subscription flags stop the Subscribe and UnSubscribe helpers from adding or
        /// removing a handler twice, since the constructor and the Loaded callback both subscribe.
        /// </summary>
        private bool _subscribedToModelEventsExceptAdded;
        private bool _subscribedToEntityAdded;

        private IObservable<IProject> _inputProjectObservable;
        private IProject _inputProject;

        /// <summary>
        /// Wires the mouse component, seeds the project and subscribes to model events before any
        /// Loaded callback, so the list can fill while the control is not yet loaded.
        /// </summary>
        public EntityPickerController(object control, ISupportEntityPicker entityPickerSupport,
            Func<ICustomControl> customControlFunc, IFocusable focusable, System.Action nextControlAction,
            IHandleLoadedAndUnloaded loaderAndUnloader, IClientSupport clientSupport)
        {
            _nextControlAction = nextControlAction;
            _clientSupport = clientSupport;
            _entityPickerSupport = entityPickerSupport;
            // The factory is called once here; every ICustomControl member of this class then
            // works through the single instance it returns.
            _customControlForwarding = customControlFunc.Invoke();

            var mic = new MouseInputComponent(control, _clientSupport, nextControlAction, focusable, loaderAndUnloader,
                this, null);

            _mouseInputProperties = mic;
            _mouseFunctions = mic;
            // Lets the mouse component's cursor requests reach ShowCursorHandler, which depends on
            // the selection helper held here.
            _mouseFunctions.ShowCursorAction = (a, b, c, d) => { ShowCursorHandler(a, b, c, d); };

            _entitySerialNumbers = new SortedList();

            // Must come before InputProjectObservable is assigned, so the WhenAnyValue watch is
            // already in place and picks up the mouse component's project stream.
            InterestedInLoadedAndUnloaded();
            InputProjectObservable = mic.InputProjectObservable;
            // Gives InputProject a starting value from the client's assumed project, so a filter
            // check works before any project stream emits.
            InputProject = clientSupport.InputSettings.AssumedProject;

            SubscribeToModelEventsExceptAdded();
            SubscribeToEntityAdded();

            // The lambdas stay attached to the loader for the object's lifetime, so one instance
            // can go through many Loaded and Unloaded cycles.
            loaderAndUnloader.LoadedAction += () => InterestedInLoaded();
            loaderAndUnloader.UnloadedAction += () => InterestedInUnloaded();
        }

        /// <summary>
        /// Calling this again is harmless: the non-null dispose action shows the watch already
        /// exists. WhenAnyValue reports the current observable at once and each new one after that,
        /// and each is passed to InterestedInProjectChanging.
        /// </summary>
        private void InterestedInLoadedAndUnloaded()
        {
            if (_mouseInputSubscriptionDisposeAction != null)
                return;

            _mouseInputSubscriptionDisposeAction += this
                .WhenAnyValue(o => o.InputProjectObservable)
                .Subscribe(InterestedInProjectChanging)
                .Dispose;
        }

        /// <summary>
        /// Disposes any old helper before creating one for the current EntityType, then restores
        /// the subscriptions that Unloaded removed; each restore step is guarded against
        /// duplicates.
        /// </summary>
        private void InterestedInLoaded()
        {
            _selectionHelper?.Dispose();
            _selectionHelper = new SelectEntityWithPick(EntityType, _clientSupport);

            InterestedInLoadedAndUnloaded();
            SubscribeToModelEventsExceptAdded();
            SubscribeToEntityAdded();
        }

        /// <summary>
        /// Undoes everything Loaded set up: the project watch, the project subscriptions and both
        /// model-event subscriptions. Clearing InputProject last makes later reloads return early
        /// until a project arrives again.
        /// </summary>
        private void InterestedInUnloaded()
        {
            _selectionHelper?.Dispose();

            // Reset to null after invoking so the next InterestedInLoadedAndUnloaded call
            // subscribes again instead of seeing a stale action.
            _mouseInputSubscriptionDisposeAction?.Invoke();
            _mouseInputSubscriptionDisposeAction = null;

            UnSubscribeToModelEvents();
            UnSubscribeToEntityAdded();

            _projectSubscriptionDisposeAction?.Invoke();
            _projectSubscriptionDisposeAction = null;

            InputProject = null;
        }

        /// <summary>
        /// A fresh SortedList is needed because its comparer can only be given at construction; the
        /// list is then refilled so existing entries follow the new order, for example
        /// SNWrapperComparer for serial-number order.
        /// </summary>
        public void SetEntityOrderSorter(IComparer comparer)
        {
            _entitySerialNumbers = new SortedList(comparer);
            ReloadEntityCollection();
        }

        /// <summary>
        /// Runs for every emission of the reactive pipeline. It rebuilds the pick helper because
        /// EntityType may have changed, refills the list, and then lets the host make its first
        /// selection.
        /// </summary>
        private void HandleSelectionChanged()
        {
            _selectionHelper?.Dispose();
            _selectionHelper = new SelectEntityWithPick(EntityType, _clientSupport);

            ReloadEntityCollection();
            _entityPickerSupport.InitialSelect();
        }

        public bool Inheriting
        {
            get { return _inheriting; }
            set
            {
                this.RaiseAndSetIfChanged(ref _inheriting, value);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public uint SearchContainer
        {
            get { return _searchContainer; }
            set
            {
                this.RaiseAndSetIfChanged(ref _searchContainer, value);
            }
        }

        /// <summary>
        /// Assigning this triggers a full reload through the reactive pipeline, since GetEntities
        /// is one of the properties it watches.
        /// </summary>
        public Func<IProject, IEnumerable<ISnapIn>> GetEntities
        {
            get { return _getEntities; }
            set
            {
                this.RaiseAndSetIfChanged(ref _getEntities, value);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool SearchSubContainer
        {
            get { return _searchSubContainer; }
            set
            {
                this.RaiseAndSetIfChanged(ref _searchSubContainer, value);
            }
        }

        /// <summary>
        /// Kept for older callers: the project argument takes no part, and the call forwards only
        /// the types and the inheriting flag.
        /// </summary>
        [Obsolete("The InputProject is managed by the InputSettings.AssumedProject property, if you really need to set the Project on the control to a different Project, create a BehaviorSubject<IProject> and use the other SetEntity() methods.")]
        public void SetEntityType(Type entityType, IProjectInternals project, bool inheriting = false)
        {
            SetEntityType(new[] {entityType}, inheriting);
        }

        [Obsolete("The InputProject is managed by the InputSettings.AssumedProject property, if you really need to set the Project on the control to a different Project, create a BehaviorSubject<IProject> and use the other SetEntity() methods.")]
        public void SetEntityType(Type[] entityTypes, IProjectInternals project, bool inheriting = false)
        {
            SetEntityType(entityTypes, inheriting);
        }

        public void SetEntityType(Type entityType, bool inheriting = false)
        {
            SetEntityType(new[] {entityType}, inheriting);
        }

        /// <summary>
        /// Sets the two watched properties one after the other, so each change that differs from
        /// the current value can trigger its own reload through the pipeline.
        /// </summary>
        public void SetEntityType(Type[] entityTypes, bool inheriting = false)
        {
            EntityType = entityTypes;
            Inheriting = inheriting;
        }

        public void SetEntityType(Type entityType, IObservable<IProject> project, bool inheriting = false)
        {
            SetEntityType(new[] { entityType }, project, inheriting);
        }

        /// <summary>
        /// The observable has to change first: the watch then subscribes to the new project and
        /// sets up the reload pipeline, so the EntityType change that follows reloads against the
        /// new project rather than the old one.
        /// </summary>
        public void SetEntityType(Type[] entityTypes, IObservable<IProject> project, bool inheriting = false)
        {
            //Be very careful with this sequence
            InputProjectObservable = project;
            EntityType = entityTypes;
            Inheriting = inheriting;
        }

        public Type[] EntityType
        {
            get { return _entityType; }
            set
            {
                this.RaiseAndSetIfChanged(ref _entityType, value);
            }
        }

        /// <summary>
        /// Turning this on subscribes and then refills the whole list, because edits and deletes
        /// missed while it was off may have left entries out of date. Turning it off only
        /// unsubscribes, and the list is left as it is.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool RegisteredForModelEventsExceptAdded
        {
            get { return _subscribedToModelEventsExceptAdded; }
            set
            {
                if (_subscribedToModelEventsExceptAdded != value)
                {
                    if (value)
                    {
                        //Get the selected items so that they will still be selected after the update
                        List<uint> tempList = _entityPickerSupport.SelectedSerials();

                        SubscribeToModelEventsExceptAdded();
                        ReloadEntityCollection();

                        //Make sure if the selected items still exist that they stay selected.
                        _entityPickerSupport.SelectAfterUpdate(tempList);
                    }
                    else
                    {
                        UnSubscribeToModelEvents();
                    }
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool RegisteredForEntityAdded
        {
            get { return _subscribedToEntityAdded; }
            set
            {
                if (_subscribedToEntityAdded != value)
                {
                    if (value)
                    {
                        //Get the selected items so that they will still be selected after the update
                        List<uint> tempList = _entityPickerSupport.SelectedSerials();

                        SubscribeToEntityAdded();
                        ReloadEntityCollection();

                        //Make sure if the selected items still exist that they stay selected.
                        _entityPickerSupport.SelectAfterUpdate(tempList);
                    }
                    else
                    {
                        UnSubscribeToEntityAdded();
                    }
                }
            }
        }

        /// <summary>
        /// A null argument always clears the list and reloads. Otherwise the reload runs only if
        /// the new list differs from the current one by count or by a missing serial, regardless of
        /// order. For example, current {5, 7} and new {7, 5} match, so nothing reloads; current {5,
        /// 7} and new {5, 5} also match, because only count and membership of the new values are
        /// checked.
        /// </summary>
        public void SetExcludedEntities(IList<uint> serialsToExclude)
        {
            if (serialsToExclude == null)
            {
                _serialsToExclude.Clear();

                ReloadEntityCollection();
            }
            else
            {
                bool match = true;

                if (serialsToExclude.Count == _serialsToExclude.Count)
                {
                    foreach (uint serial in serialsToExclude)
                    {
                        if (!_serialsToExclude.Contains(serial))
                        {
                            match = false;
                            break;
                        }
                    }
                }
                else
                {
                    match = false;
                }

                if (!match)
                {
                    // Copies the values instead of keeping the caller's list, so later changes the
                    // caller makes to that list have no effect here.
                    _serialsToExclude.Clear();
                    foreach (uint serial in serialsToExclude)
                        _serialsToExclude.Add(serial);

                    ReloadEntityCollection();
                }
            }
        }

        /// <summary>
        /// Saves the host's selected serials before the rebuild and gives them back afterwards, so
        /// entries that still exist stay selected.
        /// </summary>
        public void ReloadEntities()
        {
            List<uint> tempList = _entityPickerSupport.SelectedSerials();

            ReloadEntityCollection();
            _entityPickerSupport.SelectAfterUpdate(tempList);
        }

        /// <summary>
        /// Marked Automatic so the host can tell a code-driven selection from a graphical pick.
        /// </summary>
        public void SelectBySerialNumber(uint SerialNumber)
        {
            _entityPickerSupport.SelectBySerialNumber(SerialNumber, InputMethod.Automatic);
        }

        public void SelectByEntityName(string strName)
        {
            _entityPickerSupport.SelectByEntityName(strName, InputMethod.Automatic);
        }

        /// <summary>
        /// Return only the serial numbers of the entities
        /// </summary>
        public SortedList EntitySerialNumbers
        {
            get { return _entitySerialNumbers; }
        }

        /// <summary>
        /// A copy, so callers cannot change the exclusion list through it.
        /// </summary>
        public uint[] ExcludedSerials => _serialsToExclude.ToArray();

        /// <summary>
        /// Used to filter out ISnapIns after they are found via the filter.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public ValidateSnapInDelegate ValidateSnapInCallback
        {
            get { return _validateSnapInCallback; }
            set
            {
                // A change reloads at once, because the callback is part of EntityPassedFilters
                // and can change which entries belong.
                if (_validateSnapInCallback != value)
                {
                    _validateSnapInCallback = value;
                    ReloadEntityCollection();
                }
            }
        }

        /// <summary>
        /// Used to assign an object to an ISnapIn upon filling the collection.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public AssignRelatedSnapInDelegate AssignRelatedSnapInCallback
        {
            get { return _assignRelatedSnapInCallback; }
            set
            {
                // Unlike the validate callback, a change does not reload: entries already wrapped
                // keep their old related object until they are replaced or the list is rebuilt.
                if (_assignRelatedSnapInCallback != value)
                {
                    _assignRelatedSnapInCallback = value;
                }
            }
        }

        /// <summary>
        /// The locally cached InputMethod.
        /// </summary>
        public InputMethod LastInputMethod
        {
            get { return _lastInputMethod; }
            set { _lastInputMethod = value; }
        }

        /// <summary>
        /// Indicates if the EntityCombobox should use selection engine to populate its elements.
        /// </summary>
        public bool UseSelectionEngine
        {
            get { return _useSelectionEngine; }
            set { _useSelectionEngine = value; }
        }

        /// <summary>
        /// Removes the entity with the passed in serial number from the collection.
        /// </summary>
        public void RemoveEntity(ISnapIn entity)
        {
            if (entity != null && EntityPassedFilters(entity) &&
                _entitySerialNumbers.ContainsValue(entity.SerialNumber))
            {
                List<uint> tempList = _entityPickerSupport.SelectedSerials();
                // SortedList has no lookup by value, so the position is found with a linear scan
                // of the serial numbers.
                int index = _entitySerialNumbers.IndexOfValue(entity.SerialNumber);

                if (index >= 0)
                {
                    _entitySerialNumbers.RemoveAt(index);
                }

                _entityPickerSupport.PopulateControl();

                if (tempList.Contains(entity.SerialNumber))
                {
                    ReportValueChanged(InputMethod.Automatic);

                    tempList = _entityPickerSupport.SelectedSerials();
                    index = _entitySerialNumbers.IndexOfValue(entity.SerialNumber);

                    if (index >= 0)
                    {
                        _entitySerialNumbers.RemoveAt(index);
                        _entityPickerSupport.PopulateControl();
                    }
                }

                _entityPickerSupport.SelectAfterRemove(tempList);
            }
        }

        public bool UpdatingControl
        {
            get { return _updatingControl; }
            set { _updatingControl = value; }
        }

        /// <summary>
        /// Updates made while UpdatingControl is true raise no ValueChanged event through this
        /// method.
        /// </summary>
        public void ReportValueChanged(InputMethod method)
        {
            if (!UpdatingControl)
                _customControlForwarding.OnValueChanged(new ValueChangedEventArgs(method));
        }

        private void SubscribeToModelEventsExceptAdded()
        {
            if (!_subscribedToModelEventsExceptAdded)
            {
                ModelEvents.EntityDeleting += OnEntityDeleting;
                ModelEvents.EntityEdited += OnEntityEdited;

                _subscribedToModelEventsExceptAdded = true;
            }
        }

        private void UnSubscribeToModelEvents()
        {
            if (_subscribedToModelEventsExceptAdded)
            {
                ModelEvents.EntityDeleting -= OnEntityDeleting;
                ModelEvents.EntityEdited -= OnEntityEdited;

                _subscribedToModelEventsExceptAdded = false;
            }
        }

        private void SubscribeToEntityAdded()
        {
            if (!_subscribedToEntityAdded)
            {
                ModelEvents.EntityAdded += OnEntityAdded;

                _subscribedToEntityAdded = true;
            }
        }

        private void UnSubscribeToEntityAdded()
        {
            if (_subscribedToEntityAdded)
            {
                ModelEvents.EntityAdded -= OnEntityAdded;

                _subscribedToEntityAdded = false;
            }
        }

        /// <summary>
        /// Rebuilds the list from scratch. A GetEntities delegate takes over entirely; otherwise
        /// the serials come either from the SelectionEngine or from a walk of a container, and each
        /// one is looked up, filtered and wrapped before the host repopulates. A missing project,
        /// missing types or a missing container ends the method early, leaving the list empty and
        /// the host not repopulated.
        /// </summary>
        private void ReloadEntityCollection()
        {
            _entitySerialNumbers.Clear();

            //Need to allow for customization of how this control is populated.
            if (GetEntities != null)
            {
                ProcessCustomFilter();
                return;
            }

            if (InputProject == null)
                return;

            if (EntityType == null)
                return;

            uint[] serialNumbers;

            // The engine query selects every entity whose type matches EntityType, with
            // inheritance when _inheriting is set, using an always-true relation so only the type
            // and container limit the result.
            if (_useSelectionEngine)
            {
                // perform actual selection using Selection Engine
                IDictionary fieldGettingStrategies =
                    SelectableEntityTypes.BuildFieldGetterDictionary(
                        SelectionEngine.FieldGetters.WholeObjectGetter,
                        EntityType,
                        _inheriting);

                // we need to apply a relational operator to the data we selected, but no
                // restrictions, so let's use the AlwaysTrue
                RelationalOperator relationalOperator = new RelationalOperator(SelectionEngine.Operators.AlwaysTrue);

                IMemberManagement memberManagement;
                bool searchHidden;

                // Both 0 and uint.MaxValue use the same fixed concordance entry as the root.
                // Hidden members are searched only for uint.MaxValue or when SearchSubContainer is
                // set: for example SearchContainer 0 with SearchSubContainer false gives
                // searchHidden false.
                if (SearchContainer == 0 || SearchContainer == uint.MaxValue)
                {
                    memberManagement =
                        ((IProjectInternals) InputProject).Concordance.Lookup(4) as IMemberManagement;
                    if (memberManagement == null)
                        return;

                    searchHidden = SearchContainer == uint.MaxValue;
                    if (SearchSubContainer)
                    {
                        searchHidden = true;
                    }
                }
                else
                {
                    // With an explicit container, SearchSubContainer alone decides whether hidden
                    // members are searched; a serial that is not a member container ends the
                    // reload.
                    memberManagement =
                        ((IProjectInternals) InputProject).Concordance.Lookup(SearchContainer) as IMemberManagement;

                    if (memberManagement == null)
                        return;

                    searchHidden = SearchSubContainer;
                }

                serialNumbers = SelectionEngine.Select(
                    new DepthFirstMemberEnumerable(memberManagement, searchHidden),
                    fieldGettingStrategies,
                    relationalOperator,
                    false);
            }
            else
            {
                // Without the engine, only direct members of the container are taken, plus nested
                // containers' members when SearchSubContainer is set; types are left to
                // EntityPassedFilters.
                IMemberManagement container;

                //This is to support having things located above the inputpoints.
                if (SearchContainer == 0)
                {
                    container = InputProject.GetMemberContainer(MandatoryContainers.InputModelRoot);
                }
                else
                {
                    container = ((IProjectInternals) InputProject).Concordance.Lookup(SearchContainer) as IMemberManagement;
                }

                List<uint> SnapList;

                SnapList = new List<uint>();

                // helper sub-function to add entities from a given container
                Action<IMemberManagement> addFromContainer = null;
                // Declared first as null and assigned afterwards so the lambda can call itself for
                // each nested member container.
                addFromContainer = (containerToAddFrom) =>
                {
                    foreach (ISnapIn sn in containerToAddFrom)
                    {
                        SnapList.Add(sn.SerialNumber);

                        if (sn is IMemberManagement mC && SearchSubContainer)
                        {
                            addFromContainer(mC);
                        }
                    }
                };

                // A null container leaves the serial array empty, so the host is still
                // repopulated, now with an empty list.
                if (container != null)
                {
                    addFromContainer(container);
                }

                serialNumbers = SnapList.ToArray();
            }

            // get assignment container
            InputProject.GetMemberContainer(MandatoryContainers.AssignmentsContainer);

            foreach (uint serialNumber in serialNumbers)
            {
                ISnapIn entity = ((IProjectInternals) InputProject).Concordance.Lookup(serialNumber);

                // Unknown serials give a null lookup, which EntityPassedFilters rejects.
                if (!EntityPassedFilters(entity))
                    continue;

                AddEntity(entity);
            }

            _entityPickerSupport.PopulateControl();
        }

        /// <summary>
        /// Passes false for the inheritance-check flag, so the filter does not call GetEntities
        /// again for each entity it already returned; type, exclusion and validate-callback checks
        /// still apply.
        /// </summary>
        private void ProcessCustomFilter()
        {
            foreach (ISnapIn entity in GetEntities(InputProject).Where(snapIn => EntityPassedFilters(snapIn, false)))
            {
                AddEntity(entity);
            }

            _entityPickerSupport.PopulateControl();
        }

        /// <summary>
        /// Checks, in order: null entity, null EntityType, type match, exclusion list, then either
        /// membership in GetEntities or the validate callback. Non-inheriting mode needs the exact
        /// runtime type, while inheriting mode accepts subclasses. For example, with EntityType
        /// {Base} a Derived entity fails when not inheriting and passes when inheriting. When the
        /// flag is true and GetEntities is set, the result is membership alone and
        /// ValidateSnapInCallback is not consulted.
        /// </summary>
        private bool EntityPassedFilters(ISnapIn entity, bool bCheckInheritance = true)
        {
            if (entity == null)
                return false;

            if (EntityType == null)
                return false;

            if (!_inheriting)
            {
                // not inheriting and type does not match, return false
                if (!EntityType.Contains(entity.GetType()))
                    return false;
            }

            if (_inheriting)
            {
                // is inheriting and type not derived from any of the passed in types, return false
                if (!EntityType.Any(z => z.IsInstanceOfType(entity)))
                    return false;
            }

            if (_serialsToExclude.Contains(entity.SerialNumber))
                return false;

            if (bCheckInheritance != false)
            {
                if (GetEntities != null)
                {
                    return GetEntities(InputProject).Any(z => z.SerialNumber == entity.SerialNumber);
                }
            }

            if (ValidateSnapInCallback != null)
                return ValidateSnapInCallback(entity);

            return true;
        }

        /// <summary>
        /// Adds the entity with the passed in serial number from the collection.
        /// </summary>
        private void AddEntity(ISnapIn entity)
        {
            if (_entitySerialNumbers.ContainsValue(entity.SerialNumber))
                return;

            EntityWrapper wrapped;

            if (_assignRelatedSnapInCallback == null)
            {
                // Without an assign callback the wrapper carries no related object.
                wrapped = new EntityWrapper(entity, _clientSupport.EntityWrapperFactory);
            }
            else
            {
                wrapped = new EntityWrapper(entity, _assignRelatedSnapInCallback(entity), _clientSupport.EntityWrapperFactory);
            }

            _entitySerialNumbers.Add(wrapped, entity.SerialNumber);
        }

        /// <summary>
        /// Adds the entity with the passed in serial number from the collection if entity is valid.
        /// </summary>
        private bool AddSingleEntity(ISnapIn entity)
        {
            if (!EntityPassedFilters(entity))
                return false;

            List<uint> tempList = _entityPickerSupport.SelectedSerials();

            AddEntity(entity);

            _entityPickerSupport.PopulateControl();

            _entityPickerSupport.SelectAfterAdd(tempList, entity.SerialNumber);

            return true;
        }

        /// <summary>
        /// Replaces the entity with the passed in serial number from the collection if it is valid.
        /// </summary>
        private void ReplaceEntity(ISnapIn entity)
        {
            if (_entitySerialNumbers.ContainsValue(entity.SerialNumber))
            {
                if (EntityPassedFilters(entity))
                {
                    int index = _entitySerialNumbers.IndexOfValue(entity.SerialNumber);
                    EntityWrapper wrapperFound = (EntityWrapper) _entitySerialNumbers.GetKey(index);

                    EntityWrapper wrapperNew;
                    if (_assignRelatedSnapInCallback == null)
                    {
                        wrapperNew = new EntityWrapper(entity, _clientSupport.EntityWrapperFactory);
                    }
                    else
                    {
                        wrapperNew =
                            new EntityWrapper(entity, _assignRelatedSnapInCallback(entity), _clientSupport.EntityWrapperFactory);
                    }

                    // Swapping is done only when the sort rank or description changed, since those
                    // decide the key's position. The wrapper is removed and a new one added rather
                    // than edited in place, because a SortedList keeps keys in the order set at
                    // insertion.
                    if (UpdateIsNeeded(wrapperFound, wrapperNew))
                    {
                        List<uint> tempList = _entityPickerSupport.SelectedSerials();

                        // The swap is caused by a model edit, not by the user, so the cached input
                        // method is set to Automatic.
                        _lastInputMethod = InputMethod.Automatic;
                        _entitySerialNumbers.RemoveAt(index);
                        _entitySerialNumbers.Add(wrapperNew, entity.SerialNumber);

                        _entityPickerSupport.PopulateControl();
                        _entityPickerSupport.SelectAfterUpdate(tempList);
                    }

                    return;
                }

                RemoveEntity(entity);
            }
            else
            {
                AddSingleEntity(entity);
            }
        }

        /// <summary>
        /// True when either sort-affecting field differs: for example rank 3 against 4, or the
        /// description "A1" against "A2". string.Compare here is culture-sensitive.
        /// </summary>
        public bool UpdateIsNeeded(IEntityWrapper oldEntity, IEntityWrapper newEntity)
        {
            return newEntity.SortRank != oldEntity.SortRank
                   || string.Compare(newEntity.Description, oldEntity.Description) != 0;
        }

        /// <summary>
        /// The entity is looked up in the event's own project rather than InputProject; a serial
        /// that no longer resolves is ignored.
        /// </summary>
        private void OnEntityEdited(object sender, EntityEventArgs e)
        {
            ISnapIn entity = ((IProjectInternals) e.Project).Concordance.Lookup(e.EntitySerialNumber);
            if (entity == null)
                return;

            ReplaceEntity(entity);
        }

        private void OnEntityAdded(object sender, EntityEventArgs e)
        {
            ISnapIn entity = ((IProjectInternals) e.Project).Concordance.Lookup(e.EntitySerialNumber);
            if (entity == null)
                return;

            AddSingleEntity(entity);
        }

        /// <summary>
        /// Runs before the entity is gone, so the lookup can still find it and RemoveEntity can
        /// check its filters.
        /// </summary>
        private void OnEntityDeleting(object sender, EntityEventArgs e)
        {
            ISnapIn entity = ((IProjectInternals) e.Project).Concordance.Lookup(e.EntitySerialNumber);
            if (entity == null)
                return;

            RemoveEntity(entity);
        }

        /// <summary>
        /// Always returns an empty array, so this picker adds no context-menu items.
        /// </summary>
        public IMenuItemController[] GetContextMenuItems(IViewSupportsCursor hostProject,
            System.Drawing.Point clickposition, ICollectionOfEntities selection)
        {
            return new IMenuItemController[0];
        }

        /// <summary>
        /// Orders wrappers by ascending entity serial number: serial 10 against 12 gives -1. If
        /// either argument is not an EntityWrapper, the result is 0, and wrappers with no entity
        /// would fault on Entity.SerialNumber.
        /// </summary>
        public class SNWrapperComparer : IComparer
        {
            #region IComparer Members

            public int Compare(object x, object y)
            {
                if (x is EntityWrapper leftWrapper && y is EntityWrapper rightWrapper)
                {
                    if (leftWrapper.Entity.SerialNumber > rightWrapper.Entity.SerialNumber)
                        return 1;
                    if (leftWrapper.Entity.SerialNumber < rightWrapper.Entity.SerialNumber)
                        return -1;
                }
                return 0;
            }

            #endregion
        }

        /// <summary>
        /// A lookup class for storing and sorting entities, both by their
        /// human-readable description and serial number, if available.
        /// </summary>
        public class EntityWrapper : IEntityWrapper, IComparable
        {
            private readonly ISnapIn entity;
            private string description;
            private EntityWrapperType entityType;
            private IRasterBitmap image;
            private object relatedEntity;
            private int sortRank;
            /// <summary>
            /// Set to Level*4 for sheet entities and used only by ToString, which indents the
            /// description.
            /// </summary>
            private int sortRankPadding;

            /// <summary>
            /// Initializes a new instance of the EntityWrapper class.
            /// </summary>
            /// <param name="entity">The entity this class is wrapping.</param>
            /// <param name="entityWrapperFactory"></param>
            public EntityWrapper(ISnapIn entity, IEntityWrapperFactory entityWrapperFactory)
            {
                this.entity = entity;

                var wrapped = entityWrapperFactory.Create(entity);

                this.image = wrapped.Image;
                sortRank = 0;
                entityType = EntityWrapperType.SingleEntry;
                description = wrapped.Description;
                relatedEntity = null;
                sortRankPadding = 0;
                if (!(entity is ISheetSortOrder))
                    return;

                sortRankPadding = ((ISheetSortOrder)entity).Level*4;
                sortRank = ((ISheetSortOrder)entity).SortRank;
            }

            /// <summary>
            /// Initializes a new instance of the EntityWrapper class.
            /// </summary>
            /// <param name="entity">The entity this class is wrapping.</param>
            /// <param name="relatedEntity">The related object.</param>
            /// <param name="entityWrapperFactory"></param>
            public EntityWrapper(ISnapIn entity, object relatedEntity, IEntityWrapperFactory entityWrapperFactory)
            {
                this.entity = entity;
                var uiEntityWrapper = entityWrapperFactory.Create(entity);

                this.entityType = EntityWrapperType.SingleEntry;
                this.description = uiEntityWrapper.Description;
                this.image = uiEntityWrapper.Image;
                this.sortRank = 0;
                this.sortRankPadding = 0;
                this.relatedEntity = relatedEntity;
                if (!(entity is ISheetSortOrder))
                    return;

                this.sortRankPadding = ((ISheetSortOrder)entity).Level*4;
                this.sortRank = ((ISheetSortOrder)entity).SortRank;
            }

            /// <summary>
            /// Initializes a new instance of the EntityWrapper class.
            /// </summary>
            /// <param name="desc">The descrition this class is wrapping.</param>
            /// <param name="type">The type this class is wrapping.</param>
            public EntityWrapper(string desc, EntityWrapperType type)
            {
                entity = null;
                description = desc;
                entityType = type;
                image = null;
                sortRank = 0;
                relatedEntity = null;
                sortRankPadding = 0;
            }

            /// <summary>
            /// Entity that this EntityWrapper is wrapping.
            /// </summary>
            public ISnapIn Entity
            {
                get { return entity; }
            }

            /// <summary>
            /// The type of EntityWrapper that was used to create this one.
            /// </summary>
            public EntityWrapperType EntityType
            {
                get { return entityType; }
            }

            /// <summary>
            /// The entity's description.
            /// </summary>
            public string Description
            {
                get { return description; }
            }

            /// <summary>
            /// The entity's image.
            /// </summary>
            public IRasterBitmap Image
            {
                get { return image; }
            }

            /// <summary>
            /// The related object.
            /// </summary>
            public object RelatedEntity
            {
                get { return relatedEntity; }
            }

            /// <summary>
            /// The entity's sort rank.
            /// </summary>
            public int SortRank
            {
                get { return sortRank; }
            }

            /// <summary>
            /// Override of ToString base function.  Returns the string description of this entity wrapper.
            /// </summary>
            /// <returns>Returns the string description of this entity wrapper.</returns>
            public override string ToString()
            {
                string spacer = string.Empty;

                for (int i = 0; i < sortRankPadding; ++i)
                {
                    spacer += " ";
                }

                return spacer + description;
            }

            /// <summary>
            /// If a serial number is available it is returned.  Otherwise, 0 is returned.
            /// </summary>
            /// <returns>If a serial number is available it is returned.  Otherwise, 0 is returned.</returns>
            public uint SerialNumber()
            {
                return entity.SerialNumber;
            }

            /// <summary>
            /// Interface required for combo box sorting purposes.  Comparison is based on the
            /// description or for sheets - SortRank and Serial Number.
            /// </summary>
            /// <param name="other">The second item in the comparison.</param>
            /// <returns>-1, 0, 1 if this is less/equal/greater than the second item in the comparison.</returns>
            public int CompareTo(object other)
            {
                EntityWrapper ewother = other as EntityWrapper;
                if (ewother == null)
                    return 1;

                // Different types of entries, so we sort on those
                if (entityType != EntityWrapperType.SingleEntry || ewother.entityType != EntityWrapperType.SingleEntry)
                    return entityType.CompareTo(ewother.entityType);

                int i = 0;

                // Same type of sortable sheets, so we use precious sort on the sheets
                if (Entity is ISheetSortOrder && ewother.Entity is ISheetSortOrder)
                {
                    return PlanSetSheetView.ICompareHelper((ISheetSortOrder)Entity, (ISheetSortOrder)ewother.Entity);
                }

                // Only one is a sortable sheet, so the sortable sheet goes first
                if (Entity is ISheetSortOrder)
                    return -1;
                if (ewother.Entity is ISheetSortOrder)
                    return 1;

                // Same type of entities, and not sortable, so we use string sort followed by serial number comparison
                if (i == 0)
                    i = Brimeto.Vce.Interfaces.Point.Helpers.CompareId(ToString(), ewother.ToString());
                if (i == 0)
                {
                    uint sn = SerialNumber();
                    return sn.CompareTo(ewother.SerialNumber());
                }

                return i;
            }
        }

        #region ISupportEntityPicker members

        /// <summary>
        /// Does nothing when another handler has already dealt with the cursor or when no pick
        /// helper exists; otherwise the helper draws the cursor and the event is marked handled.
        /// </summary>
        private void ShowCursorHandler(ICollection viewCollection, IViewSupportsCursor messagingView,
            System.Drawing.Point mousePosition, ShowCursorArgs args)
        {
            if (args.Handled == true)
                return;

            if (_selectionHelper == null)
                return;

            _selectionHelper.ShowCursorHandler(viewCollection, messagingView, mousePosition);
            args.Handled = true;
        }

        /// <summary>
        /// A pick that resolves to an entity failing the filters is ignored. An accepted pick is
        /// selected as Graphically, and with AutoTab on, focus moves to the next control.
        /// </summary>
        public void MouseUpInView(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e)
        {
            if (_selectionHelper == null)
                return;

            ISnapIn a = _selectionHelper.GetEntity(sendingView, e);
                
            // Don't pick an entity that's filtered.    
            if (a != null && EntityPassedFilters(a))
            {
                _entityPickerSupport.SelectBySerialNumber(a.SerialNumber, InputMethod.Graphically);
                if (AutoTab)
                    _nextControlAction();
            }
        }

        #endregion

        #region IUnknown members

        /// <summary>
        /// These digitizer callbacks are left empty, so digitizer input has no effect on the
        /// picker.
        /// </summary>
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

        public void DigitizerUp(IViewSupportsCursor relatedview, DigitizerLocationEventArgs e)
        {
        }

        #endregion

        #region ICustomControl Members

        /// <summary>
        /// The members from here on go to the control from the constructor's factory, so status
        /// text and validity live there rather than here.
        /// </summary>
        public InputMethod InputMethod
        {
            get => _customControlForwarding.InputMethod;
            set => _customControlForwarding.InputMethod = value;
        }

        public event ValueChangedEventHandler ValueChanged
        {
            add => _customControlForwarding.ValueChanged += value;
            remove => _customControlForwarding.ValueChanged -= value;
        }

        public bool Focus()
        {
            return _customControlForwarding.Focus();
        }

        public event ErrorMessageEventHandler ErrorMessageEvent
        {
            add => _customControlForwarding.ErrorMessageEvent += value;
            remove => _customControlForwarding.ErrorMessageEvent -= value;
        }

        public string StatusMessage
        {
            get => _customControlForwarding.StatusMessage;
            set => _customControlForwarding.StatusMessage = value;
        }

        public string StatusWarningMessage
        {
            get => _customControlForwarding.StatusWarningMessage;
            set => _customControlForwarding.StatusWarningMessage = value;
        }

        public bool IsValid
        {
            get => _customControlForwarding.IsValid;
        }

        public void OnValueChanged(ValueChangedEventArgs e)
        {
            _customControlForwarding.OnValueChanged(e);
        }

        /// <summary>
        /// Always empty: the picker gives no text form of its value.
        /// </summary>
        public string GetFormattedValue()
        {
            return string.Empty;
        }

        public string IconToolTip => _customControlForwarding.IconToolTip;

        #endregion

        #region IMouseInputProperties Members

        /// <summary>
        /// From here the properties pass through to the MouseInputComponent; AutoTab read here
        /// decides whether MouseUpInView moves focus.
        /// </summary>
        public bool KeyboardOnlyInput
        {
            get => _mouseInputProperties.KeyboardOnlyInput;
            set => _mouseInputProperties.KeyboardOnlyInput = value;
        }

        public bool AutoTab
        {
            get => _mouseInputProperties.AutoTab;
            set => _mouseInputProperties.AutoTab = value;
        }

        public ICoordinateSystemDefinition LastPickedCoordinateSystemDefinition =>
            _mouseInputProperties.LastPickedCoordinateSystemDefinition;

        public ICoordinateSystemDefinition LockedCoordinateSystem
        {
            get => _mouseInputProperties.LockedCoordinateSystem;
            set => _mouseInputProperties.LockedCoordinateSystem = value;
        }

        public List<CoordinateSystemtype> AllowedCStypes
        {
            get => _mouseInputProperties.AllowedCStypes;
            set => _mouseInputProperties.AllowedCStypes = value;
        }

        public bool InstallHandlers
        {
            get => _mouseInputProperties.InstallHandlers;
            set => _mouseInputProperties.InstallHandlers = value;
        }

        public bool DigitizerInputEnabled
        {
            get => _mouseInputProperties.DigitizerInputEnabled;
            set => _mouseInputProperties.DigitizerInputEnabled = value;
        }

        public Func<IViewSupportsCursor, bool> ValidateMouseInputFunc
        {
            get => _mouseInputProperties.ValidateMouseInputFunc;
            set => _mouseInputProperties.ValidateMouseInputFunc = value;
        }

        public bool DigitizerStreamingImplemented
        {
            get => _mouseInputProperties.DigitizerStreamingImplemented;
            set => _mouseInputProperties.DigitizerStreamingImplemented = value;
        }

        public bool DigitizerUpImplemented
        {
            get => _mouseInputProperties.DigitizerUpImplemented;
            set => _mouseInputProperties.DigitizerUpImplemented = value;
        }

        public bool DigitizerDownImplemented
        {
            get => _mouseInputProperties.DigitizerDownImplemented;
            set => _mouseInputProperties.DigitizerDownImplemented = value;
        }

        public bool DigitizerRawUpImplemented
        {
            get => _mouseInputProperties.DigitizerRawUpImplemented;
            set => _mouseInputProperties.DigitizerRawUpImplemented = value;
        }

        public bool DigitizerRawStreamingImplemented
        {
            get => _mouseInputProperties.DigitizerRawStreamingImplemented;
            set => _mouseInputProperties.DigitizerRawStreamingImplemented = value;
        }

        /// <summary>
        /// Relinquish or allow GDI/WPF cursor use when the mouse is moved over a graphics window.
        /// </summary>
        public event ShowGdiCursorHandler ShowGdiCursor
        {
            add => _mouseInputProperties.ShowGdiCursor += value;
            remove => _mouseInputProperties.ShowGdiCursor -= value;
        }

        public event ViewMouseEventHandler MouseMoveInViewEvent
        {
            add => _mouseInputProperties.MouseMoveInViewEvent += value;
            remove => _mouseInputProperties.MouseMoveInViewEvent -= value;
        }

        #endregion
        
        #region IAllowMouseInput Members
        public List<Func<IViewSupportsCursor, bool>> AllowMouseInputFuncs => _mouseFunctions.AllowMouseInputFuncs;
        public Action<ICollection, IViewSupportsCursor, System.Drawing.Point, ShowCursorArgs> ShowCursorAction
        {
            get => _mouseFunctions.ShowCursorAction;
            set => _mouseFunctions.ShowCursorAction = value;
        }
        public Action<IViewSupportsCursor, IMouseEventArgsAdapter> MouseMoveInViewAction
        {
            get => _mouseFunctions.MouseMoveInViewAction;
            set => _mouseFunctions.MouseMoveInViewAction = value;
        }
        public Action<IViewSupportsCursor, IMouseEventArgsAdapter> MouseDownInViewAction
        {
            get => _mouseFunctions.MouseDownInViewAction;
            set => _mouseFunctions.MouseDownInViewAction = value;
        }

        public void DoAutomaticTab()
        {
            _mouseFunctions.DoAutomaticTab();
        }

        /// <summary>
        /// Both setters raise change notifications; a change to this observable reaches
        /// InterestedInProjectChanging through the watch in InterestedInLoadedAndUnloaded.
        /// </summary>
        public IObservable<IProject> InputProjectObservable
        {
            get => _inputProjectObservable;
            set
            {
                this.RaiseAndSetIfChanged(ref _inputProjectObservable, value);
            }
        }

        /// <summary>
        /// Read by every reload and filter check; set by the project subscription, the constructor
        /// and Unloaded.
        /// </summary>
        public IProject InputProject
        {
            get => _inputProject;
            set
            {
                this.RaiseAndSetIfChanged(ref _inputProject, value);
            }
        }

        #endregion
        
        #region IMouseFunctions Members

        public List<Func<IViewSupportsCursor, bool>> AllowContextMenuFuncs => _mouseFunctions.AllowContextMenuFuncs;

        public void OnShowGdiCursor(ICollection viewCollection, IViewSupportsCursor messagingView,
            System.Drawing.Point mousePosition)
        {
            _mouseFunctions.OnShowGdiCursor(viewCollection, messagingView, mousePosition);
        }

        public void OnMouseMoveInViewEvent(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e)
        {
            _mouseFunctions.OnMouseMoveInViewEvent(sendingView, e);
        }

        public ICollection UserFilteredPick(IViewSupportsCursor sendingView, System.Drawing.Point pickLocation)
        {
            return _mouseFunctions.UserFilteredPick(sendingView, pickLocation);
        }

        public Limits3D ComputePickAperture(IViewSupportsCursor sendingView, System.Drawing.Point pickLocation)
        {
            return _mouseFunctions.ComputePickAperture(sendingView, pickLocation);
        }

        public ICollection UnFilteredPick(IViewSupportsCursor sendingView, System.Drawing.Point pickLocation)
        {
            return _mouseFunctions.UnFilteredPick(sendingView, pickLocation);
        }

        public IDictionary<uint, IEnumerable<string>> UnFilteredComponentPick(IViewSupportsCursor sendingView,
            System.Drawing.Point pickLocation)
        {
            return _mouseFunctions.UnFilteredComponentPick(sendingView, pickLocation);
        }
        #endregion
        /// <summary>
        /// Ends the previous project's subscriptions before anything else, so events from an old
        /// project never change the list. A null stream only clears InputProject.
        /// </summary>
        private void InterestedInProjectChanging(IObservable<IProject> Project)
        {
            _projectSubscriptionDisposeAction?.Invoke();
            _projectSubscriptionDisposeAction = null;

            if (Project == null)
            {
                InputProject = null;
                return;
            }

            // Subscribed before the reload pipeline, so a stream that emits its current value on
            // subscription sets InputProject before the first reload reads it.
            _projectSubscriptionDisposeAction += Project
                .Subscribe(p => InputProject = p).Dispose;

            // Maps the project stream and each watched property to one reload trigger. The bool
            // properties merge as they are, and the others become true, since only the fact of an
            // emission matters. WhenAnyValue also reports current values on subscription, so
            // setting this up triggers reloads right away.
            _projectSubscriptionDisposeAction += Project.Select(p => true)
                .Merge(this.WhenAnyValue(o => o.Inheriting)
                    .Merge(this.WhenAnyValue(o => o.SearchSubContainer)))
                .Merge(this.WhenAnyValue(o => o.EntityType).Select(o => true))
                .Merge(this.WhenAnyValue(o => o.SearchContainer).Select(o => true))
                .Merge(this.WhenAnyValue(o => o.GetEntities).Select(o => true))
                .Subscribe(o =>
                {
                    HandleSelectionChanged();
                }).Dispose;
        }
    }
}
