using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Alignment.MassHaul;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Query;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.Point;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.SubSelection;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Resources;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.GraphicsControl;
using Brimeto.Vce.Utils;
using Point = System.Drawing.Point;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// This class handles the selection process hindling the MouseDown and MouseUp events for a view.
    /// </summary>
    public class SelectWithMousePolicy : IDisposable
    {
        protected readonly IInputSettings m_InputSettings;
        protected readonly IGlobalSelection m_GlobalSelection;

        /// <summary>
        /// This enum describes the states the policy can have
        /// </summary>
        protected enum MouseStates
        {
            Idle,
            Selecting
        }

        private MouseStates m_MouseState;

        /// <summary>
        /// The current state Idle or Selecting
        /// </summary>
        protected MouseStates MouseState
        {
            get { return m_MouseState; }
            set
            {
                m_MouseState = value;

                UpdateCursorDisplay();
            }
        }

        private bool m_AssumeCtrlAtStart;

        /// <summary>
        /// Assumes the Control Key is pressed by default. This means the selection will be additive.
        /// </summary>
        [Description("Assumes the Control Key is pressed by default. This means the selection will be additive.")]
        [DefaultValue(false)]
        public bool AssumeCtrlAtStart
        {
            get { return m_AssumeCtrlAtStart; }
            set
            {
                m_AssumeCtrlAtStart = value;
            }
        }

        /// <summary>
        /// Reset the MouseState e.g. when Escape key is pressed.
        /// </summary>
        public void ResetMouseState()
        {
            MouseState = MouseStates.Idle;
        }

        /// <summary>
        /// The project position of the mouse down.
        /// </summary>
        protected Point3D m_MouseDownLocation;

        /// <summary>
        /// The array of components that make up this policies cursor visual.
        /// </summary>
        protected ISimpleCursor[] m_CursorComponents;

        private readonly IClientSupport m_ClientSupport;

        /// <summary>
        /// The the station tool tip cursor.
        /// </summary>
        private StationCursor m_StationCursor;

        private IEnumerable<(uint SnapInId, Intersections)> m_MostRecentPickIntersections = Enumerable.Empty<(uint, Intersections)>();

        private ShowGdiCursorHandler m_ShowGdiCursor;
        /// <summary>
        /// Create one of these by passing the client support.
        /// </summary>
        public SelectWithMousePolicy(IClientSupport clientSupport)
        {
            m_ClientSupport = clientSupport;
            m_InputSettings = clientSupport.InputSettings;

            m_CursorComponents = new ISimpleCursor[0];

            m_MouseDownLocation = Point3D.Undefined;

            m_StationCursor = new StationCursor(m_InputSettings, null);
            m_GlobalSelection = clientSupport.GlobalSelection;
            MouseState = MouseStates.Idle;
        }

        /// <summary>
        /// Releases the cursors held by this policy.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// override to implement a clean up in your derived class
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_StationCursor.Dispose();
                DisposeCursor();
            }
        }

        /// <summary>
        /// Shows the cursor components and the station cursor and raises ShowGdiCursor.
        /// </summary>
        public void ShowCursorHandler(ICollection viewCollection, IViewSupportsCursor messagingView, Point mousePosition)
        {
            // ensure the cursor is the default one because if we don't do this then no one upstream will so you get a mixed cursor of Grab and Default on the View
            messagingView.HostCursor = ViewCursorType.Default;

            // Ask all the cursor components to show themselves
            for (int i = 0; i < m_CursorComponents.Length; i++)
            {
                m_ClientSupport.GestureDispatcher.PushVisibleCursor(m_CursorComponents[i].Show(viewCollection, messagingView, mousePosition));
            }

            // if station value can be found then as our station cursor to show i as well.
            m_ClientSupport.DoStationCursor(m_StationCursor, null, viewCollection, messagingView, mousePosition);

            OnShowGdiCursor(viewCollection, messagingView, mousePosition);
        }

        /// <summary>
        /// When the Mouse is down in a View and the policy is active record the press.
        /// </summary>
        /// <param name="sendingView">Where</param>
        /// <param name="e">A MessageControlEvent object that contains the event data.</param>
        public void MouseDownInView(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e)
        {
            if ((e.Button == eMouseButtons.Left) && (!sendingView.LeftRightButtonsDown))
            {
                var messagingView = sendingView as IViewBase;
                var pointOnPage = new Point3D(e.X, e.Y);
                switch (sendingView.VceModifierKeys)
                {
                    case VceModifierKeys.Shift:
                    case VceModifierKeys.Control | VceModifierKeys.Shift:
                        break;
                    default:
                        // start the selection at the point picked with the mouse button.
                        m_MouseDownLocation = messagingView.ConvertPageToProject(pointOnPage);
                        MouseState = MouseStates.Selecting;
                        break;
                }
            }
        }

        /// <summary>
        /// Mouse is up so perform the selection. The default delegate does no filtering of selectable entities.
        /// </summary>
        /// <param name="sendingView">Where</param>
        /// <param name="e">A MessageControlEvent object that contains the event data.</param>
        public void MouseUpInView(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e) => 
            this.MouseUpInView(sendingView, e, null);

        /// <summary>
        /// Mouse is up so perform the selection
        /// </summary>
        /// <param name="sendingView">Where</param>
        /// <param name="e">A MessageControlEvent object that contains the event data.</param>
        /// <param name="callback">A FilterForPickedEntitiesDelegate is called for all the entities and used to restrict the selection set.</param>
        public void MouseUpInView(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e, EntityValidationDelegate callback)
        {
            if ((e.Button == eMouseButtons.Left) && (MouseState == MouseStates.Selecting))
            {
                MouseState = MouseStates.Idle;

                if (!(sendingView is IRenderedModel renderedModel))
                {
                    return;
                }

                var queryCache = renderedModel.QueryCache;
                if (queryCache == null)
                {
                    return;
                }

                if (!(sendingView is IViewBase messagingView))
                {
                    return;
                }

                if (!(renderedModel.ViewContainer is ISpacialMemberManagement section))
                {
                    return;
                }

                SelectionCombiningOperators combiningOperator;
                combiningOperator = GetCombiningOperation(sendingView);

                int pickAperture = m_InputSettings.PickAperture - 1;

                var mousePoint = new Point3D(e.X, e.Y, 0);
                var mouseDownPoint = messagingView.ConvertProjectToPage(m_MouseDownLocation);
                mouseDownPoint.Z = 0;
                var delta = mousePoint - mouseDownPoint;
                Dictionary<uint, ICollection> referencedSelections = null;

                PickAperature aperature = null;

                ICollection foundIDs = new uint[0];

                var globalSelectionItems = m_ClientSupport.GlobalSelection.Items;

                // don't alter the order of the global selection over repeated selections
                using ((IDisposable)globalSelectionItems)
                {
                    // When the delta is 0 then a line will prevent this from being used to return points so replace
                    // with an arbitrarily small area to avoid this problem, but treat it differently to form a pick.
                    if (Math.Abs(delta.X) > pickAperture || Math.Abs(delta.Y) > pickAperture)
                    {
                        if (messagingView.LeftMouseOperation == LeftMouseModeType.PolyGonSelectionBoundary)
                        {
                            messagingView.PolygonSelectionStarted = true;
                        }
                        else
                        {
                            var delegatedLastMousePoint = messagingView.ConvertPageToProject(mousePoint);
                            aperature = new PickAperature(messagingView, m_MouseDownLocation, delegatedLastMousePoint);

                            ICollection foundTreeNodes;

                            // select left to right crossing or right to left enclosed
                            if (delta.X > 0)
                            {
                                foundTreeNodes = section.PickEnclosed(queryCache, aperature, ref referencedSelections);
                            }
                            else
                            {
                                foundTreeNodes = section.PickEnclosedAndCrossing(queryCache, aperature, ref referencedSelections);
                            }

                            // from the treenodes get the serial numbers of the entities.
                            foundIDs = GraphicalEntityFilterFieldGetters.FilterForSnapability(m_InputSettings.AssumedProject, foundTreeNodes, queryCache);
                        }

                        // call the user delegate and remove items that fail - revised here per task #23973
                        if (callback != null)
                        {
                            foundIDs = FilterWithValidationDelegate(callback, foundIDs);
                        }
                    }
                    else
                    {
                        // A user wants to use a polygon boundary to select then we can't create a selection set yet, these are done on LeftMouseOperations=Balloon and Select
                        if (messagingView.LeftMouseOperation == LeftMouseModeType.PolyGonSelectionBoundary)
                        {
                            messagingView.PolygonSelectionStarted = false;
                        }

                        var pickPoint = new Point(e.X - (m_InputSettings.PickAperture - 1), e.Y - (m_InputSettings.PickAperture - 1));

                        Point secondPoint = new Point(e.X + m_InputSettings.PickAperture - 1, e.Y + m_InputSettings.PickAperture - 1);

                        // Build pick aperture using a rectangluar aperture that is the same size as the pick aperture
                        aperature = new PickAperature(messagingView, pickPoint, secondPoint);

                        aperature.IsPick = true;

                        foundIDs = GraphicalEntityFilterFieldGetters.FilterForSnapability(m_InputSettings.AssumedProject, section.Pick(queryCache, aperature, ref referencedSelections), queryCache);

                        if (callback != null)
                        {
                            // apply the delegate on the found entities
                            foundIDs = FilterWithValidationDelegate(callback, foundIDs);
                        }

                        // found more then 1 but less then 62 entities to pick then go onto multipick version of filter
                        if ((foundIDs.Count > 1) && (foundIDs.Count < 62))
                        {
                            var concordance = (m_InputSettings.AssumedProject as IProjectInternals).Concordance;

                            bool multipick = true;

                            if (messagingView.LeftMouseSubSelectOperation)
                            {
                                var e2 = foundIDs.GetEnumerator();
                                e2.MoveNext();
                                var current = e2.Current;
                                if (current != null)
                                {
                                    if (current is uint)
                                    {
                                        var z = (uint)current;
                                        if (concordance.Lookup(z) is ISubSelectableSnapin)
                                        {
                                            multipick = false;
                                            foundIDs = new List<uint>() { z };
                                        }
                                    }
                                }
                            }

                            // if the above only returned one item then multipick has been set to false
                            if (multipick == true)
                            {
                                FilterMultiPick(sendingView, new Point(e.X, e.Y), concordance, foundIDs, globalSelectionItems, combiningOperator, callback, this);
                                return;
                            }
                        }
                        else if (foundIDs.Count >= 62)
                        {
                            // more then 62 so let's not even bother, it's far worse.
                            return;
                        }
                    }

                    var subSelectedTriangles = sendingView.SubSelectedTriangles;
                    var combinedSubSelectedSourceSnaps = sendingView.SubSelectedSourcedSnapIns;

                    var selectionRelatedData = new Dictionary<uint, ISelectionRelatedData>();

                    var subSelectionSetAlgebra = globalSelectionItems as ISubSelectionSetAlgebra;

                    // Collect triangle subselections
                    if (messagingView.LeftMouseSubSelectOperation)
                    {
                        foreach (var tris in subSelectedTriangles)
                        {
                            var snapinId = tris.Key;
                            var triangles = tris.Value;

                            // A pick only adds the first triangle list to the set
                            if (aperature != null)
                            {
                                if ((aperature.IsPick) && (triangles.Count > 1))
                                {
                                    var preFilter = new Dictionary<Guid, IReadOnlyList<int>>();
                                    var firstTriList = triangles.First();
                                    preFilter.Add(firstTriList.Key, firstTriList.Value); // Add the first triangle list only to the global selection
                                    triangles = preFilter;
                                }
                            }
                            
                            // Add subselections to a dictionary for the whole selection process
                            var subselectionList = new SubselectionTriangleList(triangles);
                            selectionRelatedData.Add(snapinId, subselectionList);
                        }
                    }

                    foreach (var sssi in combinedSubSelectedSourceSnaps)
                    {
                        if (!selectionRelatedData.ContainsKey(sssi.Key))
                        {
                            selectionRelatedData.Add(sssi.Key, new SubselectionSourcedSnapIn(sssi.Value));
                        }
                    }

                    switch (combiningOperator)
                    {
                        case SelectionCombiningOperators.Replace:

                            GlobalSelection.Clear();
                            if ((subSelectionSetAlgebra != null) && (selectionRelatedData != null) && (selectionRelatedData.Count > 0))
                            {
                                subSelectionSetAlgebra.Set(foundIDs, selectionRelatedData, false);
                            }
                            else
                            {
                                globalSelectionItems.Set(foundIDs, false);
                            }
                            break;
                        case SelectionCombiningOperators.Union:
                            if ((subSelectionSetAlgebra != null) && (selectionRelatedData != null) && (selectionRelatedData.Count > 0))
                            {
                                subSelectionSetAlgebra.Union(foundIDs, selectionRelatedData, false);
                            }
                            else
                            {
                                globalSelectionItems.Union(foundIDs, false);
                            }
                            break;
                        case SelectionCombiningOperators.XOr:
                            if (globalSelectionItems.Empty && foundIDs.Count == 1)
                            {
                                // do a special extended multipick 
                                foundIDs = SelectSameContainer(sendingView, foundIDs, callback);

                                if ((subSelectionSetAlgebra != null) && (selectionRelatedData != null) && (selectionRelatedData.Count > 0))
                                {
                                    subSelectionSetAlgebra.Not(foundIDs, selectionRelatedData, false);
                                }
                                else
                                {
                                    globalSelectionItems.Not(foundIDs, false);
                                }
                            }
                            else
                            {
                                if ((subSelectionSetAlgebra != null) && (selectionRelatedData != null) && (selectionRelatedData.Count > 0))
                                {
                                    subSelectionSetAlgebra.Not(foundIDs, selectionRelatedData, false);
                                }
                                else
                                {
                                    globalSelectionItems.Not(foundIDs, false);
                                }
                            }
                            break;
                        case SelectionCombiningOperators.Remove:
                            if ((subSelectionSetAlgebra != null) && (selectionRelatedData != null) && (selectionRelatedData.Count > 0))
                            {
                                subSelectionSetAlgebra.Difference(foundIDs, selectionRelatedData, false);
                            }
                            else
                            {
                                globalSelectionItems.Difference(foundIDs, false);
                            }
                            break;
                    }

                    // remember where the aperture intersects the picked lines
                    UpdateDynamicHighlights(m_InputSettings.AssumedProject, aperature, sendingView, foundIDs);

                    // add the items picked inside referenced files to the selections of their projects
                    if ((referencedSelections != null) && (referencedSelections.Count > 0))
                    {
                        foreach (var reference in referencedSelections)
                        {
                            var refSnap = ((ISnapInHelpers.GetProject(section as ISnapIn) as Project).Concordance.Lookup(reference.Key) as ReferenceFile);

                            if (refSnap != null)
                            {
                                if (refSnap.ReferenceProject != null)
                                {
                                    var refSnapSelection = this.m_ClientSupport.GlobalSelection.GetItems(refSnap.ReferenceProject);

                                    switch (combiningOperator)
                                    {
                                        case SelectionCombiningOperators.Replace:
                                            refSnapSelection.Set(reference.Value, false);
                                            break;
                                        case SelectionCombiningOperators.Union:
                                            refSnapSelection.Union(reference.Value, false);
                                            break;
                                        case SelectionCombiningOperators.XOr:
                                            refSnapSelection.Not(reference.Value, false);
                                            break;
                                        case SelectionCombiningOperators.Remove:
                                            refSnapSelection.Difference(reference.Value, false);
                                            break;
                                    }
                                }

                            }
                        }
                    }

                    globalSelectionItems.SendChangedNotification();
                }
            }
        }

        /// <summary>
        /// Perform special multipick on element of same type
        /// </summary>
        /// <param name="sendingView"></param>
        /// <param name="FoundCollection"></param>
        /// <param name="callback"></param>
        /// <returns></returns>
        public ICollection SelectSameContainer(IViewSupportsCursor sendingView, ICollection FoundCollection, EntityValidationDelegate callback)
        {
            if (sendingView is IRenderedModel renderedModel)
            {
                var queryCache = renderedModel.QueryCache;
                if (queryCache != null)
                {
                    // Get all the entities of this elements type
                    var visibleTreeNodes = new DepthFirstMemberEnumerable(renderedModel.ViewContainer);

                    uint[] allElements = GraphicalEntityFilterFieldGetters.FilterForSnapability(visibleTreeNodes, queryCache);

                    uint[] visibleElements;

                    IProjectEntity elementToSelect;

                    IConcordanceAccess concordance = (m_InputSettings.AssumedProject as IProjectInternals).Concordance;

                    IMemberManagement collectionSite = null;

                    visibleElements = GraphicalEntityFilterFieldGetters.FilterForVisibility(m_InputSettings.AssumedProject, allElements, queryCache);

                    foreach (uint current in FoundCollection)
                    {
                        elementToSelect = concordance.Lookup(current) as IProjectEntity;

                        collectionSite = elementToSelect?.GetSite() as IMemberManagement;
                        break;
                    }

                    var sameTypeAndSite = new List<uint>();

                    foreach (uint element in visibleElements)
                    {
                        IProjectEntity currentElement = concordance.Lookup(element) as IProjectEntity;

                        IMemberManagement currentSite = (currentElement?.GetSite() as IMemberManagement);

                        if (currentSite == collectionSite)
                        {
                            sameTypeAndSite.Add(element);
                        }
                    }

                    FoundCollection = sameTypeAndSite;

                    // call the user delegate and remove items that fail
                    if (callback != null)
                    {
                        FoundCollection = FilterWithValidationDelegate(callback, FoundCollection);
                    }
                }
            }
            return FoundCollection;
        }
        /// <summary>
        /// Using the Aperature intersect the picked lines and remember the intersections.
        /// </summary>
        /// <param name="project">the project</param>
        /// <param name="aperature">the aperature</param>
        /// <param name="sendingView">the view used to perform the pick operation</param>
        /// <param name="FoundCollection">the elements found in this pick</param>
        private void UpdateDynamicHighlights(IProject project, PickAperature aperature, IViewSupportsCursor sendingView, ICollection FoundCollection)
        {
            var intersections = new List<(uint, Intersections)>();

            if (aperature != null)
            {
                // Calculate the polygon representation in 2d of the aperature in UCS
                PolySeg clonedAperatureInUCS = aperature.ComputePolySeg().Clone() as PolySeg;

                Matrix4D matrix = sendingView != null ? sendingView.WorldToUCS : null;

                if (matrix == null)
                {
                    matrix = new Matrix4D();
                }

                clonedAperatureInUCS.Transform(matrix);
                foreach (uint foundId in FoundCollection)
                {
                    ISnapIn BaseCastHaloSnapIn = (project as IProjectInternals).Concordance.Lookup(foundId);

                    if (BaseCastHaloSnapIn is IPolyseg haloType)
                    {
                        var intersection = haloType.ComputePolySeg();

                        if (intersection!=null)
                        {
                            Intersections Intersections = new Intersections();


                            clonedAperatureInUCS.Mirror();
                            clonedAperatureInUCS.Intersect(intersection, true, Intersections);

                            if (UCSHelper.GetUcsTiltToEachOther(intersection.Normal, matrix) != UCSHelper.UcsTilt.Aligned)
                            {
                                clonedAperatureInUCS.Intersect(intersection, true, Intersections);
                            }

                            intersections.Add((((IUnique)BaseCastHaloSnapIn).SerialNumber, Intersections));
                        }
                    }
                }
            }

            this.MostRecentPickIntersections = intersections.AsEnumerable();
        }

        public IEnumerable<(uint SnapInId, Intersections Intersections)> MostRecentPickIntersections
        {
            get
            {
                return this.m_MostRecentPickIntersections;
            }

            private set
            {
                this.m_MostRecentPickIntersections = value;
            }
        }

        private ICollection FilterWithValidationDelegate(EntityValidationDelegate callback, ICollection foundIDs)
        {
            var validEntities = new List<uint>();
            bool needToFilter = false;

            foreach (uint foundId in foundIDs)
            {
                if (callback(foundId))
                {
                    validEntities.Add(foundId);
                }
                else
                {
                    needToFilter = true;
                }
            }

            if (needToFilter)
            {
                var itemsToRemove = foundIDs.OfType<uint>().Except(validEntities);
                if (itemsToRemove != null)
                {
                    itemsToRemove.ForEach(x => this.FireExcludedSerial(x));
                }
                return validEntities.ToArray();
            }
            else
            {
                return foundIDs;
            }
        }

        /// <summary>
        /// Returns the combining operator from the modifier keys pressed in the view
        /// </summary>
        /// <param name="sendingView">the view whose modifier keys are used</param>
        /// <returns>replacing, adding, toggling or subtracting</returns>
        public SelectionCombiningOperators GetCombiningOperation(IViewSupportsCursor sendingView)
        {
            var combination = SelectionCombiningOperators.Replace;

            VceModifierKeys mods = sendingView.VceModifierKeys;

            if ((mods & (VceModifierKeys.Control | VceModifierKeys.Shift)) != 0)
            {
                m_AssumeCtrlAtStart = false;

                if ((mods & VceModifierKeys.Alt) != 0)
                {
                    combination = SelectionCombiningOperators.Remove;
                }
                else
                {
                    combination = SelectionCombiningOperators.Union;
                }
            }
            else
            {
                if ((mods & VceModifierKeys.Alt) != 0)
                {
                    combination = SelectionCombiningOperators.XOr;
                    m_AssumeCtrlAtStart = false;
                }
                else
                {
                    if (m_AssumeCtrlAtStart)
                    {
                        combination = SelectionCombiningOperators.Union;
                    }
                    else
                    {
                        combination = SelectionCombiningOperators.Replace;
                    }
                }
            }

            return combination;
        }

        protected void FilterMultiPick(IViewSupportsCursor sendingView, Point showLocation, IConcordanceAccess concordance,
            ICollection pickedSerials, ISelectionSetAlgebra globalSelection, SelectionCombiningOperators combiningOperator,
            EntityValidationDelegate callback, SelectWithMousePolicy smp)
        {
            var clickHandlers = new MultiPickClickHandlers(concordance, pickedSerials, globalSelection, sendingView, callback, smp);

            EventHandler onClickedAction;
            switch (combiningOperator)
            {
                case SelectionCombiningOperators.Replace:
                    onClickedAction = clickHandlers.ReplaceOnClickHandler;
                    break;
                case SelectionCombiningOperators.Union:
                    onClickedAction = clickHandlers.UnionOnClickHandler;
                    break;
                case SelectionCombiningOperators.XOr:
                    onClickedAction = clickHandlers.XOrOnClickHandler;
                    break;
                case SelectionCombiningOperators.Remove:
                    onClickedAction = clickHandlers.RemoveOnClickHandler;
                    break;
                default:
                    return;
            }

            /// <summary>
            /// Compose a collection of MenuItems from the picked serials
            /// </summary>
            /// <returns>Array of MenuItems</returns>
            MenuItemEntry[] CreateMenu()
            {
                var listOfMenuItems = new MenuItemEntry[pickedSerials.Count];

                int count = 0;
                foreach (uint serial in pickedSerials)
                {
                    ISnapIn ent = concordance.Lookup(serial);
                    if (ent != null)
                    {
                        IUIEntityWrapper wrapped = m_ClientSupport.EntityWrapperFactory.Create(ent);

                        var sb = new StringBuilder(wrapped.TypeDescription);

                        if ((wrapped.Description != null) && (wrapped.Description.Length > 0))
                        {
                            sb.Append(" " + wrapped.Description);
                        }
                        if (ent is IViewMember member)
                        {
                            // get the layer name for the point or line
                            var site = (Project)((IProjectSite)member.GetSite()).HostingProject;
                            var layer = site.Concordance.Lookup(member.Layer) as Layer;

                            if (layer != null)
                            {
                                sb.Append(" (Layer: " + layer.Name + ")");
                            }
 
                            // for points and lines, code can be separated from description, allow the user to turn off display of code
                            if (m_InputSettings.DisplayElevationInSelectedList)
                            {
                                if (ent is IPointLocation location)
                                {
                                    // check for valid point location thats been taken from raw position, and not the cheat position that is retrieved once the 
                                    // point is added to the database.
                                    // task 24068
                                    Point3D p3d = location.Position;
                                    if (!(Double.IsNaN(p3d.Z)))
                                    {// Not found Z!
                                        // inch and foot have to use the full 4 decimal places for when snapping to duta grids is used and the method is inch or ft.                                         
                                        string elevation = site.Units.Coordinate.Format(CoordinateType.Elevation, p3d.Z);
                                        sb.Append(" " + String.Format(StringTable.Elevation_Tooltip, elevation));
                                    }
                                }
                                else if (ent is IPolyseg)
                                {
                                    var seg = ent as IPolyseg;

                                    //task 9132 only provide this z value per user selected entities in 3D views so they dont get confused
                                    bool is3D = true;

                                    if (ent is IHaveUcs have3D)
                                    {
                                        // here's where we look for 3D view and pass the matrix to push these points for elevation to local coordinates
                                        Matrix4D viewMatrix = sendingView.UCSToWorld;

                                        var tilt = UCSHelper.GetUcsTiltTo(have3D, viewMatrix);

                                        if (tilt == UCSHelper.UcsTilt.Aligned)
                                        {
                                            is3D = false;
                                        }
                                    }

                                    // convert showLocation into a world point
                                    Point3D linePickWorld = sendingView.TransformScreenToWorld(showLocation.ToPoint3D());

                                    var polyseg = seg.ComputePolySeg();

                                    if ((polyseg != null) && (is3D))
                                    {
                                        // snap this point onto the line geometerry
                                        if (polyseg.FindPointFromPoint(linePickWorld, out Point3D lineCoordinate, out double distToLineFromPickPoint))
                                        {
                                            double z = lineCoordinate.Z;

                                            // there are two ways to get the z element for a vertical polyseg, the segindex and the x axis corodinate value.

                                            var verticalPolyseg = seg.ComputeVerticalPolySeg();

                                            // if this seg is vertical, do this;
                                            // see request for vertical polyseg and why this is necessary for the data model
                                            if (verticalPolyseg!=null)
                                            {
                                                if (verticalPolyseg.LocateX(new Point3D(distToLineFromPickPoint, 0), out _, out Point3D verticalPoint, out _))
                                                {
                                                    z = verticalPoint.Y;
                                                }
                                            }

                                            if (!(Double.IsNaN(z)))
                                            {// Not found Z!
                                                // inch and foot have to use the full 4 decimal places for when snapping to data grids is used and the method is inch or ft.                                         
                                                string elevation = site.Units.Coordinate.Format(CoordinateType.Elevation, z);

                                                sb.Append(" " + String.Format(StringTable.Elevation_Tooltip, elevation));
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        if (ent is EarthworksSiteInstance)
                        {
                            sb.Append(" (" + ((EarthworksSiteInstance)ent).MassHaulName + ")");
                        }

                        if (sb.Length > 64)
                        {
                            sb.Remove(64, sb.Length - 64);
                            sb.Append("...");

                        }

                        var menuItemEntry = new MenuItemEntry(sb.ToString(), ent.GetType(), serial, onClickedAction);

                        if (combiningOperator != SelectionCombiningOperators.Replace)
                        {
                            if (globalSelection.Contains(serial))
                            {
                                menuItemEntry.Checked = true;
                            }
                        }
                        listOfMenuItems[count++] = menuItemEntry;
                    }
                }

                Array.Sort(listOfMenuItems);
                return listOfMenuItems;
            }

            // build the sorted menu entries of the picked entities
            var menuItems = CreateMenu();

            var currentEntity = concordance.Lookup(menuItems[0].EntitySerial);

            // the group header
            var header = new MenuItemController(m_ClientSupport.EntityWrapperFactory.Create(currentEntity).TypeDescription);
            header.Enabled = true;

            var validMenuItems = new List<IMenuItemController>();
            validMenuItems.Add(header);

            var itemsInGroup = header.MenuItems;

            var currentTypeHash = menuItems[0].EntityTypeHash;

            for (int i = 0; i < menuItems.Length; i++)
            {
                if (menuItems[i].EntityTypeHash != currentTypeHash)
                {
                    if (itemsInGroup.Count <= 17)
                    {
                        AddGroupToList(itemsInGroup, header, validMenuItems);
                    }

                    validMenuItems.Add(new MenuItemController("-"));

                    currentTypeHash = menuItems[i].EntityTypeHash;
                    currentEntity = concordance.Lookup(menuItems[i].EntitySerial);

                    // the group header
                    header = new MenuItemController(m_ClientSupport.EntityWrapperFactory.Create(currentEntity).TypeDescription);
                    header.Enabled = true;
                    itemsInGroup = header.MenuItems;
                    // put the first one into the next group
                    validMenuItems.Add(header);
                }
                itemsInGroup.Add(menuItems[i]);
            }

            if ((validMenuItems.Count == 1) || (itemsInGroup.Count <= 17))
            {
                AddGroupToList(itemsInGroup, header, validMenuItems);
            }

            // display the context menu, show location is needed for snapping 
            if (sendingView.CursorDisplayControl.Visible)
            {
                sendingView.CursorDisplayControl.ShowContextMenu(validMenuItems.ToArray(), showLocation);
            }
        }

        /// <summary>
        /// Shows the items of a small group in place of its header.
        /// </summary>
        private void AddGroupToList(List<IMenuItemController> items, IMenuItemController header, List<IMenuItemController> validMenuItems)
        {
            var itemList = new IMenuItemController[items.Count];

            items.CopyTo(itemList, 0);

            validMenuItems.Remove(header);

            validMenuItems.AddRange(itemList);
        }
        /// <summary>
        /// update the cursor displayed at the view center
        /// </summary>
        protected void UpdateCursorDisplay()
        {
            BuildCursorDefinition();

            m_ClientSupport.GestureDispatcher.RedisplayCursor();
        }

        /// <summary>
        /// called to build the current cursor appropriate for the policy being in different states
        /// </summary>
        /// <remarks>override to change implementation</remarks>
        public virtual void BuildCursorDefinition()
        {
            DisposeCursor();

            if (MouseState != MouseStates.Idle)
            {
                if (MouseState == MouseStates.Selecting)
                {
                    m_CursorComponents = new ISimpleCursor[1];
                    m_CursorComponents[0] = new RubberSelectionCursor(m_MouseDownLocation, m_InputSettings, null);
                }
                else
                {
                    m_CursorComponents = new ISimpleCursor[1];
                    m_CursorComponents[0] = new PickApertureCursor(m_InputSettings, (IServiceProvider)null);
                }
            }
            else
            {
                m_CursorComponents = new ISimpleCursor[1];
                m_CursorComponents[0] = new PickApertureCursor(m_InputSettings, (IServiceProvider)null);
            }
        }

        /// <summary>
        /// Disposes of the displayed cursor.
        /// </summary>
        protected void DisposeCursor()
        {
            foreach (ISimpleCursor cursor in m_CursorComponents)
            {
                cursor.Dispose();
            }
            m_CursorComponents = new ISimpleCursor[0];
        }

        /// <summary>
        /// Handlers for when the '1' is pressed and you want the gdi cursor to be suppressed and a display drawn instead
        /// </summary>
        public event ShowGdiCursorHandler ShowGdiCursor
        {
            add
            {
                ShowGdiCursorHandler oldHandler, newHandler;
                do
                {
                    oldHandler = this.m_ShowGdiCursor;
                    newHandler = (ShowGdiCursorHandler)Delegate.Combine(oldHandler, value);
                } while (System.Threading.Interlocked.CompareExchange<ShowGdiCursorHandler>(ref this.m_ShowGdiCursor, newHandler, oldHandler) != oldHandler);
            }
            remove
            {
                ShowGdiCursorHandler oldHandler, newHandler;
                do
                {
                    oldHandler = this.m_ShowGdiCursor;
                    newHandler = (ShowGdiCursorHandler)Delegate.Remove(oldHandler, value);
                } while (System.Threading.Interlocked.CompareExchange<ShowGdiCursorHandler>(ref this.m_ShowGdiCursor, newHandler, oldHandler) != oldHandler);
            }
        }

        /// <summary>
        /// Fires the ShowGdiCursor Event.
        /// </summary>
        /// <param name="list">the list of MapElements</param>
        /// <param name="sender">the sending view (right hand mouse or TRex)</param>
        /// <param name="here">the sending view (right hand mouse or TRex)</param>
        private void OnShowGdiCursor(ICollection list, IViewSupportsCursor sender, System.Drawing.Point here)
        {
            if (this.m_ShowGdiCursor != null)
            {
                this.m_ShowGdiCursor.Invoke(this, new GdiCursorEventArgs(list, sender, here));
            }
        }

        private void FireExcludedSerial(uint x)
        {
            IClientSupport clientSupport = this.m_ClientSupport;
            if (clientSupport == null)
            {
                return;
            }

            IInputSettings inputSettings = clientSupport.InputSettings;
            if (inputSettings == null)
            {
                return;
            }

            Action<uint> postFilterAction = inputSettings.PostFilterAction;
            if (postFilterAction == null)
            {
                return;
            }

            postFilterAction(x);
        }

        /// <summary>
        /// Applies the entry the user picked from the multipick menu to the selection.
        /// </summary>
        private class MultiPickClickHandlers
        {
            private ISelectionSetAlgebra m_Selection;
            private ICollection m_PickedSerials;
            private IConcordanceAccess m_Concordance;
            private IViewSupportsCursor m_SendingView;
            private EntityValidationDelegate m_Callback;
            private SelectWithMousePolicy m_Policy;

            public MultiPickClickHandlers(IConcordanceAccess concordance, ICollection pickedSerials, ISelectionSetAlgebra globalSelection,
                IViewSupportsCursor sendingView, EntityValidationDelegate callback, SelectWithMousePolicy smp)
            {
                m_Concordance = concordance;
                m_PickedSerials = pickedSerials;
                m_Selection = globalSelection;
                m_SendingView = sendingView;
                m_Callback = callback;
                m_Policy = smp;
            }

            public void XOrOnClickHandler(object sender, EventArgs e)
            {
                var entry = (MenuItemEntry)sender;
                var itemSelected = new uint[] { entry.EntitySerial };
                ICollection validatedCollectionOfEntities = itemSelected;

                try
                {
                    // do a special extended multipick only on XOr
                    if (m_Selection.Empty)
                    {
                        validatedCollectionOfEntities = m_Policy.SelectSameContainer(m_SendingView, validatedCollectionOfEntities, m_Callback);
                    }

                    m_Selection.Not(validatedCollectionOfEntities, true);
                }
                catch (ArgumentException ex)
                {
                    System.Diagnostics.Trace.WriteLine(ex.Message, "ContextMenuStripOverrideHost.Xor");
                }
            }

            /// <summary>
            /// When the user selects an entry in the list then this is called.
            /// </summary>
            public void ReplaceOnClickHandler(object sender, EventArgs e)
            {
                var entry = (MenuItemEntry)sender;
                uint[] itemSelected = { entry.EntitySerial };

                try
                {
                    m_Selection.Set(itemSelected, true);
                }
                catch (ArgumentException ex)
                {
                    System.Diagnostics.Trace.WriteLine(ex.Message, "ContextMenuStripOverrideHost.ReplaceOnClickHandler");
                }
            }

            public void UnionOnClickHandler(object sender, EventArgs e)
            {
                uint itemSelected = ((MenuItemEntry)sender).EntitySerial;
                try
                {
                    m_Selection.Union(itemSelected);
                }
                catch (ArgumentException ex)
                {
                    System.Diagnostics.Trace.WriteLine(ex.Message, "ContextMenuStripOverrideHost.Union");
                }
            }

            public void RemoveOnClickHandler(object sender, EventArgs e)
            {
                uint itemSelected = ((MenuItemEntry)sender).EntitySerial;
                try
                {
                    m_Selection.Difference(itemSelected);
                }
                catch (ArgumentException ex)
                {
                    System.Diagnostics.Trace.WriteLine(ex.Message, "ContextMenuStripOverrideHost.Remove");
                }
            }
        }

    }
}
