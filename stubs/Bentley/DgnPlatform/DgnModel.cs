// Stand-in for Bentley.DgnPlatform.DgnModel of the design application (not available here): a model of a design file,
// with its name and levels. The native object lives in unmanaged memory; a value converts to its address.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Bentley.DgnPlatform
{
    public unsafe struct DgnModel
    {
        private IntPtr m_state;

        private sealed class State
        {
            public string Name;
            public DgnFile* File;
            public IntPtr Address;
            public readonly List<string> Levels = new List<string>();
        }

        private State S
        {
            get { return (State)GCHandle.FromIntPtr(m_state).Target; }
        }

        internal static DgnModel* Create(string modelName, DgnFile* file)
        {
            DgnModel* model = (DgnModel*)Marshal.AllocHGlobal(sizeof(DgnModel));
            model->m_state = GCHandle.ToIntPtr(GCHandle.Alloc(new State { Name = modelName, File = file, Address = (IntPtr)model }));
            return model;
        }

        public static implicit operator DgnModel*(DgnModel model)
        {
            return (DgnModel*)model.S.Address;
        }

        public static bool operator ==(DgnModel a, DgnModel b)
        {
            return a.m_state == b.m_state;
        }

        public static bool operator !=(DgnModel a, DgnModel b)
        {
            return a.m_state != b.m_state;
        }

        public override bool Equals(object obj)
        {
            return obj is DgnModel && ((DgnModel)obj).m_state == m_state;
        }

        public override int GetHashCode()
        {
            return m_state.GetHashCode();
        }

        public string GetModelName()
        {
            return S.Name;
        }

        public DgnFile* GetDgnFileP()
        {
            return S.File;
        }

        public void AddLevel(string levelName)
        {
            S.Levels.Add(levelName);
        }

        public string[] GetLevelNames()
        {
            return S.Levels.ToArray();
        }
    }
}
