/*
 * Lets the user pick one model entity, or one named component of it, by clicking in a view, and
 * shows the pick as read-only text built from the entity's type and description. A mouse-up passes
 * the picked serials through view-type, entity-type, exclusion and snapability filters, and
 * optionally a validity callback. A single result is taken at once; several results open a context
 * menu, and the chosen item comes back through SetPickEntity. The chosen serial, component id and
 * pick point are held here, while text, snapping, coordinate, focus, status, cursor and
 * anchor-point members are forwarded to helper components built in the constructor. State can be
 * pushed in and read back as EntityEditData snapshots, and model edit and delete events keep the
 * text in step while the control is loaded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reactive.Subjects;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Query;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI
{
    public class SelectEntityController :
        ISelectEntityControl,
        IAllowCoordinateMouseInput,
        IAllowTextBoxInput,
        IMouseInputProperties,
        IAllowAnchorPointInput
        , ICustomControl
        , IUseVisualSnaps
        , IAllowMouseInput
        , ISupportCoordinateMouseInput
        , ISupportTextBoxInput
        , ISupportMouseInput
        , ISupportAnchorPointInput
        , IShowText
        , IEmbeddableControl
    {
        #region Member data

        /// <summary>
        /// DefineCursor pushes cursor sets through this subject, and subscribers receive them
        /// through CursorComponentsObservable.
        /// </summary>
        private readonly Subject<ISimpleCursor[]> m_cursorComponentsSubject;
        /// <summary>
        /// Component id of the picked entity. Clear, SetText and every pick that carries no
        /// component reset it to null, so it never outlives a change of serial.
        /// </summary>
        private string m_ComponentId;
        /// <summary>
        /// Clear and SetEntity set this to true. SetPickEntity resets it to false before touching
        /// the global selection and raises ValueChanged only if it is still false afterwards. So a
        /// Clear or SetEntity that runs during that selection change suppresses the outer
        /// notification and the automatic tab.
        /// </summary>
        private bool m_forceClearValue;
        /// <summary>
        /// True only while the Data setter applies a serial. SetPickEntity then skips the global
        /// selection, ValueChanged and the automatic tab, so loading edit data does not look like
        /// user input.
        /// </summary>
        private bool m_settingEditData;
        /// <summary>
        /// Entity types a pick may match. An empty list lets every picked serial through
        /// ViewFilterUsedTypes unchanged.
        /// </summary>
        private List<Type> m_typeFilters;
        /// <summary>
        /// View-container types a pick is accepted from. An empty list makes ViewIsAllowed accept
        /// every view.
        /// </summary>
        private List<Type> m_viewTypes;
        /// <summary>
        /// Serials removed from every pick by FilterPickedEntities. The add method and
        /// SetExcludedSerials keep this list free of duplicates.
        /// </summary>
        private List<uint> m_excludedSerials;

        /// <summary>
        /// One MouseInputComponent instance is held both here and in m_mouseInputProperties. This
        /// reference is used for picking, the context-menu and cursor hooks, and automatic tabbing.
        /// </summary>
        private readonly IAllowMouseInput m_EntityPickerMouseInputComponent;
        /// <summary>
        /// Coordinate input component that wraps the mouse component. Text, snapping and
        /// coordinate-transform members of this class are forwarded to it.
        /// </summary>
        private readonly IAllowCoordinateMouseInput m_Repository;
        private readonly IAllowAnchorPointInput m_AnchoredAtPointMouseInputComponent;
        private readonly IMouseInputProperties m_mouseInputProperties;
        /// <summary>
        /// Handles focus, tooltip, status messages, the input method and the ValueChanged and
        /// ErrorMessage events for this control.
        /// </summary>
        private readonly ICustomControl m_customControlContoller;
        private readonly IContextMenuService ContextMenuService;
        private readonly IClientSupport m_clientSupport;

        #endregion Member data

        #region Foxtrot
        /// <summary>
        /// Builds a new array on each call, so changing the result does not change the exclusion
        /// list.
        /// </summary>
        public uint[] ExcludedSerials
        {
            get { return m_excludedSerials.ToArray(); }
        }

        #region Construction

        /// <summary>
        /// The helpers are built in dependency order, and this order cannot be changed. The mouse
        /// component comes first, then the coordinate component that wraps it, then the anchor
        /// component that takes both. A null control hands this instance to the custom-control
        /// helper instead. A null name or tooltip falls back to the resource strings, and the
        /// tooltip is read through a delegate each time it is needed.
        /// </summary>
        public SelectEntityController
            (
            object control,
            IHandleLoadedAndUnloaded loaderAndUnloader,
            ITextBoxAdapter textBox,
            IValidate validate,
            IFocusable focusable,
            IDisplayStatus statusDisplay,
            IShowHideMyIcon showHideIcon,
            Action nextControlAction,
            IContextMenuService menuService,
            Action processTabsInEmbeddableControlGrid,
            IClientSupport clientSupport,
            string controlName = null,
            string tooltip = null)
        {
            m_typeFilters = new List<Type>();
            m_viewTypes = new List<Type>();
            m_excludedSerials = new List<uint>();

            // The box never accepts typed entity text. A value only arrives from a pick, a menu
            // choice or a call from code.
            textBox.ReadOnly = true;
            IncludeTypeDescription = true;

            m_cursorComponentsSubject = new Subject<ISimpleCursor[]>();
            ContextMenuService = menuService;
            m_clientSupport = clientSupport;

            m_customControlContoller = new CustomControlControllerImplementation
                (
                control ?? this,
                controlName ?? ControllerStrings.EntityPicker_Name,
                () => tooltip ?? ControllerStrings.EntityPicker_ToolTip,
                focusable,
                statusDisplay);

            // Entering the box refreshes the visualization overlay and the cursor. The delete key
            // clears the value when keyboard clearing is allowed, and Enter raises EnterKeyPressed
            // with this control as sender.
            textBox.OnEnterAction += OnEnterAction;
            textBox.OnDeleteKeyDownAction += DeleteEntity;
            textBox.OnEnterKeyPressedAction += () => EnterKeyPressed?.Invoke(this);

            textBox.OnLeaveAction += OnLeaveAction;
            // While this control has focus, the shared input settings override line highlighting
            // on mouse move. Losing focus switches the override off again.
            focusable.OnGotFocusAction += () => m_clientSupport.InputSettings.OverrideHighlightLinesOnMove = true;
            focusable.OnLostFocusAction += () => m_clientSupport.InputSettings.OverrideHighlightLinesOnMove = false;

            ShowText = true;
            ClearFromKeyboardAllowed = true;

            UseVisualSnaps = false;
            // The mouse component receives this instance, so its pick and mouse callbacks can
            // reach the filters and SetPickEntity defined here.
            MouseInputComponent mouseInputComponent = new MouseInputComponent(control, clientSupport, nextControlAction, focusable, loaderAndUnloader, this, processTabsInEmbeddableControlGrid);

            m_EntityPickerMouseInputComponent = mouseInputComponent;
            m_mouseInputProperties = mouseInputComponent;

            var advanceMouseInput = new CoordinateMouseInputComponent(mouseInputComponent, m_mouseInputProperties, this, textBox, validate, m_customControlContoller, loaderAndUnloader, clientSupport, control);
            m_Repository = advanceMouseInput;

            m_AnchoredAtPointMouseInputComponent = new AnchoredAtPointMouseInputComponent(this, this, mouseInputComponent, mouseInputComponent, m_Repository, this, textBox, control, loaderAndUnloader, clientSupport, null, false);
            showHideIcon.SetImagePath(Resources.Resources.SelectEntityControllerImage);
            // Model events are handled only between Loaded and Unloaded. An unloaded control
            // therefore keeps its last text even if its entity is edited or deleted.
            loaderAndUnloader.LoadedAction += SubscribeToModelChanges;
            loaderAndUnloader.UnloadedAction += UnSubscribeToModelChanges;

            // Publishes the first cursor set. Only observers already attached receive it, because
            // DefineCursor does nothing without observers.
            DefineCursor();
        }

        private void SubscribeToModelChanges()
        {
            ModelEvents.EntityEdited += EntityChanged;
            ModelEvents.EntityDeleted += EntityDeleted;
        }

        private void UnSubscribeToModelChanges()
        {
            ModelEvents.EntityEdited -= EntityChanged;
            ModelEvents.EntityDeleted -= EntityDeleted;
        }

        private void EntityChanged(object sender, EntityEventArgs e)
        {
            // Ignores events for other serials or other projects. With no input project the Equals
            // test fails, so every event is ignored.
            if (e.EntitySerialNumber != SerialNumber || !e.Project.Equals(InputProject))
                return;

            // Rebuilds the text so edits to the entity's description show up without a new pick.
            UpdateDisplay();
        }

        private void EntityDeleted(object sender, EntityEventArgs e)
        {
            if (e.EntitySerialNumber != SerialNumber || !e.Project.Equals(InputProject))
                return;

            // A deleted entity resets the pick to serial 0 as a programmatic change. The validity
            // callback is therefore skipped, and ValueChanged is raised unless edit data is being
            // applied.
            SetPickEntity(0, null, InputMethod.Programmatically);
        }

        #endregion

        #region Properties
        public bool ClearFromKeyboardAllowed { get; set; }
        public uint SerialNumber { get; private set; }
        /// <summary>
        /// Null when there is no input project or the serial is 0; otherwise the result is whatever
        /// the concordance lookup returns for the serial.
        /// </summary>
        public ISnapIn Entity => InputProject != null && SerialNumber != 0 ? ((IProjectInternals)InputProject).Concordance.Lookup(SerialNumber) : null;
        /// <summary>
        /// Gives the component id only while an entity is actually picked, so a stale id is not
        /// reported when the serial is 0.
        /// </summary>
        public string EntityComponentId => InputProject != null && SerialNumber != 0 ? m_ComponentId : null;
        public bool ShowText { get; set; }
        public bool IncludeTypeDescription { get; set; }
        public bool SupportEntityComponentSelection { get; set; }
        public bool AutoSelect { get; set; }
        public Point PickPoint { get; private set; }
        public Point3D PickPointProjected { get; private set; }

        public Point3D PickPointWorld
        {
            // Converts the stored projected pick point to world space using the pick window's UCS.
            // With no pick window a null UCS is passed to the transform.
            get
            {
                Matrix4D ucsToWorld = null;
                if (PickWindow != null)
                {
                    ucsToWorld = PickWindow.UCSToWorld;
                }
                return WindowToWorldSpaceTransform(PickPointProjected, false, ucsToWorld);
            }
        }

        /// <summary>
        /// Filters run in a fixed order: entity type, then the exclusion list, then snapability.
        /// Snapability is checked only when the view is a rendered model with a query cache. Type
        /// lookup uses the assumed project's concordance, while the snapability check uses the
        /// project hosting the view container.
        /// </summary>
        private ICollection ViewFilterPickedEntities(ICollection pickedSerialNumbers, IViewSupportsCursor sendingView)
        {
            IConcordanceAccess concordance = ((IProjectInternals)m_clientSupport.InputSettings.AssumedProject).Concordance;
            ICollection serialers = FilterPickedEntities(ViewFilterUsedTypes(concordance, pickedSerialNumbers));

            if (sendingView is IRenderedModel view)
            {
                var queryCache = view.QueryCache;

                if (queryCache != null)
                {
                    return GraphicalEntityFilterFieldGetters.FilterForSnapability((IProject)((IProjectSite)view.ViewContainer).HostingProject, serialers, queryCache);
                }
            }

            return serialers;
        }

        public event EnterKeyPressedEventHandler EnterKeyPressed;

        /// <summary>
        /// Returns whether the key cleared the value. With keyboard clearing turned off nothing
        /// changes and the result is false.
        /// </summary>
        private bool DeleteEntity()
        {
            if (!ClearFromKeyboardAllowed)
                return false;

            Clear(InputMethod.Keyboard);
            return true;
        }
        /// <summary>
        /// Clears the overlay bag before adding the visualize code again, so each entry to the box
        /// starts from an empty bag. Both steps are skipped when there is no edit data or it has no
        /// VisualizeGeometry.
        /// </summary>
        private void OnEnterAction()
        {
            var control = EditData;
            var visualizeSnapIn = control?.VisualizeGeometry;
            if (visualizeSnapIn != null)
            {
                EditData.VisualizeGeometry.ClearOverlayBag();
            }
            visualizeSnapIn = control?.VisualizeGeometry;
            if (visualizeSnapIn != null)
            {
                EditData.VisualizeGeometry.AddOverlayBag(EditData.VisualizeCode);
            }
            DefineCursor();
        }

        /// <summary>
        /// Removes the overlays that OnEnterAction added, as long as edit data with
        /// VisualizeGeometry is present.
        /// </summary>
        private void OnLeaveAction()
        {
            var control = EditData;
            var visualizeSnapIn = control?.VisualizeGeometry;
            if (visualizeSnapIn != null)
            {
                EditData.VisualizeGeometry.ClearOverlayBag();
            }
        }

        /// <summary>
        /// Adding a type that is already listed returns false and leaves the list unchanged, so the
        /// list never holds duplicates.
        /// </summary>
        public bool AddViewType(Type viewType)
        {
            if (ContainsViewType(viewType))
                return false;

            m_viewTypes.Add(viewType);
            return true;
        }

        /// <summary>
        /// Removing a type that is not listed returns false; otherwise the single entry is removed
        /// and true is returned.
        /// </summary>
        public bool RemoveViewType(Type typeToRemove)
        {
            if (!ContainsViewType(typeToRemove))
                return false;

            m_viewTypes.Remove(typeToRemove);
            return true;
        }

        public bool ContainsViewType(Type typeContained)
        {
            return m_viewTypes.Contains(typeContained);
        }

        /// <summary>
        /// Returns a new array each time, so callers cannot change the view filter through the
        /// result.
        /// </summary>
        public ICollection ViewTypes
        {
            get
            {
                Type[] localViewFilters = new Type[m_viewTypes.Count];
                m_viewTypes.CopyTo(localViewFilters);
                return localViewFilters;
            }
        }

        /// <summary>
        /// Same duplicate rule as the view types: a repeated add returns false and changes nothing.
        /// </summary>
        public bool AddTypeFilter(Type typeToFilterBy)
        {
            if (ContainsTypeFilter(typeToFilterBy))
                return false;

            m_typeFilters.Add(typeToFilterBy);
            return true;
        }

        public bool RemoveTypeFilter(Type typeToRemove)
        {
            if (!ContainsTypeFilter(typeToRemove))
                return false;

            m_typeFilters.Remove(typeToRemove);
            return true;
        }

        public bool ContainsTypeFilter(Type typeContained)
        {
            return m_typeFilters.Contains(typeContained);
        }

        /// <summary>
        /// Returns a copy of the type filters as a Type array.
        /// </summary>
        public ICollection TypeFilters
        {
            get
            {
                Type[] localTypeFilters = new Type[m_typeFilters.Count];
                m_typeFilters.CopyTo(localTypeFilters);
                return localTypeFilters;
            }
        }

        /// <summary>
        /// A serial already excluded is not added again, and the call returns false.
        /// </summary>
        public bool AddExcludedSerial(uint serial)
        {
            if (m_excludedSerials.Contains(serial))
                return false;

            m_excludedSerials.Add(serial);
            return true;
        }

        public bool RemoveExcludedSerial(uint serial)
        {
            if (!m_excludedSerials.Contains(serial))
                return false;

            m_excludedSerials.Remove(serial);
            return true;
        }

        public bool ContainsExcludedSerial(uint serial)
        {
            return m_excludedSerials.Contains(serial);
        }

        /// <summary>
        /// Replaces the whole exclusion list and drops repeated serials. For example, [5, 5, 7]
        /// becomes [5, 7]. The old list is cleared before the new one is read, so a failing
        /// enumeration leaves the list partly filled.
        /// </summary>
        public void SetExcludedSerials(IEnumerable<uint> serials)
        {
            m_excludedSerials.Clear();

            foreach (uint itemPassed in serials)
            {
                if (!m_excludedSerials.Contains(itemPassed))
                    m_excludedSerials.Add(itemPassed);
            }
        }

        /// <summary>
        /// A mouse-up is accepted only from views this method allows. With view types listed, the
        /// view must be a rendered model whose container's runtime type derives from a listed type
        /// or has an interface of that name.
        /// </summary>
        private bool ViewIsAllowed(IViewSupportsCursor view)
        {
            if (m_viewTypes == null)
                return false;

            // No view types listed means any view is accepted, even one that is not a rendered
            // model.
            if (m_viewTypes.Count == 0)
                return true;

            IRenderedModel renderedModelView = view as IRenderedModel;
            if (renderedModelView == null)
                return false;

            var viewContainer = renderedModelView.ViewContainer;
            if (viewContainer == null)
                return false;

            bool returnValue = false;
            Type viewType = viewContainer.GetType();

            foreach (Type iterator in m_viewTypes)
            {
                if (viewType.IsSubclassOf(iterator) || viewType.GetInterface(iterator.Name) != null)
                {
                    returnValue = true;
                    break;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Picks every serial under PickPoint together with its component names, then keeps only
        /// the serials that pass the view, type, exclusion and snapability filters. Each kept
        /// serial is copied into a new dictionary with its original component list, which may be
        /// null.
        /// </summary>
        private IDictionary<uint, IEnumerable<String>> UnFilteredComponentPickViewOnly(IViewSupportsCursor view)
        {
            var pickResult = m_EntityPickerMouseInputComponent.UnFilteredComponentPick(view, PickPoint);
            ArrayList toViewFilter = new ArrayList();
            foreach (var vc in pickResult.Keys)
                toViewFilter.Add(vc);
            var filtered = ViewFilterPickedEntities(toViewFilter, view);
            var retVal = new Dictionary<uint, IEnumerable<String>>();
            foreach (uint item in filtered)
                retVal.Add(item, pickResult[item]);
            return retVal;
        }

        /// <summary>
        /// A serial passes when its entity's runtime type equals a filter type, derives from it, or
        /// has an interface named like it. For example, with a single filter Base, an entity of
        /// class Derived : Base passes through the subclass test. Serials the concordance cannot
        /// resolve are dropped, but only when filters exist; with none, the input collection is
        /// returned as it is.
        /// </summary>
        private ICollection ViewFilterUsedTypes(IConcordanceAccess concordance, ICollection pickedSerialNumbers)
        {
            if (m_typeFilters.Count == 0)
                return pickedSerialNumbers;

            ArrayList retVal = new ArrayList();
            Type actualType = null;
            ISnapIn actualEntity = null;
            Type checkFor = null;

            foreach (uint serialToCheck in pickedSerialNumbers)
            {
                actualEntity = concordance.Lookup(serialToCheck);

                if (actualEntity == null)
                    continue;

                actualType = actualEntity.GetType();

                for (int i = 0; i < m_typeFilters.Count; i++)
                {
                    checkFor = m_typeFilters[i];

                    //Don't add null types.  That breaks the logic.
                    if (actualType.Equals(checkFor))
                    {
                        retVal.Add(serialToCheck);
                        break;
                    }
                    if (actualType.IsSubclassOf(checkFor))
                    {
                        retVal.Add(serialToCheck);
                        break;
                    }
                    if (actualType.GetInterface(checkFor.Name) != null)
                    {
                        retVal.Add(serialToCheck);
                        break;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Returns a new list holding the picked serials minus the excluded ones, in their original
        /// order.
        /// </summary>
        private ICollection FilterPickedEntities(ICollection pickedSerialNumbers)
        {
            ArrayList retVal = new ArrayList();

            foreach (uint serialToCheck in pickedSerialNumbers)
            {
                if (!m_excludedSerials.Contains(serialToCheck))
                {
                    retVal.Add(serialToCheck);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Runs the callback once for each serial. If it rejects none, the original collection is
        /// returned; otherwise a new array of the accepted serials is returned. For example, [12,
        /// 15] with 15 rejected gives [12].
        /// </summary>
        private ICollection FilterIfEntityValidCallbackSet(Brimeto.Sdk.Interfaces.UI.EntityValidationDelegate isEntityValid, ICollection pickedSerialNumbers)
        {
            List<uint> serialsToReturn = new List<uint>();

            bool wasFiltered = false;

            foreach (uint serialToCheck in pickedSerialNumbers)
            {
                if (isEntityValid(serialToCheck))
                {
                    serialsToReturn.Add(serialToCheck);
                }
                else
                {
                    wasFiltered = true;
                }
            }

            if (wasFiltered)
            {
                return serialsToReturn.ToArray();
            }
            else
            {
                return pickedSerialNumbers;
            }
        }

        public Point3D PickPointEntityUcs
        {
            // Expresses the world pick point in the entity's own plane. It applies the inverse of
            // the transform built from the entity's normal. An undefined point, an entity without
            // a UCS, or an invalid normal returns the world point unchanged.
            get
            {
                IHaveUcs hasUcs = Entity as IHaveUcs;
                Point3D pickPoint = PickPointWorld;

                if (!pickPoint.IsUndefined)
                {
                    if (hasUcs != null && hasUcs.Normal.IsValid)
                    {
                        return Matrix4D.Inverse_Full(Plane3D.GetTransformMatrix(hasUcs.Normal)).TransformPoint(pickPoint);
                    }
                }
                return pickPoint;
            }
        }

        private IViewSupportsCursor m_pickWindow;
        /// <summary>
        /// Set by SetPickPoint on each mouse-up that gets past the view checks. PickPointWorld
        /// reads its UCS.
        /// </summary>
        public IViewSupportsCursor PickWindow
        {
            get { return m_pickWindow; }
            protected set
            {
                m_pickWindow = value;
            }
        }

        /// <summary>
        /// Resets the pick point to NaN, the serial to 0 and the component id to null, then
        /// rebuilds the text. ValueChanged is raised with the given input method even if nothing
        /// was picked before. Setting m_forceClearValue also stops an outer SetPickEntity from
        /// raising its own notification.
        /// </summary>
        public void Clear(InputMethod inputMethod = InputMethod.Programmatically)
        {
            m_forceClearValue = true;

            PickPointProjected = new Point3D(Double.NaN, Double.NaN, Double.NaN);
            InputMethod = inputMethod;
            SerialNumber = UInt32.MinValue;
            m_ComponentId = null;

            UpdateDisplay();

            //Avoid recursive event handling on the underlying text box.
            if (!ReadOnly)
                Text = String.Empty;

            // Raised unconditionally, so a delete key press on an already empty control still
            // notifies listeners.
            OnValueChanged(new ValueChangedEventArgs(InputMethod));
        }

        /// <summary>
        /// Shows free text by dropping the entity and component. It raises no ValueChanged, and the
        /// input method becomes programmatic even when the text is unchanged.
        /// </summary>
        public void SetText(String text)
        {
            InputMethod = InputMethod.Programmatically;

            //The AlternativeText property is very important and useful in many cases.  Use SetEntity and EditData
            //instead if you need to avoide visual updating so that the AlternativeText property works.
            if (this.Text != text)
            {
                m_ComponentId = null;
                SerialNumber = 0;
                Text = text;
            }
        }

        /// <summary>
        /// Sets the entity without a component id and clears the stored pick point.
        /// </summary>
        public void SetEntity(uint serialNumber, IProject inputProject)
        {
            SetEntity(serialNumber, null, inputProject);
        }

        /// <summary>
        /// Sets the entity directly, without the validity callback or the global selection.
        /// ValueChanged is always raised. The pick point is reset to NaN unless maintainPickPoint
        /// is true, and serial 0 simply empties the control.
        /// </summary>
        public void SetEntity(uint serialNumber, string entityComponentId, IProject inputProject, bool maintainPickPoint = false)
        {
            m_forceClearValue = true;

            if (!maintainPickPoint)
            {
                PickPointProjected = new Point3D(Double.NaN, Double.NaN, Double.NaN);
            }

            //Set the input Method in case this method gets called from outside with Keyboard or Mouse...
            InputMethod = InputMethod.Programmatically;
            SerialNumber = serialNumber;
            m_ComponentId = entityComponentId;
            UpdateDisplay();
            OnValueChanged(new ValueChangedEventArgs(InputMethod));

            // Automatic tabbing follows only a real entity, never a clear to 0.
            if (serialNumber > 0)
                m_EntityPickerMouseInputComponent.DoAutomaticTab();
        }

        #endregion

        #region IEmbeddableControl Implementation

        /// <summary>
        /// Edit data last given to the Data setter. It stays null until that setter runs.
        /// </summary>
        private EntityEditData m_EntityEditData;
        /// <summary>
        /// Returns the stored instance as it is. Unlike Data it is neither refreshed from the
        /// control nor cloned, and it is null before Data has been set.
        /// </summary>
        public IEmbeddableControlEditData EditData => m_EntityEditData;
        public IEmbeddableControlEditData Data
        {
            // Copies the control's current serial, component, filters and flags into the stored
            // edit data, then returns a clone. It requires the Data setter to have run first,
            // because it writes into m_EntityEditData.
            get
            {
                m_EntityEditData.SerialNumber = SerialNumber;
                m_EntityEditData.EntityComponentId = m_ComponentId;
                m_EntityEditData.ViewTypes = new ArrayList(m_viewTypes);
                m_EntityEditData.IncludeTypeDescription = IncludeTypeDescription;
                m_EntityEditData.SupportEntityComponentSelection = SupportEntityComponentSelection;
                m_EntityEditData.StatusMessage = StatusMessage;

                m_EntityEditData.TypeFilters = new ArrayList(m_typeFilters);

                // InvalidText carries the current text only when a status message is present.
                // Otherwise it is emptied, so a valid snapshot holds no stale invalid text.
                if (StatusMessage != String.Empty)
                {
                    m_EntityEditData.InvalidText = Text;
                }
                else
                {
                    m_EntityEditData.InvalidText = String.Empty;
                }

                // Returning a clone means callers cannot change the stored edit data through the
                // result.
                return (IEmbeddableControlEditData)m_EntityEditData.Clone();
            }
            set
            {
                // The given object is stored itself, not copied, so EditData sees any later
                // changes the caller makes to it. Any value that is not an EntityEditData throws
                // InvalidCastException.
                m_EntityEditData = (EntityEditData)value;

                // Read-only state and display flags are applied whatever the status message is.
                ReadOnly = m_EntityEditData.IsReadOnly;
                IncludeTypeDescription = m_EntityEditData.IncludeTypeDescription;
                SupportEntityComponentSelection = m_EntityEditData.SupportEntityComponentSelection;

                // A status message marks the data as invalid. Then only InvalidText is shown, and
                // the filters, exclusions and serial stay as they were.
                if (m_EntityEditData.StatusMessage == String.Empty)
                {
                    // Data type filters missing in client
                    if (m_EntityEditData.TypeFilters.Count > 0)
                    {
                        ArrayList toConvert = m_typeFilters == null ? new ArrayList() :
                            new ArrayList(m_typeFilters);

                        // Filters are replaced only when the incoming list is non-empty and
                        // differs in count or members. For example, current [A, B] against
                        // incoming [B, A] keeps the current list, [A] replaces it, and an empty
                        // incoming list leaves it untouched.
                        bool foundADifference = toConvert.Count != m_EntityEditData.TypeFilters.Count;

                        if (!foundADifference)
                        {
                            foreach (Type itemInToConvert in toConvert)
                            {
                                if (!m_EntityEditData.TypeFilters.Contains(itemInToConvert))
                                {
                                    foundADifference = true;
                                    break;
                                }
                            }
                        }

                        if (foundADifference)
                        {
                            Type[] localTypeFilters = new Type[m_EntityEditData.TypeFilters.Count];
                            m_EntityEditData.TypeFilters.CopyTo(localTypeFilters);

                            if (m_typeFilters == null || !m_typeFilters.Equals(localTypeFilters))
                            {
                                m_typeFilters = new List<Type>(localTypeFilters);
                            }
                        }
                    }

                    // Data View types missing in client
                    if (m_EntityEditData.ViewTypes.Count > 0)
                    {
                        // Same comparison as for the type filters: a non-empty incoming list that
                        // differs in count or members replaces the view types.
                        ArrayList toConvert = m_viewTypes == null ? new ArrayList() :
                            new ArrayList(m_viewTypes);

                        bool foundADifference = toConvert.Count != m_EntityEditData.ViewTypes.Count;

                        if (!foundADifference)
                        {
                            foreach (Type itemInToConvert in toConvert)
                            {
                                if (!m_EntityEditData.ViewTypes.Contains(itemInToConvert))
                                {
                                    foundADifference = true;
                                    break;
                                }
                            }
                        }

                        if (foundADifference)
                        {
                            Type[] localTypeFilters = new Type[m_EntityEditData.ViewTypes.Count];
                            m_EntityEditData.ViewTypes.CopyTo(localTypeFilters);

                            if (m_viewTypes == null || !m_viewTypes.Equals(localTypeFilters))
                            {
                                m_viewTypes = new List<Type>(localTypeFilters);
                            }
                        }
                    }

                    // Exclusions are always replaced in the valid branch, so an empty incoming set
                    // removes every exclusion.
                    SetExcludedSerials(m_EntityEditData.ExcludedSerials);

                    // Without alternative text, the stored serial is applied with
                    // m_settingEditData set. SetPickEntity then updates the text but skips the
                    // global selection, ValueChanged and the automatic tab. With alternative text,
                    // only the text changes and the serial stays as it was.
                    if (!m_EntityEditData.ShowAlternativeText)
                    {
                        m_settingEditData = true;
                        SetPickEntity(m_EntityEditData.SerialNumber, m_EntityEditData.EntityComponentId, InputMethod.Programmatically);
                        m_settingEditData = false;
                    }
                    else
                    {
                        Text = m_EntityEditData.AlternativeText;
                    }
                }
                else
                {
                    Text = m_EntityEditData.InvalidText;
                }
            }
        }

        /// <summary>
        /// The control supplies no image of its own; only the alignment is fixed to the right.
        /// </summary>
        public IRasterBitmap Image => null;
        public ImageHAlign ImageHAlign => ImageHAlign.Right;

        /// <summary>
        /// A new edit-data object starts with serial 0, empty filters and exclusions, and the type
        /// description included.
        /// </summary>
        public IEmbeddableControlEditData CreateNewEditData()
        {
            return new EntityEditData();
        }

        /// <summary>
        /// Snapshot of an entity picker's state: serial, component id, type and view filters,
        /// exclusions and display flags, on top of the shared embeddable edit-data fields. The
        /// control copies it through Data, and the Clone overloads produce variants with a few
        /// fields changed.
        /// </summary>
        public class EntityEditData : EmbeddableControlEditDataBase
        {
            #region Implementation

            private uint m_entitySerial;
            private String m_entityComponentId;
            private ArrayList m_typeFilters;
            private ArrayList m_viewTypes;
            private List<uint> m_excludedSerials;
            private bool m_includeTypeDescription;
            private bool m_supportEntityComponentSelection;

            #endregion Implementation

            #region Construction

            /// <summary>
            /// Initializes a new instance of the EntityEditData class.
            /// </summary>
            public EntityEditData()
            {
                m_includeTypeDescription = true;
                m_entitySerial = UInt32.MinValue;
                m_typeFilters = new ArrayList();
                m_viewTypes = new ArrayList();
                m_excludedSerials = new List<uint>();
                m_entityComponentId = null;
                m_supportEntityComponentSelection = false;
            }

            /// <summary>
            /// Initializes a new instance of the EntityEditData class.
            /// </summary>
            public EntityEditData(
                uint entitySerial,
                ArrayList typeFilters,
                ArrayList viewTypes,
                IEnumerable<uint> excludedSerials,
                bool includeTypeDescription,
                string alternativeText,
                bool showAlternativeText,
                bool isUnusedEditor,
                String statusMessage,
                StatusMessageType statusMessageType,
                String invalidText,
                bool isValueSet
                , IAddOverlayGraphics VisualizeSnapIn
                , string VisualizeCode
                ) : this(entitySerial, null, typeFilters, viewTypes, excludedSerials, includeTypeDescription, false, alternativeText,
                showAlternativeText, isUnusedEditor, statusMessage, statusMessageType, invalidText, isValueSet, VisualizeSnapIn, VisualizeCode)
            { }

            /// <summary>
            /// Initializes a new instance of the EntityEditData class.
            /// </summary>
            public EntityEditData(
                uint entitySerial,
                string entityComponentId,
                ArrayList typeFilters,
                ArrayList viewTypes,
                IEnumerable<uint> excludedSerials,
                bool includeTypeDescription,
                bool supportEntityComponentSelection,
                string alternativeText,
                bool showAlternativeText,
                bool isUnusedEditor,
                String statusMessage,
                StatusMessageType statusMessageType,
                String invalidText,
                bool isValueSet
                , IAddOverlayGraphics VisualizeSnapIn
                , string VisualizeCode
                ) : base(alternativeText, showAlternativeText, isUnusedEditor, statusMessage, statusMessageType, invalidText, isValueSet, VisualizeSnapIn, VisualizeCode)
            {
                // The lists are copied, so later changes to the caller's lists do not reach this
                // object. The ArrayList clones are shallow, and null filter, view or exclusion
                // arguments throw.
                m_entitySerial = entitySerial;
                m_entityComponentId = entityComponentId;
                m_typeFilters = (ArrayList)typeFilters.Clone();
                m_viewTypes = (ArrayList)viewTypes.Clone();
                m_excludedSerials = new List<uint>(excludedSerials);
                m_includeTypeDescription = includeTypeDescription;
                m_supportEntityComponentSelection = supportEntityComponentSelection;
            }

            /// <summary>
            /// Initializes a new instance of the EntityEditData class.
            /// </summary>
            public EntityEditData(
                uint entitySerial,
                ArrayList typeFilters,
                ArrayList viewTypes,
                IEnumerable<uint> excludedSerials,
                bool includeTypeDescription) : this(entitySerial, null, typeFilters, viewTypes, excludedSerials, includeTypeDescription, false)
            {
            }

            /// <summary>
            /// Initializes a new instance of the EntityEditData class.
            /// </summary>
            public EntityEditData(
                uint entitySerial,
                string entityComponentId,
                ArrayList typeFilters,
                ArrayList viewTypes,
                IEnumerable<uint> excludedSerials,
                bool includeTypeDescription,
                bool supportSingleComponentSelection)
            {
                // This overload leaves the base class fields at their defaults. It takes only the
                // entity-specific fields and copies the lists the same way as the full
                // constructor.
                m_entitySerial = entitySerial;
                m_entityComponentId = entityComponentId;
                m_typeFilters = (ArrayList)typeFilters.Clone();
                m_viewTypes = (ArrayList)viewTypes.Clone();
                m_excludedSerials = new List<uint>(excludedSerials);
                m_includeTypeDescription = includeTypeDescription;
                m_supportEntityComponentSelection = supportSingleComponentSelection;
            }

            #endregion Construction

            /// <summary>
            /// Exposes the serial as a boxed uint. The setter unboxes with a uint cast, so any
            /// other boxed type, such as an int, throws InvalidCastException.
            /// </summary>
            public override Object Data
            {
                get
                {
                    return m_entitySerial;
                }
                set
                {
                    m_entitySerial = (UInt32)value;
                }
            }

            public uint SerialNumber
            {
                get
                {
                    return m_entitySerial;
                }
                set
                {
                    m_entitySerial = value;
                }
            }

            public string EntityComponentId
            {
                get
                {
                    return m_entityComponentId;
                }
                set
                {
                    m_entityComponentId = value;
                }
            }

            /// <summary>
            /// The getter and setter share the list reference without copying, unlike the
            /// constructors and the ExcludedSerials setter.
            /// </summary>
            public ArrayList TypeFilters
            {
                get
                {
                    return m_typeFilters;
                }
                set
                {
                    m_typeFilters = value;
                }
            }

            public ArrayList ViewTypes
            {
                get
                {
                    return m_viewTypes;
                }
                set
                {
                    m_viewTypes = value;
                }
            }

            /// <summary>
            /// The setter copies the given sequence, so later changes to the source do not reach
            /// this object.
            /// </summary>
            public IEnumerable<uint> ExcludedSerials
            {
                get
                {
                    return m_excludedSerials;
                }
                set
                {
                    m_excludedSerials = new List<uint>(value);
                }
            }

            public bool IncludeTypeDescription
            {
                get
                {
                    return m_includeTypeDescription;
                }
                set
                {
                    m_includeTypeDescription = value;
                }
            }

            public bool SupportEntityComponentSelection
            {
                get
                {
                    return m_supportEntityComponentSelection;
                }
                set
                {
                    m_supportEntityComponentSelection = value;
                }
            }

            /// <summary>
            /// Copies every field through the full constructor, which copies the lists, and also
            /// carries IsReadOnly across.
            /// </summary>
            public override object Clone()
            {
                return new EntityEditData(SerialNumber, EntityComponentId, TypeFilters, ViewTypes, ExcludedSerials, IncludeTypeDescription, SupportEntityComponentSelection, AlternativeText, ShowAlternativeText, IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, IsValueSet, VisualizeGeometry, VisualizeCode)
                {IsReadOnly = IsReadOnly}; 
            }

            /// <summary>
            /// Replaces the serial and drops the component id. All other fields are copied through
            /// the full constructor.
            /// </summary>
            public object Clone(uint serial)
            {
                return new EntityEditData(serial, null, TypeFilters, ViewTypes, ExcludedSerials, IncludeTypeDescription, SupportEntityComponentSelection,
                    AlternativeText, ShowAlternativeText, IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, IsValueSet, VisualizeGeometry, VisualizeCode);
            }

            /// <summary>
            /// Same as Clone(uint) but also replaces the alternative-text flag.
            /// </summary>
            public object Clone(uint serial, bool showAlternativeText)
            {
                return new EntityEditData(serial, null, TypeFilters, ViewTypes, ExcludedSerials, IncludeTypeDescription, SupportEntityComponentSelection,
                    AlternativeText, showAlternativeText, IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, IsValueSet, VisualizeGeometry, VisualizeCode);
            }

            /// <summary>
            /// Keeps the serial and component and replaces only the alternative text and its flag.
            /// </summary>
            public object Clone(string alternativeText, bool showAlternativeText)
            {
                return new EntityEditData(SerialNumber, EntityComponentId, TypeFilters, ViewTypes, ExcludedSerials, IncludeTypeDescription,
                    SupportEntityComponentSelection, alternativeText, showAlternativeText, IsUnusedEditor, StatusMessage, StatusMessageType, InvalidText, IsValueSet, VisualizeGeometry, VisualizeCode);
            }

            /// <summary>
            /// Keeps the entity state and replaces only the unused-editor flag.
            /// </summary>
            public object Clone(bool isUnusedEditor)
            {
                return new EntityEditData(SerialNumber, EntityComponentId, TypeFilters, ViewTypes, ExcludedSerials, IncludeTypeDescription,
                    SupportEntityComponentSelection, AlternativeText, ShowAlternativeText, isUnusedEditor, StatusMessage, StatusMessageType, InvalidText, IsValueSet, VisualizeGeometry, VisualizeCode);
            }

            /// <summary>
            /// Shows only the serial number digits, never the entity description.
            /// </summary>
            public override string ToString()
            {
                return m_entitySerial.ToString();
            }
        }

        #endregion IEmbeddableControl Implementation

        #region SelectEntity Implementation

        /// <summary>
        /// Central path for picks, menu choices and programmatic resets. Only non-programmatic
        /// input is checked with the validity callback, and a rejected serial becomes 0 with no
        /// component. For example, a mouse pick of 15 that the callback rejects leaves the control
        /// empty and raises ValueChanged with InputMethod.Mouse.
        /// </summary>
        private void SetPickEntity(uint serialNumber, string entityComponentId, InputMethod inputMethod)
        {
            if (inputMethod != InputMethod.Programmatically && IsEntityValidCallback != null && IsEntityValidCallback(serialNumber) == false)
            {
                serialNumber = 0;
                entityComponentId = null;
            }

            InputMethod = inputMethod;
            SerialNumber = serialNumber;
            m_ComponentId = entityComponentId;
            // The text is rebuilt even while edit data is applied; everything after this step is
            // skipped in that case.
            UpdateDisplay();

            if (!m_settingEditData)
            {
                m_forceClearValue = false;

                if (InputProject != null)
                {
                    // With AutoSelect and a project, the global selection is made to match the
                    // pick. A real serial selects just that entity, and serial 0 clears the
                    // selection.
                    if (AutoSelect)
                    {
                        if (serialNumber != 0)
                        {
                            m_clientSupport.GlobalSelection.Items.Set(new uint[] { serialNumber }, true);
                        }
                        else
                        {
                            ((ISelectionOfEntities)m_clientSupport.GlobalSelection.Items).Clear();
                        }
                    }
                }

                // Still false unless Clear or SetEntity ran during the selection change above. In
                // that case their own ValueChanged stands and this one is not raised.
                if (!m_forceClearValue)
                {
                    OnValueChanged(new ValueChangedEventArgs(InputMethod));

                    if (serialNumber > 0)
                    {
                        m_EntityPickerMouseInputComponent.DoAutomaticTab();
                    }
                }
            }
        }

        /// <summary>
        /// The members from here to the end of the region only forward to the coordinate input
        /// component, which holds their state.
        /// </summary>
        public CursorStyle CursorStyle
        {
            get => m_Repository.CursorStyle;
            set => m_Repository.CursorStyle = value;
        }

        public Point3D ClickCoordinate
        {
            get => m_Repository.ClickCoordinate;
            set => m_Repository.ClickCoordinate = value;
        }

        public IViewSupportsCursor ClickWindow
        {
            get => m_Repository.ClickWindow;
            set => m_Repository.ClickWindow = value;
        }

        public SnapMode SnapUsed
        {
            get => m_Repository.SnapUsed;
            set => m_Repository.SnapUsed = value;
        }

        public UInt32 SnappedToEntity
        {
            get => m_Repository.SnappedToEntity;
            set => m_Repository.SnappedToEntity = value;
        }

        public bool TextNeedsParsing
        {
            get => m_Repository.TextNeedsParsing;
            set => m_Repository.TextNeedsParsing = value;
        }

        public Matrix4D LockedUCS
        {
            get => m_Repository.LockedUCS;
            set => m_Repository.LockedUCS = value;
        }

        public bool ProjectionPlaneTransform_Output
        {
            get => m_Repository.ProjectionPlaneTransform_Output;
            set => m_Repository.ProjectionPlaneTransform_Output = value;
        }

        public bool ProjectionPlaneTransform_Input
        {
            get => m_Repository.ProjectionPlaneTransform_Input;
            set => m_Repository.ProjectionPlaneTransform_Input = value;
        }

        /// <summary>
        /// Text and ClientAreaText read and write the same value on the coordinate component.
        /// </summary>
        public String Text
        {
            get => m_Repository.ClientAreaText;
            set => m_Repository.ClientAreaText = value;
        }

        public bool ReadOnly
        {
            get => m_Repository.ReadOnly;
            set => m_Repository.ReadOnly = value;
        }

        public SnapMode[] RunningSnapsOverride
        {
            get => m_Repository.RunningSnapsOverride;
            set => m_Repository.RunningSnapsOverride = value;
        }

        /// <summary>
        /// Read-only here; the value comes from the coordinate component.
        /// </summary>
        public SnapMode[] ReducedRunningSnaps
        {
            get => m_Repository.ReducedRunningSnaps;
        }

        public Point3D ClickLocation
        {
            get => m_Repository.ClickLocation;
            set => m_Repository.ClickLocation = value;
        }

        /// <summary>
        /// Both overloads pass straight to the coordinate component; PickPointWorld uses the
        /// three-argument form.
        /// </summary>
        public Point3D WindowToWorldSpaceTransform(Point3D value, bool untransform)
        {
            return m_Repository.WindowToWorldSpaceTransform(value, untransform);
        }

        public Vector3D WindowToWorldSpaceTransform(Vector3D vec, bool v, Matrix4D ucs)
        {
            return m_Repository.WindowToWorldSpaceTransform(vec, v, ucs);
        }
        #endregion

        #region SelectEntityMouseInputComponent Implementation

        public void SynchronizeTextBox()
        {
            m_Repository.SynchronizeTextBox();
        }

        public void OnValueChangedBySnapFeedback(ValueChangedBySnapFeedbackEventArgs e)
        {
            m_Repository.OnValueChangedBySnapFeedback(e);
        }
        public Brimeto.Sdk.Interfaces.UI.SnappingFilterFuncDelegate SnappingFilterFunc
        {
            get => m_Repository.SnappingFilterFunc;
            set => m_Repository.SnappingFilterFunc = value;
        }

        public bool AllowEnterAsInputKey
        {
            get => m_Repository.AllowEnterAsInputKey;
            set => m_Repository.AllowEnterAsInputKey = value;
        }
        #endregion SelectEntityMouseInputComponent Implementation
        #region CoordinateMouseInputComponent Implementation

        public String ClientAreaText
        {
            get => m_Repository.ClientAreaText;
            set => m_Repository.ClientAreaText = value;
        }

        public void SelectAll()
        {
            m_Repository.SelectAll();
        }

        /// <summary>
        /// The project comes from the mouse input properties. Entity lookups, the display text and
        /// the context menu all depend on it being set.
        /// </summary>
        public IProject InputProject
        {
            get => m_mouseInputProperties.InputProject;
        }
        public Point3D WindowToWorldSpaceTransform(Point3D value, bool untransform, Matrix4D resultUCS)
        {
            return m_Repository.WindowToWorldSpaceTransform(value, untransform, resultUCS);
        }

        public void SetViewUcsCheckCallback(IHaveUcs entity, IProjectInternals project)
        {
            m_Repository.SetViewUcsCheckCallback(entity, project);
        }

        #endregion CoordinateMouseInputComponent Implementation

        #region TextBoxAdapter Implementation

        /// <summary>
        /// Reports that the control does not parse typed text into a value.
        /// </summary>
        public bool IsParser => false;

        /// <summary>
        /// Update the display from what has been entered by the user.
        /// Entity type control does not support parsing, we canot enter an recognizable entity number.
        /// This can only be accepted by using the dialog.  When we press Enter, for example, to accept a value
        /// we want to make sure that we refresh the text that was edited instead of just accepting the search text.
        /// </summary>
        public void ParseText()
        {
            // Rebuilds the text when an entity is picked or the box is read-only. Otherwise
            // whatever is in the box is left as it is.
            if (SerialNumber != 0 || ReadOnly)
            {
                UpdateDisplay();
            }
        }

        /// <summary>
        /// In case we need to update the display as the mouse moves.
        /// </summary>
        public void UpdateDisplay()
        {
            // When text is shown and the box already holds exactly this text, a trailing space is
            // appended so that the value written differs from the current one. For example, a box
            // holding "Line : L1" is set to "Line : L1 ". With ShowText off, the empty text is
            // always written.
            string disp = EntityText;
            if ((m_Repository.ClientAreaText != disp) || (!ShowText))
            {
                m_Repository.ClientAreaText = disp;
            }
            else
            {
                m_Repository.ClientAreaText = disp + " ";
            }
        }

        #endregion TextBoxAdapter Implementation

        #region ICustomControl Implementation

        /// <summary>
        /// Cursors are built and pushed only while someone observes the subject; otherwise the call
        /// does nothing.
        /// </summary>
        public void DefineCursor()
        {
            if (m_cursorComponentsSubject.HasObservers)
            {
                m_cursorComponentsSubject.OnNext(ViewCursor());
            }
        }

        /// <summary>
        /// The pick aperture cursor always comes first. Rubber box and rubber line cursors are
        /// added only when a 2D or 3D anchor point exists and their CursorStyle flag is set. For
        /// example, both flags with a 3D anchor give three cursors.
        /// </summary>
        private ISimpleCursor[] ViewCursor()
        {
            List<ISimpleCursor> localCursors = new List<ISimpleCursor>();

            localCursors.Add(new PickApertureCursor(m_clientSupport.InputSettings, null));

            if (AnchorPoint != null && (AnchorPoint.Position.Is2D || AnchorPoint.Position.Is3D))
            {
                if ((CursorStyle & CursorStyle.RubberBox) != 0)
                {
                    localCursors.Add(new RubberBoxCursor(AnchorPoint, m_clientSupport.InputSettings));
                }

                if ((CursorStyle & CursorStyle.RubberLine) != 0)
                {
                    localCursors.Add(new RubberLineCursor(AnchorPoint, m_clientSupport.InputSettings));
                }
            }

            return localCursors.ToArray();
        }

        /// <summary>
        /// Empty when nothing is picked or ShowText is off. For type Line and description L1 the
        /// text is "Line : L1", or just "L1" without the type description. An empty description
        /// gives the type alone. In component mode with a component id, the component description
        /// replaces the entity description.
        /// </summary>
        private String EntityText
        {
            get
            {
                if (SerialNumber == 0 || !ShowText) return String.Empty;

                if (InputProject != null)
                {
                    try
                    {
                        ISnapIn snapIn = ((IProjectInternals)InputProject).Concordance.Lookup(SerialNumber);

                        if (snapIn != null)
                        {
                            IUIEntityWrapper entityItem = m_clientSupport.EntityWrapperFactory.Create(snapIn);
                            string description = entityItem.Description;

                            if (SupportEntityComponentSelection)
                            {
                                if (m_ComponentId != null)
                                {
                                    var wrapper = entityItem as IComponentDescriptionProvider;

                                    if (wrapper != null)
                                    {
                                        description = wrapper.GetComponentDescription(m_ComponentId);
                                    }
                                }
                            }

                            if (String.IsNullOrEmpty(description))
                            {
                                return entityItem.TypeDescription;
                            }
                            return IncludeTypeDescription ? entityItem.TypeDescription + " : " + description : description;
                        }
                    }
                    catch (NullReferenceException)
                    {
                        // A NullReferenceException from the lookup or the wrappers yields empty
                        // text instead of propagating.
                        return "";
                    }
                }
                // Reached when there is no input project or the serial does not resolve, and shows
                // the serial number digits.
                return SerialNumber.ToString();
            }
        }

        #endregion ICustomControl Implementation

        #region Context Menu

        /// <summary>
        /// The sender must be a SelectEntityMenuItemController, or the cast throws. The choice
        /// counts as mouse input, so the validity callback is applied again.
        /// </summary>
        protected void OnEntityClicked(object sender, EventArgs e)
        {
            var clicked = (SelectEntityMenuItemController)sender;
            SetPickEntity(clicked.SerialNumber, clicked.ComponentId, InputMethod.Mouse);
        }

        /// <summary>
        /// Builds one menu item for each serial the concordance resolves, with no component id, and
        /// shows the menu at the last pick point. Unresolved serials are skipped.
        /// </summary>
        protected void SelectOneEntity(IViewSupportsCursor sendingView, IConcordanceAccess concordance, ICollection pickedSerialNumbers)
        {
            EventHandler handler = new EventHandler(OnEntityClicked);
            List<IMenuItemController> mItemControllers = new List<IMenuItemController>();

            foreach (uint sNum in pickedSerialNumbers)
            {
                var snapIn = concordance.Lookup(sNum);
                if (snapIn != null)
                {
                    var ew = m_clientSupport.EntityWrapperFactory.Create(snapIn);
                    mItemControllers.Add(new SelectEntityMenuItemController(ew, null, handler));
                }
            }

            ContextMenuService.Show(sendingView, PickPoint, mItemControllers.ToArray());
        }

        /// <summary>
        /// A serial with a null component list gets one item for the whole entity. Otherwise it
        /// gets one item for each component, so a single entity with three components gives three
        /// items.
        /// </summary>
        protected void SelectOneComponent(IViewSupportsCursor sendingView, IConcordanceAccess concordance, IDictionary<uint, IEnumerable<String>> pickedComponents)
        {
            EventHandler handler = new EventHandler(OnEntityClicked);
            int menuItemCount = 0;
            List<IMenuItemController> mItemControllers = new List<IMenuItemController>();

            foreach (var itemKey in pickedComponents.Keys)
            {
                var snapIn = concordance.Lookup(itemKey);

                if (snapIn != null)
                {
                    var ew = m_clientSupport.EntityWrapperFactory.Create(snapIn);
                    if (pickedComponents[itemKey] == null)
                    {
                        mItemControllers.Add(new SelectEntityMenuItemController(ew, null, handler));
                        ++menuItemCount;
                    }
                    else
                    {
                        foreach (var iterator in pickedComponents[itemKey])
                        {
                            mItemControllers.Add(new SelectEntityMenuItemController(ew, iterator, handler));
                            ++menuItemCount;
                        }
                    }
                }
            }

            ContextMenuService.Show(sendingView, PickPoint, mItemControllers.ToArray());
        }

        #endregion Context Menu

        #region IMouseInputComponents Implementation

        public EventHandler CustomContextMenuPopupHandler { get; set; }

        /// <summary>
        /// Always returns three items: Select, a separator and Clear. Both commands are enabled
        /// only when a project is set and an entity is picked.
        /// </summary>
        public IMenuItemController[] GetContextMenuItems(IViewSupportsCursor hostProject, Point clickposition, ICollectionOfEntities selection)
        {
            bool clear = InputProject == null ? false : SerialNumber > 0;

            IMenuItemController[] toReturn = new IMenuItemController[3];
            toReturn[0] = new MenuItemController(ControllerStrings.EntityPicker_ContextMenu_Select, SelectAllHandler, clear, null);
            toReturn[1] = new MenuItemController("-");
            toReturn[2] = new MenuItemController(ControllerStrings.Control_ContextMenu_Clear, ClearAllHandler, clear, null);

            return toReturn;
        }

        /// <summary>
        /// Makes the picked entity the only item in the global selection; it does nothing without a
        /// project or a pick.
        /// </summary>
        private void SelectAllHandler(Object sender, EventArgs e)
        {
            if (InputProject != null)
            {
                if (SerialNumber != 0)
                {
                    m_clientSupport.GlobalSelection.Items.Set(new uint[] { SerialNumber }, true);
                }
            }
        }

        /// <summary>
        /// Clears through SetPickEntity as a programmatic change, so ValueChanged is raised and the
        /// validity callback is not applied.
        /// </summary>
        private void ClearAllHandler(Object sender, EventArgs e)
        {
            if (InputProject != null)
            {
                if (SerialNumber != 0)
                {
                    SetPickEntity(0, null, InputMethod.Programmatically);
                }
            }
        }

        #endregion IMouseInputComponents Implementation

        #region KeyboardMouse Implementation

        /// <summary>
        /// Update the searchPoint property.
        /// </summary>
        /// <remarks>
        /// This method needs to update the projected location and the view containing that projected location.
        /// </remarks>
        protected void SetPickPoint(IViewSupportsCursor sendingView, Point e)
        {
            // The view must be an IViewBase; MouseUpInView checks this before calling. When the
            // projected location is undefined on a 2D projection, the page point is converted to
            // local coordinates instead.
            IViewBase viewBase = sendingView as IViewBase;
            Point localLocation = new Point(e.X, e.Y);

            PickPointProjected = viewBase.PickLocation(localLocation);
            Point3D localProjectedLocation = PickPointProjected;

            if (localProjectedLocation.IsUndefined && sendingView is I2DProjection)
            {
                PickPointProjected = viewBase.ConvertPageToLocal(new Point3D(e.X, e.Y));
            }
            PickPoint = new Point(e.X, e.Y);
            PickWindow = sendingView;
        }

        /// <summary>
        /// MouseUpEvent
        /// </summary>
        /// <param name="sendingView"></param>
        /// <param name="e"></param>
        public void MouseUpInView(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e)
        {
            // Each rejection below, whether a disallowed view, a missing project or a view that is
            // not an IViewBase, clears an existing pick and otherwise changes nothing.
            uint serial;
            // Records whether something was picked before this click, so a miss clears the control
            // only when there is something to clear.
            bool clear = SerialNumber > 0;

            if (!ViewIsAllowed(sendingView))
            {
                if (clear)
                    SetPickEntity(0, null, InputMethod.Programmatically);
                return;
            }

            IConcordanceAccess concordance = ((IProjectInternals)InputProject)?.Concordance;
            if (concordance == null)
            {
                if (clear)
                    SetPickEntity(0, null, InputMethod.Programmatically);
                return;
            }

            if (!(sendingView is IViewBase))
            {
                if (clear)
                    SetPickEntity(0, null, InputMethod.Programmatically);
                return;
            }

            // The pick point and window must be stored before picking, because the pick helpers
            // and context menus read PickPoint.
            SetPickPoint(sendingView, new Point(e.X, e.Y));
            InputMethod = InputMethod.Mouse;

            // Component mode ignores the validity callback here, although SetPickEntity still
            // applies it. One serial with a single component is taken directly, while several
            // serials or components open a menu. For example, one serial with components a and b
            // shows two items.
            if (SupportEntityComponentSelection)
            {
                IDictionary<uint, IEnumerable<string>> pickedComponents = UnFilteredComponentPickViewOnly(sendingView);

                if (pickedComponents.Keys.Count == 1)
                {
                    serial = pickedComponents.Keys.First();

                    if (pickedComponents[serial] == null)
                        SetPickEntity(serial, null, InputMethod.Mouse);
                    else
                    {
                        List<String> allComponentsInSerial = new List<String>(pickedComponents[serial]);
                        switch (allComponentsInSerial.Count)
                        {
                            case 1:
                                SetPickEntity(serial, allComponentsInSerial[0], InputMethod.Mouse);
                                break;
                            default:
                                SelectOneComponent(sendingView, concordance, pickedComponents);
                                break;
                        }
                    }
                }
                else if (pickedComponents.Keys.Count > 1)
                {
                    SelectOneComponent(sendingView, concordance, pickedComponents);
                }
                else
                {
                    if (clear)
                        SetPickEntity(0, null, InputMethod.Programmatically);
                }
            }
            else
            {
                // Entity mode filters by the callback first, so rejected serials never appear in
                // the menu. For example, [12, 15] with 15 rejected takes 12 directly.
                // SetPickEntity then checks 12 with the callback once more.
                ICollection serialsToReturn = GetPickedEntities(sendingView);
                if (IsEntityValidCallback != null)
                    serialsToReturn = FilterIfEntityValidCallbackSet(IsEntityValidCallback, serialsToReturn);

                switch (serialsToReturn.Count)
                {
                    case 0:
                        if (clear)
                            SetPickEntity(0, null, InputMethod.Programmatically);
                        break;
                    case 1:
                        var enumerator = serialsToReturn.GetEnumerator();
                        enumerator.MoveNext();
                        SetPickEntity((uint)enumerator.Current, null, InputMethod.Mouse);
                        break;
                    default:
                        SelectOneEntity(sendingView, concordance, serialsToReturn); 
                        break;
                }
            }
        }

        /// <summary>
        /// Consulted when a mouse pick is filtered and in SetPickEntity for non-programmatic input.
        /// The getter is private, so only this class can read it.
        /// </summary>
        public Brimeto.Sdk.Interfaces.UI.EntityValidationDelegate IsEntityValidCallback { private get; set; }

        /// <summary>
        /// Returns the serials under PickPoint after the view, type, exclusion and snapability
        /// filters. The validity callback is left to the caller.
        /// </summary>
        protected virtual ICollection GetPickedEntities(IViewSupportsCursor sendingView)
        {
            ICollection toReturn = m_EntityPickerMouseInputComponent.UnFilteredPick(sendingView, PickPoint);
            return ViewFilterPickedEntities(toReturn, sendingView);
        }
        #endregion KeyboardMouse

        #region MouseInputComponentBase Implementation

        /// <summary>
        /// Digitizer input is accepted but ignored by this control.
        /// </summary>
        public void DigitizerRawStreaming(Object sender, DigitizerRawEventArgs e) { }

        public void DigitizerRawUp(Object sender, DigitizerRawEventArgs e) { }

        public void DigitizerStreaming(IViewSupportsCursor relatedview, DigitizerLocationEventArgs e) { }

        public void DigitizerDown(IViewSupportsCursor relatedview, DigitizerLocationEventArgs e) { }

        public void DigitizerUp(IViewSupportsCursor relatedview, DigitizerLocationEventArgs e) { }

        /// <summary>
        /// The members down to MouseMoveInViewEvent store nothing here and forward to the mouse
        /// input properties.
        /// </summary>
        public bool KeyboardOnlyInput
        {
            get => m_mouseInputProperties.KeyboardOnlyInput;
            set => m_mouseInputProperties.KeyboardOnlyInput = value;
        }

        public bool AutoTab
        {
            get => m_mouseInputProperties.AutoTab;
            set => m_mouseInputProperties.AutoTab = value;
        }

        public ICoordinateSystemDefinition LastPickedCoordinateSystemDefinition
        {
            get => m_mouseInputProperties.LastPickedCoordinateSystemDefinition;
        }

        public ICoordinateSystemDefinition LockedCoordinateSystem
        {
            get => m_mouseInputProperties.LockedCoordinateSystem;
            set => m_mouseInputProperties.LockedCoordinateSystem = value;
        }

        public List<CoordinateSystemtype> AllowedCStypes
        {
            get => m_mouseInputProperties.AllowedCStypes;
            set => m_mouseInputProperties.AllowedCStypes = value;
        }

        public bool InstallHandlers
        {
            get => m_mouseInputProperties.InstallHandlers;
            set => m_mouseInputProperties.InstallHandlers = value;
        }

        public bool DigitizerInputEnabled
        {
            get => m_mouseInputProperties.DigitizerInputEnabled;
            set => m_mouseInputProperties.DigitizerInputEnabled = value;
        }

        public Func<IViewSupportsCursor, Boolean> ValidateMouseInputFunc
        {
            get => m_mouseInputProperties.ValidateMouseInputFunc;
            set => m_mouseInputProperties.ValidateMouseInputFunc = value;
        }

        public bool DigitizerStreamingImplemented
        {
            get => m_mouseInputProperties.DigitizerStreamingImplemented;
            set => m_mouseInputProperties.DigitizerStreamingImplemented = value;
        }

        public bool DigitizerUpImplemented
        {
            get => m_mouseInputProperties.DigitizerUpImplemented;
            set => m_mouseInputProperties.DigitizerUpImplemented = value;
        }

        public bool DigitizerDownImplemented
        {
            get => m_mouseInputProperties.DigitizerDownImplemented;
            set => m_mouseInputProperties.DigitizerDownImplemented = value;
        }

        public bool DigitizerRawUpImplemented
        {
            get => m_mouseInputProperties.DigitizerRawUpImplemented;
            set => m_mouseInputProperties.DigitizerRawUpImplemented = value;
        }

        public bool DigitizerRawStreamingImplemented
        {
            get => m_mouseInputProperties.DigitizerRawStreamingImplemented;
            set => m_mouseInputProperties.DigitizerRawStreamingImplemented = value;
        }

        /// <summary>
        /// Handlers are attached directly to the mouse input properties, so the sender they see
        /// comes from that component.
        /// </summary>
        public event ShowGdiCursorHandler ShowGdiCursor
        {
            add => m_mouseInputProperties.ShowGdiCursor += value;
            remove => m_mouseInputProperties.ShowGdiCursor -= value;
        }

        public event ViewMouseEventHandler MouseMoveInViewEvent
        {
            add => m_mouseInputProperties.MouseMoveInViewEvent += value;
            remove => m_mouseInputProperties.MouseMoveInViewEvent -= value;
        }

        #endregion MouseInputComponentBase Implementation

        #region IControl Implementation

        public bool Focus()
        {
            return m_customControlContoller.Focus();
        }

        /// <summary>
        /// Raises ValueChanged through the custom-control helper, which owns the event.
        /// </summary>
        public void OnValueChanged(ValueChangedEventArgs e)
        {
            m_customControlContoller.OnValueChanged(e);
        }

        /// <summary>
        /// Returns the same text the box shows, so it is empty when ShowText is off.
        /// </summary>
        public String GetFormattedValue()
        {
            return EntityText;
        }

        public string IconToolTip { get { return m_customControlContoller.IconToolTip; } }

        public InputMethod InputMethod { get => m_customControlContoller.InputMethod; set => m_customControlContoller.InputMethod = value; }
        public String StatusMessage { get => m_customControlContoller.StatusMessage; set => m_customControlContoller.StatusMessage = value; }
        public String StatusWarningMessage { get => m_customControlContoller.StatusWarningMessage; set => m_customControlContoller.StatusWarningMessage = value; }
        public bool IsValid => m_customControlContoller.IsValid;
        #endregion IControl Implementation

        public event ValueChangedEventHandler ValueChanged
        {
            add => m_customControlContoller.ValueChanged += value;
            remove => m_customControlContoller.ValueChanged -= value;
        }

        public event ErrorMessageEventHandler ErrorMessageEvent
        {
            add => m_customControlContoller.ErrorMessageEvent += value;
            remove => m_customControlContoller.ErrorMessageEvent -= value;
        }

        /// <summary>
        /// Stored only on this class and not passed to any helper in the code here.
        /// </summary>
        public bool UseVisualSnaps { get; set; } = false;
        public Point3D SnappedPoint { get; set; }

        #region IAnchoredAtPointInput implementation
        public void ClearAnchorPoint()
        {
            m_AnchoredAtPointMouseInputComponent.ClearAnchorPoint();
        }
        /// <summary>
        /// The getter tolerates a missing anchor component by returning null, but the setter does
        /// not.
        /// </summary>
        public MousePosition AnchorPoint
        {
            get => m_AnchoredAtPointMouseInputComponent?.AnchorPoint;
            set => m_AnchoredAtPointMouseInputComponent.AnchorPoint = value;
        }
        public Point3D PreviousAnchorPoint
        {
            get => m_AnchoredAtPointMouseInputComponent.PreviousAnchorPoint;
            set => m_AnchoredAtPointMouseInputComponent.PreviousAnchorPoint = value;
        }
        public bool AdjustByAnchorPoint
        {
            get => m_AnchoredAtPointMouseInputComponent.AdjustByAnchorPoint;
            set => m_AnchoredAtPointMouseInputComponent.AdjustByAnchorPoint = value;
        }
        public event EventHandler AnchorPointChanged
        {
            add => m_AnchoredAtPointMouseInputComponent.AnchorPointChanged += value;
            remove => m_AnchoredAtPointMouseInputComponent.AnchorPointChanged -= value;
        }
        public bool AllowAnchorPointChange(MousePosition ap)
        {
            return m_AnchoredAtPointMouseInputComponent.AllowAnchorPointChange(ap);
        }
        public void UpdateScrollAnchor()
        {
            m_AnchoredAtPointMouseInputComponent.UpdateScrollAnchor();
        }
        /// <summary>
        /// Stored only on this class, like UseVisualSnaps.
        /// </summary>
        public bool OnlyAllowCursorInAnchorPointView { get; set; } = false;
        #endregion

        #region IViewSupportsCustomerCursor implentation
        /// <summary>
        /// The subject that DefineCursor pushes into.
        /// </summary>
        public IObservable<ISimpleCursor[]> CursorComponentsObservable => m_cursorComponentsSubject;
        #endregion

        #region BaseMouseInputComponent allowMouseInput
        /// <summary>
        /// Returns the mouse component's own list, so entries added by callers go straight into it.
        /// </summary>
        public List<Func<IViewSupportsCursor, bool>> AllowMouseInputFuncs => m_EntityPickerMouseInputComponent.AllowMouseInputFuncs;
        #endregion

        #region IAllowMouseInput implentation

        /// <summary>
        /// Defines the ISupportMouseInput that will be called  when a function needs to show the cursor without
        /// knowing which IParent should show it. The Action is called with a third argument which is the mousePosition.
        /// </summary>
        public Action<ICollection, IViewSupportsCursor, Point, ShowCursorArgs> ShowCursorAction
        {
            // Passes straight through to the mouse component, which holds the action.
            get => m_EntityPickerMouseInputComponent.ShowCursorAction;
            set => m_EntityPickerMouseInputComponent.ShowCursorAction = value;
        }

        /// <summary>
        /// Generic version of IViewSupportsCursor.MouseMoveInViewAction
        /// </summary>
        public Action<IViewSupportsCursor, IMouseEventArgsAdapter> MouseMoveInViewAction
        {
            get => m_EntityPickerMouseInputComponent.MouseMoveInViewAction;
            set => m_EntityPickerMouseInputComponent.MouseMoveInViewAction = value;
        }

        /// <summary>
        /// Generic version of IViewSupportsCursor.MouseDownInViewAction
        /// </summary>
        public Action<IViewSupportsCursor, IMouseEventArgsAdapter> MouseDownInViewAction
        {
            get => m_EntityPickerMouseInputComponent.MouseDownInViewAction;
            set => m_EntityPickerMouseInputComponent.MouseDownInViewAction = value;
        }

        /// <summary>
        /// Public entry to the mouse component's automatic tab, also used after a pick of a nonzero
        /// serial.
        /// </summary>
        public void DoAutomaticTab()
        {
            m_EntityPickerMouseInputComponent.DoAutomaticTab();
        }
        #endregion IAllowMouseInput proxy methods

        #region IGetInputProject
        /// <summary>
        /// Comes from the mouse component, which also supplies InputProject through the same
        /// instance.
        /// </summary>
        public IObservable<IProject> InputProjectObservable => m_EntityPickerMouseInputComponent.InputProjectObservable;
        #endregion IGetInputProject

        #region IAllowContextMenu methods
        /// <summary>
        /// Returns the mouse component's list itself, not a copy.
        /// </summary>
        public List<Func<IViewSupportsCursor, bool>> AllowContextMenuFuncs => m_EntityPickerMouseInputComponent.AllowContextMenuFuncs;
        #endregion IAllowContextMenu methods

        #region ISupportMouseInput methods
        public void OnShowGdiCursor(ICollection viewCollection, IViewSupportsCursor messagingView, Point mousePosition) => m_EntityPickerMouseInputComponent.OnShowGdiCursor(viewCollection, messagingView, mousePosition);
        #endregion ISupportMouseInput methods

        #region IDoMouseEvents methods
        public void OnMouseMoveInViewEvent(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e) => m_EntityPickerMouseInputComponent.OnMouseMoveInViewEvent(sendingView, e);
        #endregion IDoMouseEvents methods

        #region BaseMouseInputComponent Pick methods
        /// <summary>
        /// These forward to the mouse component without this class's filters. UnFilteredPick and
        /// UnFilteredComponentPick are the raw sources that the filtering in GetPickedEntities and
        /// UnFilteredComponentPickViewOnly builds on.
        /// </summary>
        public ICollection UserFilteredPick(IViewSupportsCursor sendingView, Point pickLocation) => m_EntityPickerMouseInputComponent.UserFilteredPick(sendingView, pickLocation);
        public Limits3D ComputePickAperture(IViewSupportsCursor sendingView, Point pickLocation) => m_EntityPickerMouseInputComponent.ComputePickAperture(sendingView, pickLocation);
        public ICollection UnFilteredPick(IViewSupportsCursor sendingView, Point pickLocation) => m_EntityPickerMouseInputComponent.UnFilteredPick(sendingView, pickLocation);
        public IDictionary<uint, IEnumerable<String>> UnFilteredComponentPick(IViewSupportsCursor sendingView, Point pickLocation) => m_EntityPickerMouseInputComponent.UnFilteredComponentPick(sendingView, pickLocation);
        #endregion BaseMouseInputComponent Pick methods
        #endregion Fdxtot
    }
}
