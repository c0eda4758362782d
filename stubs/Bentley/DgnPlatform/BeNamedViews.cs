// Stand-in for Bentley.DgnPlatform.BeNamedViews of the design application (not available here): a set of named views
// kept outside any file (a default value holds none).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Bentley.DgnPlatform
{
    public unsafe struct BeNamedViews
    {
        private IntPtr m_views;

        public NamedView* Add(string name, ViewInfo viewInfo)
        {
            if (IntPtr.Zero == m_views)
                m_views = GCHandle.ToIntPtr(GCHandle.Alloc(new List<IntPtr>()));
            NamedView* namedView = NamedView.Create(name, viewInfo);
            ((List<IntPtr>)GCHandle.FromIntPtr(m_views).Target).Add((IntPtr)namedView);
            return namedView;
        }
    }
}
