using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Reactive.Linq;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI
{
    #region Public Delegates
    /// <summary>
    /// Signature of a callback method which formats the ToolTip for a <see cref="ISnapIn"/>.
    /// </summary>
    /// <param name="si">Snap in menitoned in tooltip.</param>
    /// <returns>Formatted tooltip text for <see cref="ISnapIn"/>.</returns>
    public delegate string DisplayTextProvider(ISnapIn si);

    /// <summary>
    /// Signature of callback method capable of returning related SnapIn of an Entity.
    /// </summary>
    /// <param name="entity">Entity to check relationship for.</param>
    /// <returns>Related <see cref="ISnapIn"/> if they are a related pair, or <see langword="null"/>
    /// if Entity doesn't have a relationship with any SnapIn objects.</returns>
    public delegate object AssignRelatedSnapInDelegate(ISnapIn entity);
    #endregion

    /// <summary>
    /// Interface to be implemented to provide the basic functionality the Digitizer can use for mouse input
    /// </summary>
    public interface IAllowMouseInput
    {
        /// <summary>
        /// An observable which returns the project inputted with respect to the placing of the cursor
        /// </summary>
        IObservable<IProject> InputProjectObservable { get; }

        /// <summary>
        /// Collection of delegate functions that determine if the context menu can be seen for the given grahpics window
        /// </summary>
        List<Func<IViewSupportsCursor, bool>> AllowContextMenuFuncs { get; }

        /// <summary>
        /// Collection of delegate functions that determine if the changes initiated by the mouse are permitted
        /// </summary>
        List<Func<IViewSupportsCursor, bool>> AllowMouseInputFuncs { get; }

        /// <summary>
        /// Action to be called when the cursor should be shown
        /// </summary>
        Action<ICollection, IViewSupportsCursor, Point, ShowCursorArgs> ShowCursorAction { get; set; }

        /// <summary>
        /// Action to be called when the mouse moves inside one of the graphics windows
        /// </summary>
        Action<IViewSupportsCursor, IMouseEventArgsAdapter> MouseMoveInViewAction { get; set; }

        /// <summary>
        /// Action to be called when the mouse is clicked inside one of the graphics windows
        /// </summary>
        Action<IViewSupportsCursor, IMouseEventArgsAdapter> MouseDownInViewAction { get; set; }

        /// <summary>
        /// Calls the Tab handler
        /// </summary>
        void DoAutomaticTab();

        /// <summary>
        /// Called to trigger the ShowCursorAction
        /// </summary>
        /// <param name="viewCollection"></param>
        /// <param name="messagingView"></param>
        /// <param name="mousePosition"></param>
        void OnShowGdiCursor(ICollection viewCollection, IViewSupportsCursor messagingView, Point mousePosition);

        /// <summary>
        /// Called when the mouse moves inside one of the graphics windows
        /// </summary>
        /// <param name="sendingView"></param>
        /// <param name="e"></param>
        void OnMouseMoveInViewEvent(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e);

        /// <summary>
        /// A pick that returns the closest element within the picker aperture of the click point
        /// </summary>
        /// <param name="sendingView"></param>
        /// <param name="pickLocation"></param>
        /// <returns></returns>
        ICollection UserFilteredPick(IViewSupportsCursor sendingView, Point pickLocation);

        /// <summary>
        /// Returns a Limits3D containing the aperture of the current picking device.
        /// The picking device is determined by the window and property panel settings.
        /// </summary>
        Limits3D ComputePickAperture(IViewSupportsCursor sendingView, Point pickLocation);

        /// <summary>
        /// A pick that returns all the elements that are within the picker aperture of the click point
        /// </summary>
        /// <param name="sendingView"></param>
        /// <param name="pickLocation"></param>
        /// <returns></returns>
        ICollection UnFilteredPick(IViewSupportsCursor sendingView, Point pickLocation);

        /// <summary>
        /// Returns a dictionary of entities that are within the picker aperture. Each dictionary item has an entity id key 
        /// and a collection of component names that were selected in that entity.
        /// </summary>
        /// <param name="sendingView"></param>
        /// <param name="pickLocation"></param>
        /// <returns></returns>
        IDictionary<uint, IEnumerable<string>> UnFilteredComponentPick(IViewSupportsCursor sendingView, Point pickLocation);
    }
}
