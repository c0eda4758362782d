// Stand-in for Brimeto.Vce.UI.Interfaces.IViewWindowManager of the host application's SDK: opens view windows by the Guid of their class.
using System;

namespace Brimeto.Vce.UI.Interfaces
{
    public interface IViewWindowManager
    {
        IViewWindow AddViewWindow(Guid viewWindowId);
            /// <summary>Raised when a view window was opened.</summary>
        event System.EventHandler ViewAdded;
    }
}
