/*
 * Implements mouse input handling as a no-op. Each event method ignores its call, and each pick
 * method returns null or a default aperture. The only state set up is the project observable taken
 * from the input settings and two filter lists that start empty. The stored actions and lists are
 * exposed to callers, but nothing in this class reads or invokes them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Sdk.UI
{
	public class NotAllowsMouseInput : IAllowMouseInput
	{
		/// <summary>
		/// Holds the observable reference read at construction, so a later change to the settings'
		/// property is not picked up.
		/// </summary>
		private IObservable<IProject> mInputProjectObservable;

		/// <summary>
		/// The getter returns this same list instance, so callers can add predicates, but this
		/// class never evaluates them.
		/// </summary>
		private List<Func<IViewSupportsCursor, bool>> mAllowContextMenuFuncs;

		private List<Func<IViewSupportsCursor, bool>> mAllowMouseInputFuncs;

		private Action<ICollection, IViewSupportsCursor, Point, ShowCursorArgs> mShowCursorAction;

		private Action<IViewSupportsCursor, IMouseEventArgsAdapter> mMouseMoveInViewAction;

		private Action<IViewSupportsCursor, IMouseEventArgsAdapter> mMouseDownInViewAction;

		public IObservable<IProject> InputProjectObservable => mInputProjectObservable;

		public List<Func<IViewSupportsCursor, bool>> AllowContextMenuFuncs => mAllowContextMenuFuncs;

		public List<Func<IViewSupportsCursor, bool>> AllowMouseInputFuncs => mAllowMouseInputFuncs;

		public Action<ICollection, IViewSupportsCursor, Point, ShowCursorArgs> ShowCursorAction
		{
			get
			{
				return mShowCursorAction;
			}
			set
			{
				mShowCursorAction = value;
			}
		}

		public Action<IViewSupportsCursor, IMouseEventArgsAdapter> MouseMoveInViewAction
		{
			get
			{
				return mMouseMoveInViewAction;
			}
			set
			{
				mMouseMoveInViewAction = value;
			}
		}

		public Action<IViewSupportsCursor, IMouseEventArgsAdapter> MouseDownInViewAction
		{
			get
			{
				return mMouseDownInViewAction;
			}
			set
			{
				mMouseDownInViewAction = value;
			}
		}

		public NotAllowsMouseInput(IInputSettings inputSettings)
		{
			// A null inputSettings fails here with NullReferenceException.
			mInputProjectObservable = inputSettings.AssumedProjectObservable;
			mAllowContextMenuFuncs = new List<Func<IViewSupportsCursor, bool>>();
			mAllowMouseInputFuncs = new List<Func<IViewSupportsCursor, bool>>();
		}

		public void DoAutomaticTab()
		{
		}

		public void OnShowGdiCursor(ICollection viewCollection, IViewSupportsCursor messagingView, Point mousePosition)
		{
		}

		public void OnMouseMoveInViewEvent(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e)
		{
		}

		/// <summary>
		/// Callers receive null rather than an empty collection and must check for it before
		/// enumerating.
		/// </summary>
		public ICollection UserFilteredPick(IViewSupportsCursor sendingView, Point pickLocation)
		{
			return null;
		}

		public Limits3D ComputePickAperture(IViewSupportsCursor sendingView, Point pickLocation)
		{
			// Returns the all-default Limits3D value, since no aperture is computed.
			return default(Limits3D);
		}

		public ICollection UnFilteredPick(IViewSupportsCursor sendingView, Point pickLocation)
		{
			return null;
		}

		/// <summary>
		/// Returns null rather than an empty dictionary, like the other pick methods.
		/// </summary>
		public IDictionary<uint, IEnumerable<string>> UnFilteredComponentPick(IViewSupportsCursor sendingView, Point pickLocation)
		{
			return null;
		}
	}
}
