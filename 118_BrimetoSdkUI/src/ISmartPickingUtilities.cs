/*
 * Point picking that raises pre-pick and post-pick events and exposes the picked point and a scan
 * GUID.
 */
using System;

namespace Brimeto.Sdk.UI
{
	public interface ISmartPickingUtilities: IHandleLoadedAndUnloaded
	{
		event EventHandler PostPickPoint;
		event EventHandler PrePickPoint;

		Brimeto.Vce.Graphics.PickerType PickType { get; set; }

		bool IsPickingFound { get; }

		Brimeto.Vce.Geometry.Point3D PickingResult { get; }

		System.Guid GetSelectedScanGuidIfPickingFound ();
	}
}
