/*
 * Finds the entity under the mouse cursor while no button is held. A square pick box around the
 * cursor is hit-tested against the view's container, and the first hit whose snap-in has one of
 * the configured types gives the result. GetEntity calls GetSnapInFromPick to get a serial number,
 * then turns that serial back into a snap-in through the hosting project's concordance. A serial
 * of zero means nothing was hit.
 */
namespace Brimeto.Sdk.UI
{
    using System;
    using System.Collections;
    using System.Drawing;
    using Brimeto.Sdk.Interfaces.UI;
    using Brimeto.Vce.Geometry;
    using Brimeto.Vce.Graphics;
    using Brimeto.Vce.Interfaces.Client;
    using Brimeto.Vce.Interfaces.Core;
    using Brimeto.Vce.Interfaces.SnapIn;
    using Brimeto.Vce.SnapIn;

    internal class SelectEntityWithPick : SelectWithMousePolicy, IDisposable
    {
        //Fields
        private Type[] m_TypesSelectable;

        //Constructors
        public SelectEntityWithPick(Type[] selectableTypes, IClientSupport services)
            : base(services)
        {
            // Stored as given; with a null array no pick can match, so every pick yields zero.
            this.m_TypesSelectable = selectableTypes;
        }

        //Methods
        public ISnapIn GetEntity(IViewSupportsCursor view, IMouseEventArgsAdapter e)
        {
            ISnapIn snapIn;
            IRenderedModel model = view as IRenderedModel;
            if (model == null)
                return null;
            // Zero means no selectable snap-in was hit, so only positive serials are looked up.
            uint pickedSerial = this.GetSnapInFromPick(view, e);
            if (pickedSerial > 0)
            {
                ISpacialMemberManagement memberManagement = model.ViewContainer as ISpacialMemberManagement;
                if (memberManagement != null)
                {
                    IProject project = (IProject)(object)((IProjectSite)(object)memberManagement).HostingProject;
                    if (project != null)
                    {
                        IConcordanceAccess concordance = ((IProjectInternals)project).Concordance;
                        if (concordance != null)
                        {
                            // GetSnapInFromPick has already checked the type, so this lookup only
                            // turns the number back into the snap-in object.
                            snapIn = concordance.Lookup(pickedSerial);
                            return snapIn;
                        }
                    }
                }
            }

            return null;
        }

        private uint GetSnapInFromPick(IViewSupportsCursor view, IMouseEventArgsAdapter e)
        {
            // Picks only while the mouse moves with no button pressed; any pressed button ends the
            // search with no hit.
            if (e.Button != eMouseButtons.None)
                return 0U;
            IRenderedModel model = view as IRenderedModel;
            if (model == null)
                return 0U;
            IQueryCache cache = model.QueryCache;
            if (cache == null)
                return 0U;
            IViewBase viewBase = view as IViewBase;
            if (viewBase == null)
                return 0U;
            ISpacialMemberManagement viewContainer = (ISpacialMemberManagement)(object)model.ViewContainer;
            if (viewContainer == null)
                return 0U;
            IProject project = (IProject)(object)((IProjectSite)(object)viewContainer).HostingProject;
            int pickAperture = m_InputSettings.PickAperture;
            Point3D point = new Point3D(e.X, e.Y, 0.0);
            viewBase.ConvertPageToProject(point);
            using ((IDisposable)(object)m_GlobalSelection.Items)
            {
                // The box reaches A-1 pixels to each side of the cursor, where A is the pick
                // aperture: with A = 3 at (100, 50) it runs from (98, 48) to (102, 52), a 5 by 5
                // square, and A = 1 shrinks it to the cursor point alone.
                Point locationStart = new Point(e.X - (m_InputSettings.PickAperture - 1), e.Y - (m_InputSettings.PickAperture - 1));
                Point locationEnd = new Point(e.X + m_InputSettings.PickAperture - 1, e.Y + m_InputSettings.PickAperture - 1);
                PickAperature aperatureSelectionBox = new PickAperature(view as IViewBase, locationStart, locationEnd);
                // The hit test gives back the serial numbers of the members inside the pick box.
                ICollection collection = viewContainer.Pick(cache, aperatureSelectionBox);
                if (collection.Count > 0)
                {
                    IConcordanceAccess concordance = ((IProjectInternals)project).Concordance;
                    IEnumerator enumerator = collection.GetEnumerator();
                    try
                    {
                        while (enumerator.MoveNext())
                        {
                            // Each hit must be a boxed uint; any other element type makes this
                            // cast throw.
                            uint idSnapIn = (uint)enumerator.Current;
                            var snapIn = concordance.Lookup(idSnapIn);
                            if (snapIn != null)
                            {
                                if (this.m_TypesSelectable != null)
                                {
                                    foreach (Type type in this.m_TypesSelectable)
                                    {
                                        // The runtime type must equal an allowed type exactly, so
                                        // a subclass of an allowed type does not match. The first
                                        // matching hit in the collection's order wins.
                                        if (snapIn.GetType() == type)
                                            return idSnapIn;
                                    }
                                }
                            }
                        }
                    }
                    finally
                    {
                        // Disposes the enumerator if it supports it, as a foreach loop would, even
                        // when a match returns early.
                        if (enumerator is IDisposable disposable)
                            disposable.Dispose();
                    }
                }
            }

            // Reached when nothing was hit or no hit had an allowed type.
            return 0U;
        }
    }
}
