// Stand-in for Bentley.DgnPlatform.IndexedViewport of the design application (not available here): one of the
// application's numbered view windows; the same native object as its Viewport.
using System;
using System.Runtime.InteropServices;

namespace Bentley.DgnPlatform
{
    public unsafe struct IndexedViewport
    {
        private IntPtr m_state;

        private Viewport.State S
        {
            get { return (Viewport.State)GCHandle.FromIntPtr(m_state).Target; }
        }

        public static IndexedViewport* Create(ViewInfo viewInfo)
        {
            return (IndexedViewport*)Viewport.Create(viewInfo);
        }

        public static explicit operator IndexedViewport*(IndexedViewport viewport)
        {
            return (IndexedViewport*)viewport.S.Address;
        }

        public DgnModel GetRootModel()
        {
            return *S.ViewInfo.GetRootModel();
        }

        public ViewInfo GetViewInfo()
        {
            return S.ViewInfo;
        }

        public void SetViewInfo(ViewInfo viewInfo)
        {
            S.ViewInfo = viewInfo;
        }

        // Redraws the view from its view info and tells the view monitors.
        public void SynchWithViewInfo(int timeout)
        {
            Publisher.Instance.ViewChangeJournalled(*(Viewport*)S.Address, ViewChangeType.ViewInfo);
        }

        public IntPtr GetDgnNotifyEventHandlerP()
        {
            return S.Address;
        }
    }
}
