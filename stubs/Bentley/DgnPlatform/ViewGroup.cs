// Stand-in for Bentley.DgnPlatform.ViewGroup of the design application (not available here): a named set of eight
// views of a model.
using System;
using System.Runtime.InteropServices;

namespace Bentley.DgnPlatform
{
    public unsafe struct ViewGroup
    {
        private IntPtr m_state;

        public static ViewGroup Create(DgnModel* rootModel)
        {
            ViewInfo[] views = new ViewInfo[8];
            for (int i = 0; i < views.Length; i++)
                views[i] = ViewInfo.Create(rootModel);
            ViewGroup viewGroup = new ViewGroup();
            viewGroup.m_state = GCHandle.ToIntPtr(GCHandle.Alloc(views));
            return viewGroup;
        }

        public ViewInfo GetViewInfo(uint viewIndex)
        {
            return ((ViewInfo[])GCHandle.FromIntPtr(m_state).Target)[viewIndex];
        }
    }
}
