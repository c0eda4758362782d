/*
 * A control that picks a single entity, optionally down to one of its components, by mouse or by
 * text. Candidates are narrowed by view types, type filters, excluded serials and a write-only
 * validation callback. After a pick it exposes the screen point, three 3D forms of that point and
 * the view it came from.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI
{
	public interface ISelectEntityControl : IAllowCoordinateMouseInput, IAllowTextBoxInput, IMouseInputProperties, IAllowAnchorPointInput, ICustomControl, IUseVisualSnaps
	{
		bool ClearFromKeyboardAllowed { get; set; }

		uint SerialNumber { get; }

		ISnapIn Entity {get;}

		string EntityComponentId { get; }

		bool IncludeTypeDescription { get; set; }

		bool SupportEntityComponentSelection { get; set; }

		bool AutoSelect { get; set; }

		ICollection ViewTypes { get; }

		ICollection TypeFilters { get; }

		uint[] ExcludedSerials { get; }

		Point PickPoint { get; }

		Point3D PickPointProjected { get; }

		Point3D PickPointWorld { get; }

		Point3D PickPointEntityUcs { get; }

		IViewSupportsCursor PickWindow { get; }

		EventHandler CustomContextMenuPopupHandler { get; set; }

		EntityValidationDelegate IsEntityValidCallback { set; }

		bool AddViewType(System.Type viewType);

		bool RemoveViewType(System.Type typeToRemove);

		bool ContainsViewType(System.Type typeContained);

		bool AddTypeFilter(System.Type typeToFilterBy);

		bool RemoveTypeFilter(System.Type typeToRemove);

		bool ContainsTypeFilter(System.Type typeContained);

		bool AddExcludedSerial(uint serial);

		bool RemoveExcludedSerial(uint serial);

		bool ContainsExcludedSerial(uint serial);

		void SetExcludedSerials(IEnumerable<uint> serials);

		void SetEntity(uint serialNumber, IProject inputProject);

		/// <summary>
		/// The maintainPickPoint flag defaults to false, and the shorter overload takes no
		/// component id.
		/// </summary>
		void SetEntity(uint serialNumber, string entityComponentId, IProject inputProject, bool maintainPickPoint = false);

		/// <summary>
		/// With no argument, the clear is recorded as a programmatic input method.
		/// </summary>
		void Clear(InputMethod inputMethod = InputMethod.Programmatically);

		void SetText(string text);

		event EnterKeyPressedEventHandler EnterKeyPressed;

	}
}
