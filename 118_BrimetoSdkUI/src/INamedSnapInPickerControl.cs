/*
 * Declares two contracts. One is a picker control that chooses a named snap-in by serial number,
 * with options for none, varies, add-new and undo markers. The other is a disposable service that
 * enumerates named snap-ins and publishes them through an observable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI
{
    public interface INamedSnapInPickerControl : ICustomControl
	{
		INamedSnapIn NewOptionObject { get; }

		bool DropListOnMouseSelect { get; set; }

		bool UseUndoMarkers { get; set; }

		bool AllowAddNew { get; set; }

		bool AllowNone { get; set; }

		bool AllowVaries { get; set; }

		Func<ISnapIn, bool> ValidateNamedSnapInCallback { get; set; }

		uint SelectedSerialNumber { get; }

		/// <summary>
		/// Takes an input method, so the selection carries how it was made.
		/// </summary>
		void SetSelectedSerialNumber(uint serialNumber, InputMethod inputMethod);
		INamedSnapIn SelectedSnapIn { get; }

		int SelectedIndex { get; }

		int Count { get; }       
    }

    public interface INamedSnapInService : IEnumerable<INamedSnapIn>, IDisposable
    {       
        Func<ISnapIn, bool> ValidateNamedSnapInCallback { get; set; }

        bool ListenForChanges { get; set; }

        IObservable<IEnumerable<INamedSnapIn>> SnapInsObservable { get; }

        void FirePropertyChanged();
    }
}
