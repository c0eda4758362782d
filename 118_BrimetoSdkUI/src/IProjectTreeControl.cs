/*
 * A project tree control that exposes its name, element adapter, image, parent, offset point and a
 * refresh action, along with mouse events.
 */
using System;
using System.ComponentModel.Composition;
using System.Drawing;

namespace Brimeto.Sdk.UI
{
    public interface IProjectTreeControl : IMouseEventAdapter
	{
		string Name { get; }

		IUIElementAdapter ControlAdapter { get; }

		Brimeto.Sdk.UserInterfaces.IRasterBitmap ControlImage { get; }

		object Parent { get; }

		Point Offset { get; }
		Action Refresh { get; }
	}
}
