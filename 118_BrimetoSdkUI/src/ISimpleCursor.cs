/*
 * A disposable helper that shows a cursor across a collection of views at a mouse position.
 */
using System;
using System.Collections;
using System.Drawing;
using Brimeto.Sdk.Interfaces.UI;

namespace Brimeto.Sdk.UI
{
    public interface ISimpleCursor : IDisposable
    {
		ICursor Show(ICollection viewCollection, IViewSupportsCursor messagingView, Point mousePosition);
    }
}
