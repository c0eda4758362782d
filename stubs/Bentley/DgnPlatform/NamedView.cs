// Stand-in for Bentley.DgnPlatform.NamedView of the design application (not available here): a view saved under a
// name, with its view info.
using System;
using System.Runtime.InteropServices;

namespace Bentley.DgnPlatform
{
    public unsafe struct NamedView
    {
        private IntPtr m_name;
        private ViewInfo m_viewInfo;

        internal static NamedView* Create(string name, ViewInfo viewInfo)
        {
            NamedView* namedView = (NamedView*)Marshal.AllocHGlobal(sizeof(NamedView));
            namedView->m_name = GCHandle.ToIntPtr(GCHandle.Alloc(name));
            namedView->m_viewInfo = viewInfo;
            return namedView;
        }

        public string GetName()
        {
            return (string)GCHandle.FromIntPtr(m_name).Target;
        }

        public ViewInfo GetViewInfo()
        {
            return m_viewInfo;
        }
    }
}
