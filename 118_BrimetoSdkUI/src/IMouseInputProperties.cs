/*
 * The mouse, keyboard and digitizer input settings a control exposes: the input project,
 * coordinate-system locking and allowed types, per-view validation of mouse input, and flags that
 * say which digitizer callbacks are implemented. It also raises events for GDI cursor display and
 * for mouse movement inside a view.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI
{
	public interface IMouseInputProperties
	{
		IProject InputProject { get; }

		/// <summary>
		/// Sets the keyboard only input.
		/// </summary>
		bool KeyboardOnlyInput { get; set; }
		
		bool AutoTab { get; set; }

		ICoordinateSystemDefinition LockedCoordinateSystem { get; set; }

		ICoordinateSystemDefinition LastPickedCoordinateSystemDefinition { get; }

		List<CoordinateSystemtype> AllowedCStypes { get; set; }

		bool DigitizerInputEnabled { get; set; }

		bool DigitizerStreamingImplemented { get; set; }

		Func<IViewSupportsCursor, bool> ValidateMouseInputFunc { get; set; }

		event ShowGdiCursorHandler ShowGdiCursor;


		event ViewMouseEventHandler MouseMoveInViewEvent;


		bool InstallHandlers { get; set; }

		bool DigitizerUpImplemented { get; set; }

		bool DigitizerDownImplemented { get; set; }

		bool DigitizerRawUpImplemented { get; set; }

		bool DigitizerRawStreamingImplemented { get; set; }
	}
}
