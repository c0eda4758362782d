// Stand-in for Bentley.DgnPlatform.ViewInfo of the design application (not available here): the settings of one view:
// its root model, open and dirty states and geometry. Copies of a value share the one native object.
using System;
using System.Runtime.InteropServices;

namespace Bentley.DgnPlatform
{
    public unsafe struct ViewInfo
    {
        private IntPtr m_state;

        private sealed class State
        {
            public DgnModel* RootModel;
            public bool Open;
            public bool Dirty;
            public readonly ViewGeomInfo GeomInfo = new ViewGeomInfo();
        }

        private State S
        {
            get { return (State)GCHandle.FromIntPtr(m_state).Target; }
        }

        public static ViewInfo Create(DgnModel* rootModel)
        {
            ViewInfo viewInfo = new ViewInfo();
            viewInfo.m_state = GCHandle.ToIntPtr(GCHandle.Alloc(new State { RootModel = rootModel }));
            return viewInfo;
        }

        public static bool operator ==(ViewInfo a, ViewInfo b)
        {
            return a.m_state == b.m_state;
        }

        public static bool operator !=(ViewInfo a, ViewInfo b)
        {
            return a.m_state != b.m_state;
        }

        public override bool Equals(object obj)
        {
            return obj is ViewInfo && ((ViewInfo)obj).m_state == m_state;
        }

        public override int GetHashCode()
        {
            return m_state.GetHashCode();
        }

        public DgnModel* GetRootModel()
        {
            return S.RootModel;
        }

        public void SetViewOpen(bool open)
        {
            S.Open = open;
        }

        public bool IsViewOpen()
        {
            return S.Open;
        }

        public void MarkDirty()
        {
            S.Dirty = true;
        }

        public ViewGeomInfo GetViewGeomInfo()
        {
            return S.GeomInfo;
        }

        // Keeps the view from drawing only attached references for the given time; the stand-in draws nothing.
        public static void DoNotUpdateModelRefDisplayStack(IndexedViewport* viewport, int milliseconds)
        {
        }
    }
}
