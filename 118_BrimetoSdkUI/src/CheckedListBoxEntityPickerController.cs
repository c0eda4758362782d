/*
 * Shows the entities found by an inner EntityPickerController as checkable rows and keeps those
 * checks in step with the project's global selection. The constructor builds that inner controller
 * and passes itself in as the ISupportEntityPicker callback target. Most IEntityPickerControl and
 * ICustomControl members here simply forward to the inner controller. Rows live in a DynamicData
 * SourceList that PopulateControl rebuilds from EntitySerialNumbers; the list is sorted by
 * SortSnapInComparerDelegate and bound on the main-thread scheduler into EntityRowViewModels,
 * which the query and selection methods read. ProcessGlobalSelectionChanges picks the sync
 * direction: when on, global selection edits are copied into the rows; when off, row edits are
 * written out and PopulateControl pulls the global selection in.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Linq;
using DynamicData;
using ReactiveUI;
using Brimeto.Sdk.Core;
using Brimeto.Vce.Codec.Inspected;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.Utility;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Controller that adapts a list of entities in a control with a multi-select.
    /// </summary>
    public class CheckedListBoxEntityPickerController : ReactiveObject, IEntityPickerControl, ISupportEntityPicker, ICustomControl
    {
        /// <summary>
        /// Source of GlobalSelection, which is read and edited by the sync code; it is assigned in
        /// the constructor before the first PopulateControl call, which already uses it.
        /// </summary>
        private readonly IClientSupport ProjectClientSupport;

        /// <summary>
        /// This field and _customControl refer to the same EntityPickerController instance, seen
        /// through its two interfaces.
        /// </summary>
        private readonly IEntityPickerControl _entityPickerControl;
        private readonly ICustomControl _customControl;
        /// <summary>
        /// Mutable row store; only PopulateControl adds or clears rows, and the UI sees them
        /// through the sorted, bound EntityRowViewModels.
        /// </summary>
        private readonly SourceList<CheckedListBoxItemViewModel> _sourceList = new SourceList<CheckedListBoxItemViewModel>();
        /// <summary>
        /// Starts as an empty array rather than null, so the Contains check in the row-change
        /// subscription works before anything assigns SelectedItems.
        /// </summary>
        private CheckedListBoxItemViewModel[] _selectedItems = new CheckedListBoxItemViewModel[0];
        /// <summary>
        /// Filled by Bind in the constructor, which writes the field directly, so no
        /// PropertyChanged is raised for that first assignment.
        /// </summary>
        private ReadOnlyObservableCollection<CheckedListBoxItemViewModel> _entityRowViewModels;
        private IComparer<CheckedListBoxItemViewModel> _sortSnapInComparerDelegate;

        /// <summary>
        /// Any new comparer is picked up by the Sort stage through WhenAnyValue, and the bound rows
        /// are reordered.
        /// </summary>
        public IComparer<CheckedListBoxItemViewModel> SortSnapInComparerDelegate
        {
            get { return _sortSnapInComparerDelegate; }
            set => this.RaiseAndSetIfChanged(ref _sortSnapInComparerDelegate, value);
        }

        public bool IsValid => _customControl.IsValid;

        /// <summary>
        /// Handlers are attached to the inner controller's event, not stored here.
        /// </summary>
        public event ValueChangedEventHandler ValueChanged
        {
            add => _customControl.ValueChanged += value;
            remove => _customControl.ValueChanged -= value;
        }

        public event ErrorMessageEventHandler ErrorMessageEvent
        {
            add => _customControl.ErrorMessageEvent += value;
            remove => _customControl.ErrorMessageEvent -= value;
        }

        public CheckedListBoxItemViewModel[] SelectedItems
        {
            get => _selectedItems;
            set => this.RaiseAndSetIfChanged(ref _selectedItems, value);
        }

        public CheckedListBoxEntityPickerController(IClientSupport clientSupport, object control,
            string controlName, string controlToolTip,
            IFocusable wpfFocusableAdapter, IDisplayStatus displayStatusAdapter,
            IHandleLoadedAndUnloaded handleLoadUnload,
            Action nextControlAction)
        {
            // The factory lambda falls back to this object as the control when control is null.
            var entityPicker = new EntityPickerController(
                control, 
                this,
                () => new CustomControlControllerImplementation(
                    control ?? this,
                    controlName,
                    () => controlToolTip,
                    wpfFocusableAdapter,
                    displayStatusAdapter),
                wpfFocusableAdapter,
                nextControlAction,
                handleLoadUnload,
                clientSupport);
            _customControl = entityPicker;
            _entityPickerControl = entityPicker;
            // Orders the inner controller's entity list; the rows shown here are ordered
            // separately by SortSnapInComparerDelegate.
            entityPicker.SetEntityOrderSorter(new EntityPickerController.SNWrapperComparer());
            entityPicker.InstallHandlers = false;

            var sourceListConnection = _sourceList.Connect();
            // A change to _sourceList reaches EntityRowViewModels only after it passes the sort
            // and is observed on RxApp.MainThreadScheduler.
            sourceListConnection
                .Sort(this.WhenAnyValue(x => x.SortSnapInComparerDelegate))
                .ObserveOn(RxApp.MainThreadScheduler)
                .Bind(out _entityRowViewModels)
                .Subscribe();
            // Emits a row item each time that item reports a change of the property named here. If
            // the item is part of SelectedItems, its Checked value is copied to every selected
            // item, so toggling one row of a multi-selection toggles them all.
            sourceListConnection.WhenAnyPropertyChanged(nameof(SelectedItems))
                .Subscribe(changed =>
                    {
                        if (SelectedItems.Contains(changed))
                        {
                            foreach (var item in SelectedItems)
                            {
                                item.Checked = changed.Checked;
                            }

                            // Rows are written out to the global selection only while it is not
                            // being followed; when it is followed, the global selection drives the
                            // rows instead.
                            if (!ProcessGlobalSelectionChanges)
                            {
                                UpdateGlobalSelection();
                            }

                            this.ReportValueChanged(InputMethod.LoseFocus);
                        }
                    });

            ProjectClientSupport = clientSupport;
            // WhenAnyValue emits the current SearchContainer as soon as it is subscribed, so
            // PopulateControl runs right here and again whenever the container changes. That is
            // why ProjectClientSupport must be assigned on the line above.
            this.WhenAnyValue(x => x.EntityPickerControl.SearchContainer)
                .Subscribe(_ => this.PopulateControl());

            // Sorts the rows by Description through Compare.SmartCompare.
            this.SortSnapInComparerDelegate = Comparer<CheckedListBoxItemViewModel>.Create((left, right) => Compare.SmartCompare(left.Description, right.Description));
        }

        /// <summary>
        /// Makes the global selection match the checked state of the listed rows without touching
        /// entries this list doesn't show. Example: global {1,2}, checked rows {2,3}, unchecked
        /// rows {1,4} gives an add of 3 and a removal of 1; 4 is already absent and 2 is already
        /// present.
        /// </summary>
        private void UpdateGlobalSelection()
        {
            var globalSelectedSerialNumbers = ProjectClientSupport.GlobalSelection.SelectedMembers.OfType<ISnapIn>().Select(x => x.SerialNumber).ToList();
            var checkedList = EntityRowViewModels.Where(x => x.Checked).Select(x => x.EntitySerialNumber).ToList();
            var uncheckedList = EntityRowViewModels.Where(x => !x.Checked).Select(x => x.EntitySerialNumber).ToList();

            var serialsToAdd = checkedList.Except(globalSelectedSerialNumbers).ToList();
            var serialsToRemove = uncheckedList.Where(x => globalSelectedSerialNumbers.Contains(x)).ToList();
            foreach (var serial in serialsToAdd)
            {
                ProjectClientSupport.GlobalSelection.Items.Add(serial);
            }
            foreach (var serial in serialsToRemove)
            {
                ProjectClientSupport.GlobalSelection.Items.Remove(serial);
            }
        }

        /// <inheritdoc />
        public ReadOnlyObservableCollection<CheckedListBoxItemViewModel> EntityRowViewModels
        {
            get => _entityRowViewModels;
            set => this.RaiseAndSetIfChanged(ref _entityRowViewModels, value);
        }

        /// <summary>
        /// Serials are returned in the current display order, not sorted.
        /// </summary>
        public List<uint> GetSelectedSerials()
        {
            return EntityRowViewModels.Where(t => t.Checked).Select(f => f.EntitySerialNumber).ToList();
        }

        public List<uint> GetAllSerials()
        {
            return EntityRowViewModels.Select(f => f.EntitySerialNumber).ToList();
        }

        /// <inheritdoc />
        public void SetSelectedSerials(List<uint> values)
        {
            var selected = GetSelectedSerials();
            if (values.Except(selected).Count() == 0 && selected.Except(values).Count() == 0)
            {
                return;
            }
            foreach (var item in EntityRowViewModels)
            {
                item.Checked = values.Contains(item.EntitySerialNumber);
            }

            ReportValueChanged(InputMethod.Direct);
            // Raised by hand because the rows changed while the SelectedItems array itself was not
            // reassigned.
            this.RaisePropertyChanged(nameof(SelectedItems));
        }

        public IEntityPickerControl EntityPickerControl => _entityPickerControl;
        public uint SearchContainer { get => _entityPickerControl.SearchContainer; set => _entityPickerControl.SearchContainer = value; }
        public bool RegisteredForModelEventsExceptAdded { get => _entityPickerControl.RegisteredForModelEventsExceptAdded; set => _entityPickerControl.RegisteredForModelEventsExceptAdded = value; }
        public bool RegisteredForEntityAdded { get => _entityPickerControl.RegisteredForEntityAdded; set => _entityPickerControl.RegisteredForEntityAdded = value; }
        public System.Collections.SortedList EntitySerialNumbers => _entityPickerControl.EntitySerialNumbers;
        public uint[] ExcludedSerials => _entityPickerControl.ExcludedSerials;
        /// <summary>
        /// The getter and setter are asymmetric: setting compares the checked serials before and
        /// after the assignment and reports ValueChanged only when the checked set actually
        /// changed.
        /// </summary>
        public ValidateSnapInDelegate ValidateSnapInCallback
        {
            get => _entityPickerControl.ValidateSnapInCallback;
            set
            {
                var oldExcludedList = GetSelectedSerials();
                _entityPickerControl.ValidateSnapInCallback = value;
                var newExcludedList = GetSelectedSerials();
                // Both lists are sorted so that the index-by-index loop below compares the sets
                // regardless of display order.
                oldExcludedList.Sort();
                newExcludedList.Sort();
                bool report = false;
                if (oldExcludedList.Count != newExcludedList.Count)
                {
                    report = true;
                }
                else
                {
                    for (int i = 0; i < oldExcludedList.Count; i++)
                    {
                        if (oldExcludedList[i] != newExcludedList[i])
                        {
                            report = true;
                            break;
                        }
                    }
                }
                if (report)
                {
                    ReportValueChanged(InputMethod.Unknown);
                }
            }
        }

        public AssignRelatedSnapInDelegate AssignRelatedSnapInCallback
        {
            get => _entityPickerControl.AssignRelatedSnapInCallback;
            set => _entityPickerControl.AssignRelatedSnapInCallback = value;
        }
        public InputMethod LastInputMethod { get => _entityPickerControl.LastInputMethod; set => _entityPickerControl.LastInputMethod = value; }
        public bool UseSelectionEngine { get => _entityPickerControl.UseSelectionEngine; set => _entityPickerControl.UseSelectionEngine = value; }
        public bool SearchSubContainer { get => _entityPickerControl.SearchSubContainer; set => _entityPickerControl.SearchSubContainer = value; }
        public bool UpdatingControl { get => _entityPickerControl.UpdatingControl; set => _entityPickerControl.UpdatingControl = value; }
        public System.Type[] EntityType => _entityPickerControl.EntityType;
        public string IconToolTip => _customControl.IconToolTip;
        public InputMethod InputMethod { get => _customControl.InputMethod; set => _customControl.InputMethod = value; }
        public string StatusMessage { get => _customControl.StatusMessage; set => _customControl.StatusMessage = value; }
        public string StatusWarningMessage { get => _customControl.StatusWarningMessage; set => _customControl.StatusWarningMessage = value; }
        public void SetEntityType(Type entityType, IProjectInternals project, bool inheriting = false) => _entityPickerControl.SetEntityType(entityType, inheriting);
        public void SetEntityType(Type[] entityTypes, IProjectInternals project, bool inheriting = false) => _entityPickerControl.SetEntityType(entityTypes, inheriting);
        public void SetEntityType(Type entityType, bool inheriting = false) => _entityPickerControl.SetEntityType(entityType, inheriting);
        public void SetEntityType(Type[] entityTypes, bool inheriting = false) => _entityPickerControl.SetEntityType(entityTypes, inheriting);
        public void SetEntityType(Type entityType, IObservable<IProject> project, bool inheriting = false) => _entityPickerControl.SetEntityType(entityType, project, inheriting);
        public void SetEntityType(Type[] entityTypes, IObservable<IProject> project, bool inheriting = false) => _entityPickerControl.SetEntityType(entityTypes, project, inheriting);
        /// <summary>
        /// Follows the same before-and-after comparison as the ValidateSnapInCallback setter, so
        /// ValueChanged with Unknown is raised only when the exclusion changed which serials are
        /// checked. Example: checked {3,8} before and {8} after gives different counts, so a change
        /// is reported.
        /// </summary>
        public void SetExcludedEntities(IList<uint> serialsToExclude)
        {
            var oldExcludedList = GetSelectedSerials();
            _entityPickerControl.SetExcludedEntities(serialsToExclude);
            var newExcludedList = GetSelectedSerials();
            oldExcludedList.Sort();
            newExcludedList.Sort();
            bool report = false;
            if (oldExcludedList.Count != newExcludedList.Count)
            {
                report = true;
            }
            else
            {
                for (int i = 0; i < oldExcludedList.Count; i++)
                {
                    if (oldExcludedList[i] != newExcludedList[i])
                    {
                        report = true;
                        break;
                    }
                }
            }
            if (report)
            {
                ReportValueChanged(InputMethod.Unknown);
            }
        }

        public void ReloadEntities() => _entityPickerControl.ReloadEntities();
        /// <summary>
        /// Toggles rather than sets the first row with this serial; it neither records
        /// LastInputMethod nor reports ValueChanged.
        /// </summary>
        public void SelectBySerialNumber(uint SerialNumber)
        {
            foreach (var entityRowViewModels in EntityRowViewModels)
            {
                if (entityRowViewModels.EntitySerialNumber == SerialNumber)
                {
                    entityRowViewModels.Checked = !entityRowViewModels.Checked;
                    return;
                }
            }
        }

        /// <summary>
        /// Matches on the wrapper's Description with exact string equality and toggles only the
        /// first match.
        /// </summary>
        public void SelectByEntityName(string strName)
        {
            foreach (var entityRowViewModels in EntityRowViewModels)
            {
                if (entityRowViewModels.EntityWrapper.Description == strName)
                {
                    entityRowViewModels.Checked = !entityRowViewModels.Checked;
                    return;
                }
            }
        }
        public void RemoveEntity(ISnapIn entity) => _entityPickerControl.RemoveEntity(entity);
        public void ReportValueChanged(InputMethod method) => _entityPickerControl.ReportValueChanged(method);
        /// <summary>
        /// Also asks for an update when the related entity reference differs, even if the inner
        /// controller sees no need for one.
        /// </summary>
        public bool UpdateIsNeeded(IEntityWrapper oldEntity, IEntityWrapper newEntity)
        {
            bool isSelected = false;
            if (oldEntity.RelatedEntity != newEntity.RelatedEntity)
            {
                isSelected = true;
            }
            return (_entityPickerControl.UpdateIsNeeded(oldEntity, newEntity) || isSelected);
        }
        public Func<IProject, IEnumerable<ISnapIn>> GetEntities
        {
            get => _entityPickerControl.GetEntities;
            set => _entityPickerControl.GetEntities = value;
        }

        private bool _processGlobalSelectionChanges;
        /// <summary>
        /// The setter acts only on a real change, so the SelectionEdited handler is attached at
        /// most once. Turning this on first copies the current global selection into the rows and
        /// then follows later edits; turning it off detaches the handler.
        /// </summary>
        public bool ProcessGlobalSelectionChanges
        {
            get => _processGlobalSelectionChanges;
            set
            {
                if (_processGlobalSelectionChanges != value)
                {
                    _processGlobalSelectionChanges = value;
                    if (_processGlobalSelectionChanges)
                    {
                        HandleGlobalSelectionChange();
                        ProjectClientSupport.GlobalSelection.SelectionEdited += HandleGlobalSelectionChange;
                    }
                    else
                    {
                        ProjectClientSupport.GlobalSelection.SelectionEdited -= HandleGlobalSelectionChange;
                    }
                }
            }
        }

        private void HandleGlobalSelectionChange()
        {
            HandleGlobalSelectionChange(null, null);
        }

        /// <summary>
        /// Guards on the field because an edit event can still arrive on this path after turning
        /// the feature off. When it is on, the global ISnapIn serials are applied through
        /// SetSelectedSerials, which reports Direct only if the checked set changes.
        /// </summary>
        private void HandleGlobalSelectionChange(object sender, Brimeto.Vce.Core.ProjectEventArgs e)
        {
            if (_processGlobalSelectionChanges)
            {
                var selectedSerials = ProjectClientSupport.GlobalSelection.SelectedMembers.OfType<ISnapIn>().Select(x => x.SerialNumber).ToList();
                this.SetSelectedSerials(selectedSerials);
            }
        }

        #region ISupportEntityPicker

        #region Entity Selection Event Handler
        void ISupportEntityPicker.SelectByEntityName(string name, InputMethod method) => SelectByEntityName(name, method);
        #endregion // Entity Selection Event Handler
        /// <summary>
        /// Reads the serial from each checked row's wrapper rather than from EntitySerialNumber;
        /// PopulateControl fills both from the same wrapper.
        /// </summary>
        List<uint> ISupportEntityPicker.SelectedSerials() => SelectedSerials();
        /// <inheritdoc />
        protected List<uint> SelectedSerials()
        {
            var result = new List<uint>();
            foreach (var item in EntityRowViewModels.Where(t => t.Checked))
            {
                result.Add(item.EntityWrapper.SerialNumber());
            }

            return result;
        }

        /// <inheritdoc />
        protected void InitialSelect()
        {
        }

        /// <inheritdoc />
        void ISupportEntityPicker.PopulateControl() => PopulateControl();
        void ISupportEntityPicker.SelectAfterAdd(List<uint> selectedSerials, uint serialNumber) => SelectAfterAdd(selectedSerials, serialNumber);
        void ISupportEntityPicker.SelectAfterUpdate(List<uint> selectedSerials) => SelectAfterUpdate(selectedSerials);
        void ISupportEntityPicker.SelectAfterRemove(List<uint> selectedSerials) => SelectAfterRemove(selectedSerials);
        void ISupportEntityPicker.SelectBySerialNumber(uint serialNumber, InputMethod method) => SelectBySerialNumber(serialNumber, method);
        void ISupportEntityPicker.InitialSelect() => InitialSelect();
        /// <inheritdoc />
        protected void PopulateControl()
        {
            UpdatingControl = true;

            // Captured before Clear, because the rebuilt rows start out unchecked unless their
            // serial appears here.
            var toRestore = EntityRowViewModels.Where(t => t.Checked).Select(f => f.EntitySerialNumber).ToArray();

            _sourceList.Clear();

            // The foreach cast means every key must be an EntityPickerController.EntityWrapper, or
            // an InvalidCastException is thrown.
            foreach (EntityPickerController.EntityWrapper item in EntitySerialNumbers.Keys)
            {
                CheckedListBoxItemViewModel rowItem = new CheckedListBoxItemViewModel();
                uint serialNum = item.SerialNumber();
                rowItem.Description = item.Description;
                rowItem.Checked = toRestore.Contains(serialNum);
                rowItem.EntityWrapper = item;
                rowItem.EntitySerialNumber = serialNum;
                _sourceList.Add(rowItem);
            }

            // When the global selection is not being followed, it is still applied once here and
            // takes precedence over the checks restored above.
            if (!ProcessGlobalSelectionChanges)
            {
                SetSelectedSerials(ProjectClientSupport.GlobalSelection.SelectedMembers.OfType<ISnapIn>().Select(x => x.SerialNumber).ToList());
            }

            UpdatingControl = false;
        }
        /// <inheritdoc />
        protected void SelectAfterAdd(List<uint> selectedSerials, uint serialNumber)
        {
            UpdatingControl = true;

            foreach (var item in selectedSerials)
            {
                SelectBySerialNumber(item, InputMethod.Programmatic);
            }

            UpdatingControl = false;
        }

        /// <inheritdoc />
        protected void SelectAfterUpdate(List<uint> selectedSerials)
        {
            UpdatingControl = true;
            foreach (var row in EntityRowViewModels)
            {
                uint serialNumber = row.EntityWrapper.SerialNumber();
                if (selectedSerials.Contains(serialNumber))
                {
                    row.Checked = true;
                    selectedSerials.Remove(serialNumber);
                }
            }

            UpdatingControl = false;
        }
        /// <inheritdoc />
        protected void SelectAfterRemove(List<uint> selectedSerials)
        {
            UpdatingControl = true;
            foreach (var row in EntityRowViewModels)
            {
                uint serialNumber = row.EntityWrapper.SerialNumber();
                if (selectedSerials.Contains(serialNumber))
                {
                    row.Checked = true;
                    selectedSerials.Remove(serialNumber);
                }
            }

            UpdatingControl = false;
            if (selectedSerials.Count > 0)
            {
                LastInputMethod = InputMethod.Programmatic;
            }
        }
        /// <inheritdoc />
        protected void SelectBySerialNumber(uint serialNumber, InputMethod method)
        {
            // Zero is treated as no entity and ignored.
            if (serialNumber == 0)
            {
                return;
            }

            // The serial must be among the inner controller's EntitySerialNumbers values;
            // SortedList.IndexOfValue scans the values linearly and returns -1 when there is no
            // match.
            if (EntitySerialNumbers.IndexOfValue(serialNumber) >= 0)
            {
                foreach (var row in EntityRowViewModels)
                {
                    if (row.EntityWrapper.SerialNumber() == serialNumber)
                    {
                        LastInputMethod = method;
                        // Direct always checks the row, and any other method toggles it. Example:
                        // a checked row stays checked with Direct but becomes unchecked with
                        // Programmatic.
                        row.Checked = !row.Checked || method == InputMethod.Direct;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the Select methods this always clears the check, and it skips rows whose wrapper
        /// isn't an EntityPickerController.EntityWrapper. No value change is reported, and a zero
        /// or unknown serial does nothing.
        /// </summary>
        public void UnselectBySerialNumber(uint serialNumber)
        {
            if (serialNumber == 0)
            {
                return;
            }

            var serialRow = EntityRowViewModels.FirstOrDefault(row =>
            {
                if (!(row.EntityWrapper is EntityPickerController.EntityWrapper entityWrapper))
                {
                    return false;
                }

                return entityWrapper.SerialNumber() == serialNumber;
            });
            if (serialRow == null)
            {
                return;
            }

            serialRow.Checked = false;
        }

        /// <inheritdoc />
        protected void SelectByEntityName(string strName, InputMethod method)
        {
            foreach (var row in EntityRowViewModels)
            {
                if (row.EntityWrapper.Description == strName)
                {
                    LastInputMethod = method;
                    row.Checked = !row.Checked;
                    return;
                }
            }
        }

        #endregion
        /// <summary>
        /// Focus, change notification and formatting are handled entirely by the inner controller.
        /// </summary>
        public bool Focus() => _customControl.Focus();
        public void OnValueChanged(ValueChangedEventArgs e) => _customControl.OnValueChanged(e);
        public string GetFormattedValue() => _customControl.GetFormattedValue();
    }
}
