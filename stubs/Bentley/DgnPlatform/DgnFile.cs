// Stand-in for Bentley.DgnPlatform.DgnFile of the design application (not available here): a design file in memory
// holding its models, named views, view groups and markups (each a markup data instance with its comments). The native object lives in unmanaged memory (callers take its
// address); its contents are kept on the managed side.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Bentley.ECObjects.Instance;

namespace Bentley.DgnPlatform
{
    public unsafe struct DgnFile
    {
        private IntPtr m_state;

        private sealed class State
        {
            public string FileName;
            public IntPtr Address;
            public readonly List<IntPtr> Models = new List<IntPtr>();
            public readonly List<IntPtr> NamedViews = new List<IntPtr>();
            public readonly ViewGroupCollection ViewGroups = new ViewGroupCollection();
            public readonly ECInstanceList Markups = new ECInstanceList();
            public readonly Dictionary<string, ECInstanceList> Comments = new Dictionary<string, ECInstanceList>();
            public bool Changed;
        }

        private State S
        {
            get { return (State)GCHandle.FromIntPtr(m_state).Target; }
        }

        public static DgnFile* Create(string fileName)
        {
            DgnFile* file = (DgnFile*)Marshal.AllocHGlobal(sizeof(DgnFile));
            file->m_state = GCHandle.ToIntPtr(GCHandle.Alloc(new State { FileName = fileName, Address = (IntPtr)file }));
            return file;
        }

        public string GetFileName()
        {
            return S.FileName;
        }

        public DgnModel* CreateNewModel(string modelName)
        {
            DgnModel* model = DgnModel.Create(modelName, (DgnFile*)S.Address);
            S.Models.Add((IntPtr)model);
            return model;
        }

        public DgnModel*[] GetModels()
        {
            DgnModel*[] models = new DgnModel*[S.Models.Count];
            for (int i = 0; i < models.Length; i++)
                models[i] = (DgnModel*)S.Models[i];
            return models;
        }

        public NamedView* CreateNamedView(string name, ViewInfo viewInfo)
        {
            NamedView* namedView = NamedView.Create(name, viewInfo);
            S.NamedViews.Add((IntPtr)namedView);
            return namedView;
        }

        public NamedView*[] GetNamedViews()
        {
            NamedView*[] namedViews = new NamedView*[S.NamedViews.Count];
            for (int i = 0; i < namedViews.Length; i++)
                namedViews[i] = (NamedView*)S.NamedViews[i];
            return namedViews;
        }

        public ViewGroupCollection GetViewGroups()
        {
            return S.ViewGroups;
        }

        public ECInstanceList GetMarkups()
        {
            return S.Markups;
        }

        // Adds a markup: a change to commit.
        public void AddMarkup(IECInstance markupData)
        {
            S.Markups.Add(markupData);
            S.Changed = true;
        }

        public ECInstanceList GetMarkupComments(string markupName)
        {
            ECInstanceList comments;
            if (!S.Comments.TryGetValue(markupName, out comments))
                S.Comments.Add(markupName, comments = new ECInstanceList());
            return comments;
        }

        public void AddMarkupComment(string markupName, IECInstance comment)
        {
            GetMarkupComments(markupName).Add(comment);
            S.Changed = true;
        }

        public bool DeleteMarkup(string markupName)
        {
            IECInstance markup = S.Markups.Find(m => m["Name"].StringValue == markupName);
            if (null == markup)
                return false;
            S.Markups.Remove(markup);
            S.Comments.Remove(markupName);
            S.Changed = true;
            return true;
        }

        public bool HasUncommittedChanges()
        {
            return S.Changed;
        }

        public void CommitChanges()
        {
            S.Changed = false;
        }
    }
}
