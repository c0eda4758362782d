/*
 * Turns a list-style control, reached through IControlWithListAdapter, into an entity picker by
 * pairing it with a base EntityPickerController. That controller handles entity loading,
 * validation, input-method tracking and mouse picking, and most public members here just forward
 * to it. The list holds EntitySelectionItem rows, and each row's kind separates real entities from
 * two special rows. One is a temporary new-entity row, added when the drop-down opens and taken
 * out when it closes, but only if a new-entity callback is set. The other is an alternative-text
 * row, shown in place of an entity. Control events lead into ReportChange, which clears status,
 * tidies the alternative-text row and then notifies listeners; EntityPickerEditData holds the
 * UI-free state that the Data setter applies and the Data getter writes back and clones, while
 * UpdatingControl and ProgramaticallyChanged keep programmatic changes from being reported as user
 * edits.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Environment;
using Brimeto.Vce.Core.Utility;
using Brimeto.Vce.Features;
using Brimeto.Vce.Utilities;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.Environment;
using Brimeto.Vce.Interfaces.Features;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Core.Sketcher;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Sketcher;
using Brimeto.Vce.Logging;
using Brimeto.Vce.Resources;
using Brimeto.Vce.Sketcher;
using Brimeto.Vce.UI;
using Brimeto.Sdk.Interfaces.UI;


using System.Reactive.Linq;
using System.Reactive.Subjects;

namespace Brimeto.Sdk.UI
{
	#region Embeddable Control
	/// <summary>
	/// Implements the picker and mouse interfaces mostly by delegation. Properties in the
	/// EntityPickerController regions read and write the base controller, so state such as
	/// UpdatingControl, LastInputMethod, StatusMessage and EntityType is held there, not in this
	/// class.
	/// </summary>
	public class EntityPickerFromListController
        : IEmbeddableControl, // defines the base functionallity for managed UI controls
		IChangeValueNowEmbeddableControl, // requires that the classes have ChangeValueNow events.
		IEntityPickerControl, // defines the standard interface for an "Entity Picker"
		IEntityPickerFromListControl, // defines the list APIs
		ICustomControl, // Mouse Input
		IAllowMouseInput,
		IMouseInputProperties
	{
		// used to wrap the entities in the Comboboxes
		public class EntitySelectionItem
		{
			/// <summary>
			/// One row of the list. ToString returns Text, so the list shows Text for each row. The
			/// serial defaults to 0, and SelectedSerialNumber returns a serial only for
			/// ActualEntity rows, so new-entity and alternative-text rows carry 0.
			/// </summary>
			public EntitySelectionItem(string text, EntityWrapperType wrapperType, uint serial = 0)
			{
				Text = text;
				SerialNumber = serial;
				EntityType = wrapperType;
			}

			public EntityWrapperType EntityType { get; private set; }
			public uint SerialNumber { get; private set; }
			public string Text { get; private set; }		

			public string Name
			{
				get
				{
					return Text;
				}
			}

			public override string ToString()
			{
				return Text;
			}
		};

		#region Construction
		/// <summary>
		/// Base controller built in the constructor. It owns the entity list, the type filter, the
		/// exclusions, the status messages and value-changed reporting for this picker.
		/// </summary>
		private EntityPickerController m_EntityPickerController;
		/// <summary>
		/// Adapter to the real list control. All item, selection, text, enabled-state and drop-down
		/// access in this class goes through it.
		/// </summary>
		protected IControlWithListAdapter m_ControlWithList;
		/// <summary>
		/// Support object given to the base controller so it can act on the list control.
		/// ExtractActualEntity also selects rows through it.
		/// </summary>
		private ISupportEntityPicker m_EntityPickerSupport;
		/// <summary>
		/// Taken from edit data in the Data setter and written back by the getter; this class does
		/// not read it otherwise.
		/// </summary>
		private NoEntityText m_noEntityTextType;
		/// <summary>
		/// The control passed to the constructor. It is handed to the base controller and is the
		/// sender of ChangeValueNow.
		/// </summary>
		private readonly object m_guiParent;

		/// <summary>
		/// Attach control to controller with this class
		/// </summary>
		public EntityPickerFromListController(object control, IControlWithListAdapter controlWithList, Func<ICustomControl> customControlFunc, IFocusable focusable, IHandleLoadedAndUnloaded loaderAndUnloader, IClientSupport clientSupport, Action nextControlAction, Action fireTextChangedAction = null)
		{
			// the controller is responsible for handling only list items specific to this type of control
			m_fireTextChangedAction = fireTextChangedAction;
			// The support object and base controller are built before the list events are
			// subscribed. This way no handler wired here can run before m_EntityPickerController
			// exists.
			m_guiParent = control;
			m_ControlWithList = controlWithList; // use this object to communicate with the actual control

			// this controller owns the base controller API, but some functionality needs to be handed off to the actual control
			m_EntityPickerSupport = new EntityPickerFromListSupport(controlWithList, this, this);

			// setup the base controller
			m_EntityPickerController = new EntityPickerController(m_guiParent, m_EntityPickerSupport, customControlFunc, focusable, nextControlAction, loaderAndUnloader, clientSupport);
			// The same base controller serves as both mouse-input interfaces, so the
			// IMouseInputProperties and IAllowMouseInput regions below forward to it through these
			// two fields.
			EntityPickerControllerMouseProperties = m_EntityPickerController;
			EntityPickerControllerMouseInputSupport = m_EntityPickerController;

			// hook up the control to do these functions.
			m_ControlWithList.OnDropDownClosedAction += DropDownClosed;
			// DropDownOpened adds the new-entity row and DropDownClosed acts on it or removes it.
			// These two handlers work as a pair.
			m_ControlWithList.OnDropDownAction += DropDownOpened;
			m_ControlWithList.OnSelectionChangeCommittedAction += this.SelectionChangeCommittedHandler;
            m_ControlWithList.OnSelectedIndexChangedAction += this.SelectedIndexChangedHandler;
			m_ControlWithList.OnSpaceBarPressedAction += this.SpaceBarPressed;
		}

		#endregion Construction

		#region Embedding/UpdatingControl

		/// <summary>
		/// Raised while this class changes the selection itself, as in DropDownClosed restoring the
		/// previous row. While it is raised, SelectedIndexChangedHandler does not report and
		/// DropDownClosed skips its new-entity branch.
		/// </summary>
		bool m_ProgramaticallyChanged = false;
        private readonly IAllowMouseInput EntityPickerControllerMouseInputSupport;
        private readonly IMouseInputProperties EntityPickerControllerMouseProperties;

		public bool ProgramaticallyChanged
		{
			get { return m_ProgramaticallyChanged; }
			set { m_ProgramaticallyChanged = value; }
		}

		#region Control Event Handlers
		/// <summary>
		/// Report change to upper level application
		/// </summary>
		private void SelectionChangeCommittedHandler()
		{
			// A committed new-entity row is not reported here, because DropDownClosed runs the
			// callback for it. Any other row, or a selection that is not an EntitySelectionItem,
			// is reported and may auto-tab.
			if (((m_ControlWithList.SelectedItem as EntitySelectionItem) == null || ((EntitySelectionItem) m_ControlWithList.SelectedItem).EntityType != EntityWrapperType.NewEntity))
			{
				ReportChange();
				if (CanAutoTab)
					EntityPickerControllerMouseInputSupport.DoAutomaticTab();
			}
		}

		private void SelectedIndexChangedHandler()
		{
			// With edit data attached, only mouse-driven index changes are reported here; keyboard
			// or undefined input returns without reporting. Without edit data, every change that
			// is not programmatic is reported.
			if (m_EditData != null && LastInputMethod != InputMethod.Mouse)
				return;

			if (!ProgramaticallyChanged)
			{
				ReportChange();
				if (CanAutoTab)
					EntityPickerControllerMouseInputSupport.DoAutomaticTab();
			}
		}

		private void DropDownClosed()
		{
			// Without a callback, DropDownOpened never adds the new-entity row, so both branches
			// of this method do nothing.
			if (!ProgramaticallyChanged && NewCmdCallback != null)
			{
				var item = m_ControlWithList.SelectedItem as EntitySelectionItem;
				if (item != null && item.EntityType == EntityWrapperType.NewEntity)
				{
					try
					{
						// The flag is raised while the previous selection is put back, so the
						// index change this causes is not reported as a user edit. The finally
						// block lowers the flag even if the list throws.
						ProgramaticallyChanged = true;
						// restore previous entity and execute new command
						if (m_previousSelectedIndex >= 0 && m_previousSelectedIndex < m_ControlWithList.Items.Count)
						{
							m_ControlWithList.SelectedIndex = m_previousSelectedIndex;

							m_ControlWithList.Items.Remove(item);
						}
					} finally
					{
						ProgramaticallyChanged = false;
					}
					// The callback runs only after the flag is lowered, so any selection changes
					// made during it are handled like normal ones.
					NewCmdCallback();
					m_ControlWithList.Items.Remove(item);
					return;
				}
			}

			// the list was closed without choosing the new entity item, so take it out again
			if (NewCmdCallback != null)
			{
				// Reached when the list closed on any other row, or while a programmatic change
				// was in progress. The loop casts every row to EntitySelectionItem and stops at
				// the first new-entity row.
				EntitySelectionItem newEntityItem = null;
				foreach (EntitySelectionItem listItem in m_ControlWithList.Items)
				{
					if (listItem.EntityType == EntityWrapperType.NewEntity)
					{
						newEntityItem = listItem;
						break;
					}
				}

				if (newEntityItem != null)
					m_ControlWithList.Items.Remove(newEntityItem);
			}
		}

		private void DropDownOpened()
		{
			// add the new entity item at the end of the list before opening the drop down.
			if (NewCmdCallback != null)
			{
				// The current index is saved before the row is added, so DropDownClosed can
				// restore the selection if the new-entity row is chosen.
				m_previousSelectedIndex = m_ControlWithList.SelectedIndex;
				// A null or empty CustomNewEntityText falls back to the resource string.
				String strText = string.IsNullOrEmpty(CustomNewEntityText) ? ControllerStrings.Brimeto_Vce_UI_Controls_ComboBoxEntityPicker_NewObject : CustomNewEntityText;
				var newEntityObject = new EntitySelectionItem(strText, EntityWrapperType.NewEntity);
				m_ControlWithList.Items.Add(newEntityObject);
			}
		}
		#endregion Control Event Handlers

		#region EntityPicker members
		public bool SelectFirstEntity()
		{
			// Clears any leftover keyboard or mouse value so it is not carried into reports this
			// selection triggers. ReportChange then treats Undefined as Keyboard.
			this.LastInputMethod = InputMethod.Undefined;
			// Chooses the first ActualEntity row and skips new-entity and alternative-text rows.
			// Every row is cast to EntitySelectionItem.
			for (int i = 0; i < m_ControlWithList.Items.Count; i++)
				if (((EntitySelectionItem) m_ControlWithList.Items[i]).EntityType == EntityWrapperType.ActualEntity)
				{
					m_ControlWithList.SelectedIndex = i;
					return true;
				}

			// If there is no entity row, row 0 is selected when AllowNone is set and the selection
			// is cleared with -1 otherwise. In both cases the method returns false.
			m_ControlWithList.SelectedIndex = m_AllowNone ? 0 : -1;
			return false;
		}

		public bool SelectIndex(int index)
		{
			LastInputMethod = InputMethod.Undefined;

			// Negative indexes are rejected, while indexes past the end are clamped to the last
			// row. With 4 rows, SelectIndex(9) selects index 3 and returns true. With an empty
			// list the clamp gives -1 and the method returns false.
			if (index < 0)
				return false;

			if (index >= m_ControlWithList.Items.Count)
			{
				index = m_ControlWithList.Items.Count - 1; // If they are specifying will be more than last.
				if (index < 0)
					return false;
			}

			m_ControlWithList.SelectedIndex = index;
			return true;
		}

		/// <summary>
		/// Index that was selected when the drop-down opened. DropDownOpened writes it and
		/// DropDownClosed reads it.
		/// </summary>
		int m_previousSelectedIndex;
		public int SelectedIndex
		{
			get { return m_ControlWithList.SelectedIndex; }
		}

		public uint SelectedSerialNumber()
		{
			// Returns 0 when nothing is selected, when the selection is not an
			// EntitySelectionItem, or when the row is not an ActualEntity. Callers therefore read
			// 0 as "no entity".
			if (m_ControlWithList != null)
			{
				var selectedItem = m_ControlWithList.SelectedItem as EntitySelectionItem;
				if (m_ControlWithList.SelectedIndex != -1 && selectedItem != null)
					if (selectedItem.EntityType == EntityWrapperType.ActualEntity)
						return selectedItem.SerialNumber;
			}
			return 0;
		}

		public ISnapIn SelectedEntity()
		{
			uint selectedSerialNumber = SelectedSerialNumber();

			if (selectedSerialNumber != 0)
			{
				// EntitySerialNumbers holds entity wrappers as keys and serials as values. The
				// serial is found by value and its key is cast back to the wrapper. A serial that
				// is not in the list gives null.
				int index = EntitySerialNumbers.IndexOfValue(selectedSerialNumber);

				if (index == -1)
					return null;

				return ((EntityPickerController.EntityWrapper) EntitySerialNumbers.GetKey(index)).Entity;
			}

			return null;
		}

		// Allow strings to pass into the control
		public string Text
		{
			get { return m_ControlWithList.Text; }
			set
			{
				// The text is written first, and then the base controller selects the entity whose
				// name matches it.
				m_ControlWithList.Text = value;
				SelectByEntityName(value);
			}
		}

		// Alternative text for when valid entry cant be made.
		private string m_CustomNoEntityText = String.Empty;

		public string CustomNoEntityText
		{
			get { return m_CustomNoEntityText; }
			set { m_CustomNoEntityText = value;}
		}

		/// <summary>
		/// Row text that DropDownOpened uses for the new-entity row. Null or empty falls back to
		/// the resource string.
		/// </summary>
		protected string m_CustomNewEntityText;

		public string CustomNewEntityText
		{
			get { return m_CustomNewEntityText; }
			set { m_CustomNewEntityText = value; }
		}

		// If this control has the ability to select 'none' the allownone item will be present.
		// a control with a visable Add new and remove entity will probably not allow selecting none.
		private bool m_AllowNone = false;

		/// <summary>
		/// In this class it is read only by SelectFirstEntity, to pick row 0 when no entity row
		/// exists. It is also exchanged with edit data.
		/// </summary>
		[Description("Indicates if the user can select 'none' for an item in the control.")]
		[DefaultValue(false)]
		[Category("Behavior")]
		public bool AllowNone
		{
			get { return m_AllowNone;}
			set { m_AllowNone = value; }
		}

        // If an empty item is added from a NewCmd, automatically select it
		private bool m_selectOnAdd = true;

		[Description("Indicates if the control automatically selects the new" +
			" object if one is created.")]
		[DefaultValue(true)]
		[Category("Behavior")]
		public bool SelectOnAdd
		{
			get { return m_selectOnAdd; }
			set { m_selectOnAdd = value; }
		}

		// shows current items in the list.
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public int Count
		{
			get { return m_ControlWithList.Items.Count; }
		}		

		// callback for the null entity
		protected NewCmdDelegate m_NewCmdCallback;

		/// <summary>
		/// A non-null callback turns on the new-entity row in the drop-down. It also lets the space
		/// bar run the callback while the list is closed.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual NewCmdDelegate NewCmdCallback
		{
			get { return m_NewCmdCallback; }
			set { m_NewCmdCallback = value; }
		}

		// default text when forcing a UOM sensitive value.
		private DisplayTextProvider m_DisplayTextProvider;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public DisplayTextProvider DisplayTextProvider
		{
			get { return m_DisplayTextProvider; }
			set { m_DisplayTextProvider = value; }
		}

		#endregion EntityPicker members

		#region IEmbeddableControl members
		// The controller class is the one which implements IEmbeddableControl
		// That class implements three handy methods.
		//   Data -- UI-Free datatype used to update or extract from the field.
		//   CreateNewEditData -- method that returns a blank UI-Free data type.
		//   ChangeValueNow -- event that is thrown when the value in the control has change.
		private EntityPickerEditData m_EditData;

		/// <summary>
		/// Returns the stored object itself, unlike Data, which refreshes it and returns a clone.
		/// It is null until Data has been set.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public IEmbeddableControlEditData EditData
		{
			get { return m_EditData; }
		}

		/// <summary>
		/// EditData contains all the info needed to connect a control back to VCE.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public IEmbeddableControlEditData Data
		{
			// Writes the current control state into m_EditData, so it relies on the setter having
			// stored an object first. EntitySerial changes only when an EntitySelectionItem is
			// selected; with no selection the last stored serial is kept.
			get
			{
				var item = m_ControlWithList.SelectedItem as EntitySelectionItem;
				if (item != null)
				{
					var node = item;
					m_EditData.EntitySerial = node.SerialNumber;
				}

				m_EditData.SearchContainer = SearchContainer;
				m_EditData.CustomNoEntityText = m_CustomNoEntityText;
				m_EditData.SelectOnAdd = m_selectOnAdd;
				m_EditData.AllowNone = m_AllowNone;
				// InvalidText keeps the typed text only while a status message is set. The setter
				// uses it to show the invalid entry again.
				m_EditData.InvalidText = (StatusMessage != string.Empty) ? Text : string.Empty;
				m_EditData.NoEntityTextType = m_noEntityTextType;
				m_EditData.ValidateSnapInCallback = ValidateSnapInCallback;
				m_EditData.GetEntities = GetEntities;
				m_EditData.StatusMessage = StatusMessage;
				// ExcludedSerials and Filter are copied into new lists. Later changes to the base
				// controller's arrays therefore do not reach the stored data.
				m_EditData.ExcludedSerials = new List<uint>(ExcludedSerials);
				m_EditData.NewEntityCommandText = m_CustomNewEntityText;
				m_EditData.NewEntityCommandDelegate = m_NewCmdCallback;
				m_EditData.Filter = (EntityType == null) ? new List<Type>() : new List<Type>(EntityType);
				// Returns a copy made by EntityPickerEditData.Clone. The copy reuses this data's
				// Filter and ExcludedSerials list objects rather than copying them.
				return (IEmbeddableControlEditData) m_EditData.Clone();
			}

			set
			{
				// The cast needs an EntityPickerEditData; any other IEmbeddableControlEditData
				// type throws InvalidCastException.
				m_EditData = (EntityPickerEditData) value;

				// MAKE SURE YOU ASSIGN THE CONTROLS PROPERTIES BEFORE YOU ASSIGN THE ENTITIES IN THE LIST...
				// IF YOU DO IT THE OTHERWAY, THERE COULD BE SOME CLASS VIOLATION EXCEPTIONS TRHOWN
				UpdatingControl = true;

				// These assignments run with UpdatingControl raised, so any ReportChange they
				// cause clears the status and then returns without raising events.
				NewCmdCallback = m_EditData.NewEntityCommandDelegate;
				CustomNewEntityText = m_EditData.NewEntityCommandText;
				SearchContainer = m_EditData.SearchContainer;
				m_noEntityTextType = m_EditData.NoEntityTextType;
				m_CustomNoEntityText = m_EditData.CustomNoEntityText;
				UseSelectionEngine = m_EditData.UseSelectionEngine;
                m_selectOnAdd = m_EditData.SelectOnAdd;
				m_AllowNone = m_EditData.AllowNone;
				ReadOnly = m_EditData.IsReadOnly;
				GetEntities = m_EditData.GetEntities;

				UpdatingControl = false;

				// A status message marks the value as invalid. In that case the stored invalid
				// text is shown, and the validation callback, exclusions, type filter and
				// selection are all left unchanged.
				if (m_EditData.StatusMessage != string.Empty)
				{
					Text = m_EditData.InvalidText;
					return;
				}

				UpdatingControl = true;

				// Set under UpdatingControl, so clearing and refilling the list during
				// SetExcludedEntities does not report a change.
				ValidateSnapInCallback = m_EditData.ValidateSnapInCallback;

				// Still need this method to be called even if the list of filter types is empty, to initiate the clearing of the list displayed
				SetExcludedEntities(m_EditData.ExcludedSerials);

				UpdatingControl = false;
				
				// Types are set again only when the picker has none yet or the new filter is not
				// empty, so an empty filter on a picker that already has types keeps them. The
				// filter is compared as a set: {A, B} against {B, A} matches and nothing reloads,
				// while {A} against {A, B} differs by count. With no types and an empty filter,
				// both counts are 0 and nothing is set.
				if (EntityType == null || m_EditData.Filter.Count > 0)
				{
					var existingEntityTypes = (EntityType == null) ? new List<Type>() : new List<Type>(EntityType);

					bool isFilterDifferent = existingEntityTypes.Count != m_EditData.Filter.Count;

					if (!isFilterDifferent)
					{
						foreach (Type type in existingEntityTypes)
						{
							if (!m_EditData.Filter.Contains(type))
							{
								isFilterDifferent = true;
								break;
							}
						}
					}
					if (isFilterDifferent)
					{
						Type[] currentListOfFilters = new Type[m_EditData.Filter.Count];
						m_EditData.Filter.CopyTo(currentListOfFilters);
						// EntityType and the new array are different array objects, and array
						// Equals compares references, so once the filter differs this test passes.
						if (EntityType == null || !EntityType.Equals(currentListOfFilters))
						{
							UpdatingControl = true;
							// A missing project falls back to InputProject and is cast to the
							// concrete Project type. Wrapping it in a BehaviorSubject makes each
							// new subscriber receive that project at once.
							if (m_EditData.Project == null)
							{
								m_EditData.Project = InputProject;
							}
							SetEntityType(currentListOfFilters, new BehaviorSubject<IProject>((Project) m_EditData.Project), m_EditData.IncludeInheritedTypes);
							UpdatingControl = false;
						}
					}
			    }

				// ShowAlternativeText decides between showing the alternative-text row and
				// selecting the entity by EntitySerial. Both paths run under UpdatingControl, so
				// neither reports a change.
				if (m_EditData.ShowAlternativeText)
				{
					UpdatingControl = true;
					ExtractAlternativeText();
					UpdatingControl = false;
				}
				else
				{
					UpdatingControl = true;
					ExtractActualEntity();
					UpdatingControl = false;
				}
			}
		}
		#endregion IEmbeddableControl members

		/// <summary>
		/// Removes any alternative-text row, then selects the stored serial through the support
		/// object using the Undefined input method. It does nothing until edit data has been set.
		/// </summary>
		private void ExtractActualEntity()
		{
			if (m_EditData != null)
			{
				RemoveAlternativeTextItem();

				// this tries to set the selected item 
				m_EntityPickerSupport.SelectBySerialNumber(m_EditData.EntitySerial, InputMethod.Undefined);
			}
		}

		/// <summary>
		/// Select the alternative text item, adding one at the bottom of the list if none is there yet.
		/// </summary>
		private void ExtractAlternativeText()
		{
			// An existing alternative-text row is reused, keeping its place in the list and its
			// earlier text. Only when there is none is a row with the current AlternativeText
			// added at the end.
			if (m_EditData != null)
			{
				// if there is alternative text then we maintain that one at the current location in the list.
				// and do not add another.
				EntitySelectionItem alternativeItem = null;
				bool itemAlreadyInTheList = false;
				foreach (EntitySelectionItem item in m_ControlWithList.Items)
				{
					if (item.EntityType == EntityWrapperType.AlternativeText)
					{
						alternativeItem = item;
						itemAlreadyInTheList = true;
						break;
					}
				}

				if (!itemAlreadyInTheList)
				{
					// this is where we add the new one at the bottom
					alternativeItem = new EntitySelectionItem(m_EditData.AlternativeText, EntityWrapperType.AlternativeText, 0);
					m_ControlWithList.Items.Add(alternativeItem);
				}
				m_ControlWithList.SelectedItem = alternativeItem;
			}
		}

		private void RemoveAlternativeTextItem()
		{
			// Removes only the first alternative-text row and returns at once, so the foreach
			// never continues over the collection it just changed.
			if (m_EditData != null)
			{
				foreach (EntitySelectionItem item in m_ControlWithList.Items)
				{
                    // Remove the alternative text place holder.
                    if (item.EntityType == EntityWrapperType.AlternativeText)
					{
                        m_ControlWithList.Items.Remove(item);
						return;
					}
				}
			}
		}

		/// <summary>
		/// Not part of the embeddable interface.  This allows the control to work as a IEntityPickerControl
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Sdk.UserInterfaces.IRasterBitmap Image
		{
			// Always null, because this picker shows no image.
			get
			{
				return null;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public ImageHAlign ImageHAlign
		{
			get { return ImageHAlign.Left; }
		}

		// flags whether the control can be modified or not.
		[Description("Indicate whether the value in this control can be modified or not.")]
		[Category("Behavior")]
		[Browsable(true)]
		[DefaultValue(false)]
		public bool ReadOnly
		{
			// ReadOnly is the inverse of the list control's Enabled flag, so a read-only picker is
			// a disabled list.
			get { return m_ControlWithList.Enabled == false; }
			set { m_ControlWithList.Enabled = (value == false); }
		}

		// used instantiate a new EntityPickerEditData object.
		public IEmbeddableControlEditData CreateNewEditData()
		{
			// Returns a blank object with serial 0, AllowNone true, an empty filter and
			// SearchContainer 0.
			return new EntityPickerEditData();
		}
		// ChangeValueNow event.  This is used when combobox or check box selections change.  Other controls sometimes need to update immediately
        public event ChangeValueNowEventHandler ChangeValueNow;

		// throws the ChangeValueNow event.
	    private void ChangeValue()
		{
			// The sender is the GUI control given to the constructor, not this controller. With no
			// subscribers, nothing is raised.
			if (ChangeValueNow != null)
				ChangeValueNow(m_guiParent, new EventArgs());
		}
		#endregion Embedding/UpdatingControl

		private Action m_fireTextChangedAction = null;

		#region IEmbeddableControl, IEmbeddableManaged, IEntityPickerControl and IEntityPickerFromListControl Methods

		#region IEntityPicker

		/// <summary>
		/// When true, each reported selection change is followed by DoAutomaticTab on the base
		/// controller.
		/// </summary>
		public bool CanAutoTab { get; set; }
        public NoEntityText NoEntityTextString { get; set; }

        public void ReportChange()
		{
			// The status is cleared before the UpdatingControl check, so even a programmatic
			// update removes an earlier error message.
			StatusMessage = string.Empty;

			if (m_EditData != null)
				m_EditData.StatusMessage = string.Empty;

			if (UpdatingControl) // this is to prevent the constant firing of the event when validating the property
				//and pushing it back to the control
				return;

			// Undefined input is reported as Keyboard. At the end the value is reset to Undefined,
			// so the next report starts fresh.
			if (LastInputMethod == InputMethod.Undefined)
				LastInputMethod = InputMethod.Keyboard;

			// The alternative-text row stays only while it is selected. Choosing any other row
			// removes it and clears ShowAlternativeText, so later Data reads report it as off. The
			// cast below throws if the selected row is not an EntitySelectionItem.
			bool alternativeTextSelected = false;
			if (m_ControlWithList.SelectedIndex != -1)
			{
				var selectedItem = (EntitySelectionItem) m_ControlWithList.SelectedItem;
				alternativeTextSelected = selectedItem != null && selectedItem.EntityType == EntityWrapperType.AlternativeText;
			}

			if (!alternativeTextSelected)
			{
				RemoveAlternativeTextItem();
				if (m_EditData != null)
					m_EditData.ShowAlternativeText = false;
			}

			// Listeners are told in this order: first the base controller, then the optional
			// text-changed action, then ChangeValueNow subscribers.
			m_EntityPickerController.ReportValueChanged(LastInputMethod);
			if (m_fireTextChangedAction != null)
				m_fireTextChangedAction();
			ChangeValue();
			LastInputMethod = InputMethod.Undefined;
		}

		/// <summary>
		/// Runs the new entity command when the space bar is pressed while the list is closed.
		/// </summary>
		private void SpaceBarPressed()
		{
			// Works only while the drop-down is closed. Without a callback, the key does nothing
			// here.
			if (!m_ControlWithList.ListDisplayed)
			{
				if (m_NewCmdCallback != null)
					m_NewCmdCallback();
			}
		}
		#endregion

		#region EntityPickerController
			/// <summary>
			/// Members in this region read and write the base controller directly and keep no copy
			/// here, so values set before or after a Data assignment end up in the same place.
			/// </summary>
			public uint SearchContainer
			{
				get { return m_EntityPickerController.SearchContainer; }
				set { m_EntityPickerController.SearchContainer = value; }
			}

			public Func<IProject, IEnumerable<ISnapIn>> GetEntities
			{
				get { return m_EntityPickerController.GetEntities; }
				set { m_EntityPickerController.GetEntities = value; }
			}

			public bool RegisteredForModelEventsExceptAdded
			{
				get { return m_EntityPickerController.RegisteredForModelEventsExceptAdded; }
				set { m_EntityPickerController.RegisteredForModelEventsExceptAdded = value; }
			}

            public bool RegisteredForEntityAdded
            {
                get { return m_EntityPickerController.RegisteredForEntityAdded; }
                set { m_EntityPickerController.RegisteredForEntityAdded = value; }
            }

			public SortedList EntitySerialNumbers
			{
				get { return m_EntityPickerController.EntitySerialNumbers; }
			}

			public uint[] ExcludedSerials
			{
				get { return m_EntityPickerController.ExcludedSerials; }
			}

			public ValidateSnapInDelegate ValidateSnapInCallback
			{
				get { return m_EntityPickerController.ValidateSnapInCallback; }
				set { m_EntityPickerController.ValidateSnapInCallback = value; }
			}

			public AssignRelatedSnapInDelegate AssignRelatedSnapInCallback
			{
				get { return m_EntityPickerController.AssignRelatedSnapInCallback; }
				set { m_EntityPickerController.AssignRelatedSnapInCallback = value; }
			}

			public InputMethod LastInputMethod
			{
				get { return m_EntityPickerController.LastInputMethod; }
				set { m_EntityPickerController.LastInputMethod = value; }
			}

			public bool UseSelectionEngine
			{
				get { return m_EntityPickerController.UseSelectionEngine; }
				set { m_EntityPickerController.UseSelectionEngine = value; }
			}

			public bool SearchSubContainer
			{
				get { return m_EntityPickerController.SearchSubContainer; }
				set { m_EntityPickerController.SearchSubContainer = value; }
			}

			/// <summary>
			/// This shared flag is what ReportChange checks. The Data setter raises it around each
			/// programmatic change.
			/// </summary>
			public bool UpdatingControl
			{
				get { return m_EntityPickerController.UpdatingControl; }
				set { m_EntityPickerController.UpdatingControl = value; }
			}

			/// <summary>
			/// The Data setter treats a null value here both as an empty filter and as a reason to
			/// set types.
			/// </summary>
			public System.Type[] EntityType
			{
				get { return m_EntityPickerController.EntityType; }
			}

			[Obsolete("The InputProject is managed by the InputSettings.AssumedProject property, if you really need to set the Project on the control to a different Project, create a BehaviorSubject<IProject> and use the other SetEntity() methods.")]
			public void SetEntityType(Type entityType, IProjectInternals project, bool inheriting = false)
			{
				// Passes the type and inheriting flag to the base controller.
				m_EntityPickerController.SetEntityType(entityType, inheriting);
			}

            [Obsolete("The InputProject is managed by the InputSettings.AssumedProject property, if you really need to set the Project on the control to a different Project, create a BehaviorSubject<IProject> and use the other SetEntity() methods.")]
			public void SetEntityType(Type[] entityTypes, IProjectInternals project, bool inheriting = false)
			{
				m_EntityPickerController.SetEntityType(entityTypes, inheriting);
			}

			/// <summary>
			/// Calls the base controller through its IEntityPickerControl interface.
			/// </summary>
			public void SetEntityType(Type entityType, bool inheriting = false)
			{
				((IEntityPickerControl) m_EntityPickerController).SetEntityType(entityType, inheriting);
			}

			public void SetEntityType(Type[] entityTypes, bool inheriting = false)
			{
				((IEntityPickerControl) m_EntityPickerController).SetEntityType(entityTypes, inheriting);
			}

			public void SetEntityType(Type entityType, IObservable<Brimeto.Vce.Interfaces.Client.IProject> project, bool inheriting = false)
			{
				// Passes the project observable on, so the base controller can follow project
				// changes.
				m_EntityPickerController.SetEntityType(entityType, project, inheriting);
			}

			public void SetEntityType(Type[] entityTypes, IObservable<Brimeto.Vce.Interfaces.Client.IProject> project, bool inheriting = false)
			{
				m_EntityPickerController.SetEntityType(entityTypes, project, inheriting);
			}

			public void SetExcludedEntities(IList<uint> serialsToExclude)
			{
				m_EntityPickerController.SetExcludedEntities(serialsToExclude);
			}

			public void ReloadEntities()
			{
				m_EntityPickerController.ReloadEntities();
			}

			public void SelectBySerialNumber(uint SerialNumber)
			{
				m_EntityPickerController.SelectBySerialNumber(SerialNumber);
			}

			public void SelectByEntityName(string strName)
			{
				m_EntityPickerController.SelectByEntityName(strName);
			}

			public void RemoveEntity(ISnapIn entity)
			{
				m_EntityPickerController.RemoveEntity(entity);
			}

			public void ReportValueChanged(InputMethod method)
			{
				m_EntityPickerController.ReportValueChanged(method);
			}

            public bool UpdateIsNeeded(IEntityWrapper oldEntity, IEntityWrapper newEntity)
            {
                return m_EntityPickerController.UpdateIsNeeded(oldEntity, newEntity);
            }

		public InputMethod InputMethod
			{
				get { return m_EntityPickerController.InputMethod; }
				set { m_EntityPickerController.InputMethod = value; }
			}

			public event ValueChangedEventHandler ValueChanged
			{
				// Handlers are stored on the base controller's event, not on this object, so
				// removing them must also go through here.
				add { m_EntityPickerController.ValueChanged += value; }
				remove { m_EntityPickerController.ValueChanged -= value; }
			}

			public bool Focus()
			{
				return m_EntityPickerController.Focus();
			}

			public event ErrorMessageEventHandler ErrorMessageEvent
			{
				add { m_EntityPickerController.ErrorMessageEvent += value; }
				remove { m_EntityPickerController.ErrorMessageEvent -= value; }
			}

			public string StatusMessage
			{
				get { return m_EntityPickerController.StatusMessage; }
				set { m_EntityPickerController.StatusMessage = value; }
			}

			public string StatusWarningMessage
			{
				get { return m_EntityPickerController.StatusWarningMessage; }
				set { m_EntityPickerController.StatusWarningMessage = value; }
			}

			public bool IsValid
			{
				get { return m_EntityPickerController.IsValid; }
			}

			public void OnValueChanged(ValueChangedEventArgs e)
			{
				m_EntityPickerController.OnValueChanged(e);      
			}

			public string GetFormattedValue()
			{
				return m_EntityPickerController.GetFormattedValue();
			}

			public string IconToolTip
			{
				get { return m_EntityPickerController.IconToolTip; }
			}

			#endregion EntityPickerController

			#region IMouseInputProperties members

			public bool KeyboardOnlyInput
			{
				// Properties in this region forward to the base controller through its
				// IMouseInputProperties view.
				get { return EntityPickerControllerMouseProperties.KeyboardOnlyInput; }
				set { EntityPickerControllerMouseProperties.KeyboardOnlyInput = value; }
			}

			public bool AutoTab
			{
				get { return EntityPickerControllerMouseProperties.AutoTab; }
				set { EntityPickerControllerMouseProperties.AutoTab = value; }
			}

			public ICoordinateSystemDefinition LockedCoordinateSystem
			{
				get { return EntityPickerControllerMouseProperties.LockedCoordinateSystem; }
				set { EntityPickerControllerMouseProperties.LockedCoordinateSystem = value; }
			}

			public ICoordinateSystemDefinition LastPickedCoordinateSystemDefinition
			{
				get { return EntityPickerControllerMouseProperties.LastPickedCoordinateSystemDefinition; }
			}

			public List<CoordinateSystemtype> AllowedCStypes
			{
				get { return EntityPickerControllerMouseProperties.AllowedCStypes; }
				set { EntityPickerControllerMouseProperties.AllowedCStypes = value; }
			}

			public bool DigitizerInputEnabled
			{
				get { return EntityPickerControllerMouseProperties.DigitizerInputEnabled; }
				set { EntityPickerControllerMouseProperties.DigitizerInputEnabled = value; }
			}

			public bool DigitizerStreamingImplemented
			{
				get { return EntityPickerControllerMouseProperties.DigitizerStreamingImplemented; }
				set { EntityPickerControllerMouseProperties.DigitizerStreamingImplemented = value; }
			}

			public Func<IViewSupportsCursor, bool> ValidateMouseInputFunc
			{
				get { return EntityPickerControllerMouseProperties.ValidateMouseInputFunc; }
				set { EntityPickerControllerMouseProperties.ValidateMouseInputFunc = value; }
			}

			public bool InstallHandlers
			{
				get { return EntityPickerControllerMouseProperties.InstallHandlers; }
				set { EntityPickerControllerMouseProperties.InstallHandlers = value; }
			}

			public bool DigitizerUpImplemented
			{
				get { return EntityPickerControllerMouseProperties.DigitizerUpImplemented; }
				set { EntityPickerControllerMouseProperties.DigitizerUpImplemented = value; }
			}

			public bool DigitizerDownImplemented
			{
				get { return EntityPickerControllerMouseProperties.DigitizerDownImplemented; }
				set { EntityPickerControllerMouseProperties.DigitizerDownImplemented = value; }
			}

			public bool DigitizerRawUpImplemented
			{
				get { return EntityPickerControllerMouseProperties.DigitizerRawUpImplemented; }
				set { EntityPickerControllerMouseProperties.DigitizerRawUpImplemented = value; }
			}

			public bool DigitizerRawStreamingImplemented
			{
				get { return EntityPickerControllerMouseProperties.DigitizerRawStreamingImplemented; }
				set { EntityPickerControllerMouseProperties.DigitizerRawStreamingImplemented = value; }
			}

			public event ShowGdiCursorHandler ShowGdiCursor
			{
				add { EntityPickerControllerMouseProperties.ShowGdiCursor += value; }
				remove { EntityPickerControllerMouseProperties.ShowGdiCursor -= value; }
			}

			public event ViewMouseEventHandler MouseMoveInViewEvent
			{
				add { EntityPickerControllerMouseProperties.MouseMoveInViewEvent += value; }
				remove { EntityPickerControllerMouseProperties.MouseMoveInViewEvent -= value; }
			}

			#endregion IMouseInputProperties members

			#region IAllowMouseInput members
			public System.Collections.Generic.List<System.Func<IViewSupportsCursor, bool>> AllowMouseInputFuncs
			{
				// Members in this region forward to the base controller through its
				// IAllowMouseInput view. The selection handlers also call its DoAutomaticTab.
				get { return EntityPickerControllerMouseInputSupport.AllowMouseInputFuncs; }
			}

			public Action<System.Collections.ICollection, IViewSupportsCursor, Point, ShowCursorArgs> ShowCursorAction
			{
				get { return EntityPickerControllerMouseInputSupport.ShowCursorAction; }
				set { EntityPickerControllerMouseInputSupport.ShowCursorAction = value; }
			}

			public Action<IViewSupportsCursor, Sdk.Interfaces.UI.IMouseEventArgsAdapter> MouseMoveInViewAction
			{
				get { return EntityPickerControllerMouseInputSupport.MouseMoveInViewAction; }
				set { EntityPickerControllerMouseInputSupport.MouseMoveInViewAction = value; }
			}

			public Action<IViewSupportsCursor, Sdk.Interfaces.UI.IMouseEventArgsAdapter> MouseDownInViewAction
			{
				get { return EntityPickerControllerMouseInputSupport.MouseDownInViewAction; }
				set { EntityPickerControllerMouseInputSupport.MouseDownInViewAction = value; }
			}

			public void DoAutomaticTab()
			{
				EntityPickerControllerMouseInputSupport.DoAutomaticTab();
			}

			public IProject InputProject
			{
				get { return m_EntityPickerController.InputProject; }
			}

            /// <summary>
            /// This can be used in IAllowMouseInput.AllowMouseInputFuncs when we want to delay checking IProject until the last possible moment.
            /// This can be needed to ensure that we use the right Project in cases where project switching can happen.
            /// </summary>
            public IObservable<IProject> InputProjectObservable =>
                m_EntityPickerController.InputProjectObservable;

            public List<Func<IViewSupportsCursor, bool>> AllowContextMenuFuncs
			{
				get { return EntityPickerControllerMouseInputSupport.AllowContextMenuFuncs; }
			}

			public void OnShowGdiCursor(System.Collections.ICollection viewCollection, IViewSupportsCursor messagingView, Point mousePosition)
			{
                EntityPickerControllerMouseInputSupport.OnShowGdiCursor(viewCollection, messagingView, mousePosition);
			}

            public void OnMouseMoveInViewEvent(IViewSupportsCursor sendingView, Sdk.Interfaces.UI.IMouseEventArgsAdapter e)
            {
                EntityPickerControllerMouseInputSupport.OnMouseMoveInViewEvent(sendingView, e);
			}

			public System.Collections.ICollection UserFilteredPick(IViewSupportsCursor sendingView, Point pickLocation)
			{
				return EntityPickerControllerMouseInputSupport.UserFilteredPick(sendingView, pickLocation);
			}

			public Limits3D ComputePickAperture(IViewSupportsCursor sendingView, Point pickLocation)
			{
				return EntityPickerControllerMouseInputSupport.ComputePickAperture(sendingView, pickLocation);
			}

			public System.Collections.ICollection UnFilteredPick(IViewSupportsCursor sendingView, Point pickLocation)
			{
				return EntityPickerControllerMouseInputSupport.UnFilteredPick(sendingView, pickLocation);
			}

			public System.Collections.Generic.IDictionary<uint, IEnumerable<String>> UnFilteredComponentPick(IViewSupportsCursor sendingView, Point pickLocation)
			{
                return EntityPickerControllerMouseInputSupport.UnFilteredComponentPick(sendingView, pickLocation);
			}
			#endregion
		#endregion IEmbeddableControl, IEmbeddableManaged, IEntityPickerControl and IEntityPickerFromListControl Methods

		// UI-free data moved between the control and the entity being edited.
		public class EntityPickerEditData : EmbeddableControlEditDataBase
		{
			/// <summary>
			/// The property initializers below also set ExcludedSerials to an empty list,
			/// CustomNoEntityText to empty, and UseSelectionEngine and SelectOnAdd to true.
			/// </summary>
			public EntityPickerEditData()
			{
				EntitySerial = 0;
				AllowNone = true;
				Filter = new List<Type>();
				SearchContainer = 0;
			}

			/// <summary>
			/// The full constructor that CreateCopy uses. It passes the status and alternative-text
			/// fields to the base class.
			/// </summary>
			public EntityPickerEditData(uint entitySerial, List<Type> entityTypeFilter, List<uint> excludedSerials, ValidateSnapInDelegate snapInValidationCallback, bool allowNone, NoEntityText noEntityTextType, string alternativeText, bool showAlternativeText, bool isUnusedEditor, string statusMessage, StatusMessageType statusMessageType, string invalidText, bool isValueSet, bool useSelectionEngine, bool selectOnAdd)
				: base(alternativeText, showAlternativeText, isUnusedEditor, statusMessage, statusMessageType, invalidText, isValueSet)
			{
				EntitySerial = entitySerial;
				Filter = entityTypeFilter;
				ExcludedSerials = excludedSerials;
				ValidateSnapInCallback = snapInValidationCallback;
				AllowNone = allowNone;
				NoEntityTextType = noEntityTextType;
				UseSelectionEngine = useSelectionEngine;
				SelectOnAdd = selectOnAdd;
			}

			/// <summary>
			/// The shorter constructors set only the fields they list; everything else keeps its
			/// initializer default. A null list passed in is stored as null.
			/// </summary>
			public EntityPickerEditData(uint EntitySerial, List<Type> Filter)
			{
				this.EntitySerial = EntitySerial;
				this.Filter = Filter;
			}

			public EntityPickerEditData(uint entitySerial, List<Type> filter, Func<IProject, IEnumerable<ISnapIn>> getEntities)
			{
				EntitySerial = entitySerial;
				Filter = filter;
				GetEntities = getEntities;
			}

			public EntityPickerEditData(uint EntitySerial, List<Type> Filter, bool allowNone)
			{
				this.EntitySerial = EntitySerial;
				this.Filter = Filter;
				AllowNone = allowNone;
			}

			public EntityPickerEditData(uint EntitySerial, List<Type> Filter, uint searchContainer, bool useSearchEngine = true, bool allowNone = true)
			{
				this.EntitySerial = EntitySerial;
				this.Filter = Filter;
				SearchContainer = searchContainer;
				UseSelectionEngine = useSearchEngine;
				AllowNone = allowNone;
			}

			public EntityPickerEditData(uint entitySerial, bool allowNone, NoEntityText noEntityTextType, List<Type> entityTypeFilter, List<uint> excludedSerials, ValidateSnapInDelegate snapInValidationCallback, uint searchContainer)
			{
				EntitySerial = entitySerial;
				AllowNone = allowNone;
				NoEntityTextType = noEntityTextType;
				Filter = entityTypeFilter;
				ExcludedSerials = excludedSerials;
				ValidateSnapInCallback = snapInValidationCallback;
				SearchContainer = searchContainer;
			}

			public EntityPickerEditData(uint entitySerial, bool allowNone, NoEntityText noEntityTextType, List<Type> entityTypeFilter, List<uint> excludedSerials, ValidateSnapInDelegate snapInValidationCallback, uint searchContainer, bool selectOnAdd)
			{
				EntitySerial = entitySerial;
				AllowNone = allowNone;
				NoEntityTextType = noEntityTextType;
				Filter = entityTypeFilter;
				ExcludedSerials = excludedSerials;
				ValidateSnapInCallback = snapInValidationCallback;
				SearchContainer = searchContainer;
				SelectOnAdd = selectOnAdd;
			}

			public EntityPickerEditData(uint EntitySerial, List<Type> Filter, IEnumerable<uint> excludedSerials)
			{
				this.EntitySerial = EntitySerial;
				this.Filter = Filter;
				// The serials are copied into a new list; a null sequence makes the List
				// constructor throw ArgumentNullException.
				ExcludedSerials = new List<uint>(excludedSerials);
			}

			/// <summary>
			/// Passed to SetEntityType by the controller's Data setter when the type filter
			/// changes.
			/// </summary>
			public bool IncludeInheritedTypes { get; set; }

			public bool UseSelectionEngine { get; set; } = true;

			/// <summary>
			/// Maps the generic value onto EntitySerial. The setter unboxes, so a boxed int throws
			/// InvalidCastException and null throws NullReferenceException.
			/// </summary>
			public override object Data
			{
				get { return EntitySerial; }
				set { EntitySerial = (uint) value; }
			}

			public uint EntitySerial { get; set; }

			public List<Type> Filter { get; set; } = new List<Type>();

			public List<uint> ExcludedSerials { get; set; } = new List<uint>();

			public ValidateSnapInDelegate ValidateSnapInCallback { get; set; }

			public bool AllowNone { get; set; } = true;

			public bool SelectOnAdd { get; set; } = true;

			public NoEntityText NoEntityTextType { get; set; }

			public uint SearchContainer { get; set; }

			public string CustomNoEntityText { get; set; } = string.Empty;

			public NewCmdDelegate NewEntityCommandDelegate { get; set; }

			public string NewEntityCommandText { get; set; }

			public Func<IProject, IEnumerable<ISnapIn>> GetEntities { get; set; }

			// copies everything except the entity provider and the read only flag
			private EntityPickerEditData CreateCopy(uint serial, string alternativeText, bool showAlternativeText, bool isUnusedEditor)
			{
				// The copy shares Filter, ExcludedSerials, the delegates and Project with this
				// object; the lists are not duplicated.
				return new EntityPickerEditData(serial, Filter, ExcludedSerials, ValidateSnapInCallback, AllowNone, NoEntityTextType, alternativeText, showAlternativeText, isUnusedEditor, StatusMessage, StatusMessageType, InvalidText, IsValueSet, UseSelectionEngine, SelectOnAdd)
				{
					SearchContainer = SearchContainer,
					CustomNoEntityText = CustomNoEntityText,
					IncludeInheritedTypes = IncludeInheritedTypes,
					NewEntityCommandDelegate = NewEntityCommandDelegate,
					NewEntityCommandText = NewEntityCommandText,
					Project = Project
				};
			}

			public override object Clone()
			{
				// Clone is the only copy that carries over GetEntities and IsReadOnly; the
				// overloads below leave them at the copy's defaults.
				EntityPickerEditData copy = CreateCopy(EntitySerial, AlternativeText, ShowAlternativeText, IsUnusedEditor);
				copy.GetEntities = GetEntities;
				copy.IsReadOnly = IsReadOnly;
				return copy;
			}

			/// <summary>
			/// These overloads replace one or two of serial, alternative text, the show flag or the
			/// unused-editor flag, and copy the rest.
			/// </summary>
			public object Clone(uint serial)
			{
				return CreateCopy(serial, AlternativeText, ShowAlternativeText, IsUnusedEditor);
			}

			public object Clone(uint serial, bool showAlternativeText)
			{
				return CreateCopy(serial, AlternativeText, showAlternativeText, IsUnusedEditor);
			}

			public object Clone(string alternativeText, bool showAlternativeText)
			{
				return CreateCopy(EntitySerial, alternativeText, showAlternativeText, IsUnusedEditor);
			}

			public object Clone(bool isUnusedEditor)
			{
				return CreateCopy(EntitySerial, AlternativeText, ShowAlternativeText, isUnusedEditor);
			}

			public override string ToString()
			{
				// Shows only the serial, so a serial of 0 prints as "0".
				return EntitySerial.ToString();
			}
		}
	}
	#endregion Embeddable Control
}
