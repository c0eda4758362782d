/*
 * Binds a multi-select checklist combobox to the selection sets of the assumed project, so the
 * user can add the currently selected entities to sets or remove them. A merged stream of triggers
 * (a local subject, one initial value, modification events for selection-set containers, selection
 * sets and snap-ins, and global-selection edits) makes GetItems recompute, for each set, whether
 * all, some or none of the selected snap-ins belong to it. When the user changes check states,
 * SelectionDataUpdated writes membership onto every selected graphical entity in one transaction,
 * and CreateNewSelection creates a named set holding the current selection. Initialize, run on
 * load, creates the subject and hooks the data-processing events; Uninitialize, run on unload,
 * removes them. The ICustomControl members forward to an inner controller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Microsoft.Extensions.Logging;
using Brimeto.Vce.Assemblies.Privodor.ClientSupport.Controllers;
using Brimeto.Vce.Assemblies.Privodor.ClientSupport.Controllers.Generic;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.Geometry.Alignment;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Transactions;
using Brimeto.Vce.Interfaces.UI.Controllers.Embeddables;
using Brimeto.Vce.Units;
using Brimeto.Vce.Utilities;
using Brimeto.Vce.Utilities.Logging;

namespace Brimeto.Sdk.UI
{
	/// <summary>
	/// ClassName: SelectionSetsEditController
	/// Class accepts input from multi-select combobox and stores it in a specified place defined in the document.
	/// It also displays the selected value from the specified place defined in the document.
	/// </summary>
	public class SelectionSetsEditController : IEmbeddableControl, ICustomControl
	{
		/// <summary>
		/// Used directly only by ReadOnly; all other combobox work goes through ComboBoxChecklist.
		/// </summary>
		private readonly IComboBoxAdapter _multiselectCombobox;
		private readonly ICustomControl CustomControlController;
		/// <summary>
		/// Current checklist state, written by GetItems and SelectionDataUpdated; EditData exposes
		/// this instance and Data a clone of it.
		/// </summary>
		private readonly SelectionSetsData _editData;
		private readonly IComboboxChecklistControl<StaticSelection> ComboBoxChecklist;
		private readonly IClientSupport clientSupport;
		private readonly ILogger<SelectionSetsEditController> logger;
		/// <summary>
		/// True between BeforeDataProcessing and AfterDataProcessing, while GetItems returns an
		/// empty list instead of reading the model.
		/// </summary>
		private bool _isEditing;
		/// <summary>
		/// Exists only between Initialize and Uninitialize and is null otherwise; each OnNext on it
		/// makes the items stream run GetItems again.
		/// </summary>
		private Subject<string> _subject;

		/// <summary>
		/// This controller uses ComboBoxChecklistController.cs controller which handles all the combobox and checklist interactions.
		/// </summary>
		public SelectionSetsEditController(object control, ILogger<SelectionSetsEditController> logger, IClientSupport clientSupport,
			IComboBoxAdapter combobox, IFocusable focusable, IDisplayStatus statusDisplay, IHandleLoadedAndUnloaded loadedAndUnloaded)
		{
			_editData = new SelectionSetsData();
			this.clientSupport = clientSupport;
			this.logger = logger;
			_multiselectCombobox = combobox;
			// Each modification event is turned into the modified entity by looking up its serial
			// number in the project's concordance; the cast assumes every event carries
			// ProjectEventArgs.
			var modifiedEntities = clientSupport.ModelEvents.EntityModifiedObservable.Select(args => ((IProjectInternals)((ProjectEventArgs)args).Project).Concordance.Lookup(args.EntitySerialNumber));
			var ssContainerObservable = modifiedEntities.OfType<StaticSelectionCollection>().Select(x => string.Empty);
			var ssObservable = modifiedEntities.OfType<StaticSelection>().Select(ss => "StaticSelection" + ss.Name);
			var ihavessObservable = modifiedEntities.OfType<ISnapIn>().Select(ent => "iSnapIn" + ent.ToString());
			var selectionChanged = clientSupport.GlobalSelection.SelectionEditedObservable.Select(_ => "selectionChanged");
			// Wrapped in a Func so that _subject, still null during construction, is read only
			// when the function is called; Observable.Return gives one immediate emission so the
			// list fills on subscription, and the string values are discarded because every
			// emission maps to GetItems.
			Func<IObservable<IEnumerable<(StaticSelection selection, bool? isChecked)>>> itemsObservable = () =>
				Observable.Merge(_subject, Observable.Return(string.Empty), ssContainerObservable, ssObservable, ihavessObservable, selectionChanged)
					.Select(a => GetItems());

			// When no control object is passed, this controller itself is handed over as the
			// control.
			CustomControlController = new CustomControlControllerImplementation(control ?? this, ControllerStrings.SelectionSetsEditController_SelectionSetsEditController_Selection_Sets_Edit,
				() => ControllerStrings.SelectionSetsEditController_SelectionSetsEditController_Allows_editing_membership_of_entities_to_selection_sets, focusable, statusDisplay);
			loadedAndUnloaded.LoadedAction += Initialize;
			ComboBoxChecklist = new ComboBoxChecklistController<StaticSelection>(combobox, itemsObservable, GetComboBoxText, loadedAndUnloaded, selection => selection.Name);

			// Every check-state change in the checklist is written back to the model through
			// SelectionDataUpdated.
			ComboBoxChecklist.ItemsAndIsCheckedStateObservable.Subscribe(SelectionDataUpdated);
			ComboBoxChecklist.CreateNewItemAction = CreateNewSelection;
			loadedAndUnloaded.UnloadedAction += Uninitialize;
		}
        private IEnumerable<(StaticSelection selection, bool? isChecked)> GetItems()
        {
            // With no project, or while data processing is under way, the checklist gets no items.
            if (clientSupport.InputSettings.AssumedProject == null || _isEditing)
                return Enumerable.Empty<(StaticSelection selection, bool? isChecked)>();

            var ssCollection = clientSupport.InputSettings.AssumedProject.
                GetMemberContainer(MandatoryContainers.SelectionSetContainer);

            Func<ISnapIn, IAccessSelectionSets> getSelectionSets = s => new StaticSelectionAccessor(s.GetHostProject(), s.SerialNumber);

            // Counts, per set name, how many selected snap-ins list that name; for example, three
            // selected snap-ins where two are in set "A" give {"A": 2}.
            var selection = clientSupport.GlobalSelection.SelectedMembers.OfType<ISnapIn>().Select(s => getSelectionSets(s).GroupingArray).SelectMany(x => x).GroupBy(x => x).ToDictionary(x => x.Key, x => x.Count());

            // Traced with the example above: selectedEntityCount is 3, so "A" (count 2) becomes
            // null, a set listed by all three becomes true, and a set absent from the dictionary
            // becomes false; with no snap-ins selected the dictionary is empty and every set is
            // false.
            var selectedEntityCount = clientSupport.GlobalSelection.SelectedMembers.OfType<ISnapIn>().Count();

            // Items appear in the order GetSortedGroupingArray returns, and each set's name is the
            // dictionary key.
            var ssList = ssCollection.OfType<StaticSelection>().
                GetSortedGroupingArray().
                Select(a =>
                {
                    var ss = a as StaticSelection;

                    bool? isChecked = selection.ContainsKey(a.Name)
                        ? selection[a.Name] == selectedEntityCount
                            ? true
                            : selection[a.Name] == 0
                                ? false
                                : (bool?)null
                        : false;

                    return (ss, isChecked);
                });

            // ssList is a deferred LINQ query, so EditData.Data and the returned sequence re-run
            // the per-set lambda whenever they are enumerated; only the counts above are computed
            // once.
            EditData.Data = ssList;
            return ssList;
        }

        /// <summary>
        /// Supplied to the checklist as its text source, so the displayed text follows EditData
        /// through Text.
        /// </summary>
        private string GetComboBoxText()
        {
            return Text; 
        }

        /// <summary>
        /// Initializing subscription upon loading of the control.
        /// </summary>
        private void Initialize()
        {
            _subject = new Subject<string>();
            clientSupport.UiEvents.BeforeDataProcessing += UiEventsOnBeforeDataProcessing;
            clientSupport.UiEvents.AfterDataProcessing += UiEventsOnAfterDataProcessing;
        }

        /// <summary>
        /// Adding a new entry in the Selection Set list.
        /// </summary>
        private void CreateNewSelection()
        {
            var ssCollection = clientSupport.InputSettings.AssumedProject.GetMemberContainer(MandatoryContainers.SelectionSetContainer);
            // The validation callback rejects a name matching an existing set regardless of case
            // by returning a message; returning null accepts the text.
            var newSelectionName = clientSupport.TextBoxInputService.GetInputFromUser(ControllerStrings.SelectionSetsEditController_SelectionSetsEditController_Create_new_Selection_Set,
                ControllerStrings.SelectionSetsEditController_SelectionSetsEditController_Enter_name_for_Selection_Set_,
                enteredText =>
                {
                    if (ssCollection.OfType<StaticSelection>().Any(a => a.Name.Equals(enteredText, StringComparison.InvariantCultureIgnoreCase)))
                        return ControllerStrings.SelectionSetsEditController_SelectionSetsEditController_A_Selection_Set_with_the_same_name_already_exists_;
                    return null;
                });
            // A null or empty result pushes a value on the subject instead, which rebuilds the
            // list from the model; if the subject is already gone, nothing happens.
            if (!string.IsNullOrEmpty(newSelectionName))
            {
                using (var methodCall = clientSupport.InputSettings.AssumedProject.TransactionManager.StartTransaction())
                {
                    logger.LogInformation("New selection name: {0}");
                    // The new set is added, named and filled inside one transaction, and the begin
                    // and end marks group these changes at host granularity.
                    var ss = ssCollection.Add(typeof(StaticSelection)) as StaticSelection;
                    clientSupport.InputSettings.AssumedProject.TransactionManager.AddBeginMark(CommandGranularity.Host,
                        ControllerStrings.SelectionSetsEditController_SelectionSetsEditController_Create_Selection_Set);
                    ss.Name = newSelectionName;
                    // Each selected graphical member is cast to ISnapIn and added to the new set
                    // through its accessor.
                    foreach (var member in clientSupport.GlobalSelection.SelectedMembers.OfType<IRepresentGraphically>())
                    {
                        var iSnapIn_el = (ISnapIn)member;
                        new StaticSelectionAccessor(iSnapIn_el.GetHostProject(),
                            iSnapIn_el.SerialNumber).SetGrouping(ss.Name, true, false);
                    }
                    clientSupport.InputSettings.AssumedProject.TransactionManager.AddEndMark(CommandGranularity.Host);
                    methodCall.Commit();
                }

            }
            else
                _subject?.OnNext(string.Empty);
        }

        /// <summary>
        /// Setting new selections for respected entities.
        /// </summary>
        /// <param name="a">A selection enumeration.</param>
        private void SelectionDataUpdated(IEnumerable<(StaticSelection selection, bool? isChecked)> a)
        {
            // The checklist state is stored first, then applied to every selected graphical member
            // in one transaction.
            EditData.Data = a;
            using (var methodCall = clientSupport.InputSettings.AssumedProject.TransactionManager.StartTransaction())
            {
                clientSupport.InputSettings.AssumedProject.TransactionManager.AddBeginMark(CommandGranularity.Host,
                    ControllerStrings.SelectionSetsEditController_SelectionSetsEditController_Selection_Sets_Edit);
                foreach (var member in clientSupport.GlobalSelection.SelectedMembers.OfType<IRepresentGraphically>())
                {
                    var iSnapIn_el = (ISnapIn)member;
                    var ssAccessor = new StaticSelectionAccessor(iSnapIn_el.GetHostProject(), iSnapIn_el.SerialNumber);
                    // Applies the whole list of set names and check states to this entity at once,
                    // via a cast of the stored data to name and state pairs.
                    ssAccessor.SetGrouping((IEnumerable<(string, bool?)>)EditData.Data);
                }
                methodCall.Commit();
                clientSupport.InputSettings.AssumedProject.TransactionManager.AddEndMark(CommandGranularity.Host);
            }
        }

        private void UiEventsOnBeforeDataProcessing(object sender, UIEventArgs uiEventArgs)
        {
            // Stops GetItems from reading the model until AfterDataProcessing runs.
            _isEditing = true;
        }

        private void UiEventsOnAfterDataProcessing(object sender, UIEventArgs uiEventArgs)
        {
            // Clears the flag, then pushes on the subject so the list is recomputed from the
            // processed data.
            _isEditing = false;
            if (_subject != null)
                _subject.OnNext(string.Empty);
        }

        /// <summary>
        /// UnInitializing subscription prior to unloading of the control.
        /// </summary>
        private void Uninitialize()
        {
            // Disposes the subject and clears the field, so later pushes guarded by null checks do
            // nothing until the next Initialize.
            _subject.Dispose();
            _subject = null;
            clientSupport.UiEvents.BeforeDataProcessing -= UiEventsOnBeforeDataProcessing;
            clientSupport.UiEvents.AfterDataProcessing -= UiEventsOnAfterDataProcessing;
        }

        #region Implementation of ICustomControl

        /// <summary>
        /// The ICustomControl members below hand focus, tooltip, input method, events, status
        /// messages, validity and formatting to CustomControlController.
        /// </summary>
        public bool Focus() => CustomControlController.Focus();

        public string IconToolTip => CustomControlController.IconToolTip;

        public InputMethod InputMethod
        {
            get => CustomControlController.InputMethod;
            set => CustomControlController.InputMethod = value;
        }

        public event ValueChangedEventHandler ValueChanged
        {
            add => CustomControlController.ValueChanged += value;
            remove => CustomControlController.ValueChanged -= value;
        }

        public event ErrorMessageEventHandler ErrorMessageEvent
        {
            add => CustomControlController.ErrorMessageEvent += value;
            remove => CustomControlController.ErrorMessageEvent -= value;
        }

        public string StatusMessage
        {
            get => CustomControlController.StatusMessage;
            set => CustomControlController.StatusMessage = value;
        }

        public string StatusWarningMessage
        {
            get => CustomControlController.StatusWarningMessage;
            set => CustomControlController.StatusWarningMessage = value;
        }

        public bool IsValid => CustomControlController.IsValid;

        public void OnValueChanged(ValueChangedEventArgs e) => CustomControlController.OnValueChanged(e);

        public string GetFormattedValue() => CustomControlController.GetFormattedValue();

        #endregion Implementation of ICustomControl

        #region Implementation of IEmbeddableControl

        public bool ReadOnly
        {
            get => _multiselectCombobox.IsReadOnly;
            set => _multiselectCombobox.IsReadOnly = value;
        }

        /// <summary>
        /// Returns a fresh, separate SelectionSetsData each call, unrelated to the one this
        /// controller holds.
        /// </summary>
        public IEmbeddableControlEditData CreateNewEditData() => new SelectionSetsData();

        /// <summary>
        /// Assignments are ignored; the text is always derived from EditData.
        /// </summary>
        public string Text
        {
            set { /* do nothing */ }
            get
            {
                var currentNamesString = EditData.ToString();
                // EditData.ToString will return multiple selection set names when some entities belong to some sets. Returning "- Varies -" in such scenario.
                if (currentNamesString.Contains(','))
                    return ControllerStrings.SelectionSetsEditController_Text__Varies_;

                return currentNamesString;
            }
        }

        public IEmbeddableControlEditData EditData => _editData;

        public IEmbeddableControlEditData Data
        {
            set { /* do nothing */ }
            // Returns the result of Clone rather than the held instance, and the setter ignores
            // assignments.
            get => (IEmbeddableControlEditData)_editData.Clone();
        }

        /// <summary>
        /// The control supplies no image, and its alignment is the enum's default value.
        /// </summary>
        public Brimeto.Sdk.UserInterfaces.IRasterBitmap Image => null;

        public ImageHAlign ImageHAlign => default(ImageHAlign);

        #endregion Implementation of IEmbeddableControl
    }
}
