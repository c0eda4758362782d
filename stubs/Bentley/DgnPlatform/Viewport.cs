// Stand-in for Bentley.DgnPlatform.Viewport of the design application (not available here): a view window showing a
// view info, with the levels it hides. An IndexedViewport is the same native object; a value converts to its address.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Bentley.DgnPlatform
{
    public unsafe struct Viewport
    {
        private IntPtr m_state;

        internal sealed class State
        {
            public ViewInfo ViewInfo;
            public IntPtr Address;
            public readonly HashSet<string> HiddenLevels = new HashSet<string>();
        }

        internal State S
        {
            get { return (State)GCHandle.FromIntPtr(m_state).Target; }
        }

        internal static IntPtr Create(ViewInfo viewInfo)
        {
            Viewport* viewport = (Viewport*)Marshal.AllocHGlobal(sizeof(Viewport));
            viewport->m_state = GCHandle.ToIntPtr(GCHandle.Alloc(new State { ViewInfo = viewInfo, Address = (IntPtr)viewport }));
            return (IntPtr)viewport;
        }

        public static explicit operator Viewport*(Viewport viewport)
        {
            return (Viewport*)viewport.S.Address;
        }

        public DgnModel* GetRootModel()
        {
            return S.ViewInfo.GetRootModel();
        }

        public bool IsLevelDisplayed(string levelName)
        {
            return !S.HiddenLevels.Contains(levelName);
        }

        // Shows or hides a level and tells the view monitors.
        public void SetLevelDisplay(string levelName, bool display)
        {
            if (display ? S.HiddenLevels.Remove(levelName) : S.HiddenLevels.Add(levelName))
                Publisher.Instance.ViewChangeJournalled(this, ViewChangeType.LevelDisplay);
        }
    }
}
