// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Classes unit): the TComponent behaviour given to .NET components: owner and owned components, name, tag, state flags and free notifications.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Borland.Vcl
{
    public static class TComponentHelper
    {
        private sealed class State
        {
            public Component Owner;
            public Component Parent;
            public readonly List<Component> Components = new List<Component>();
            public readonly List<Component> FreeNotifies = new List<Component>();
            public string Name = string.Empty;
            public object Tag;
            public TComponentState ComponentState;
            public bool SubComponent;
        }

        private static readonly ConditionalWeakTable<Component, State> states = new ConditionalWeakTable<Component, State>();

        private static State Of(Component c) { return states.GetValue(c, k => new State()); }

        /// <summary>The Pascal constructor: the owner, when given, takes the new component in.</summary>
        public static void Create(Component self, Component owner)
        {
            Of(self);
            self.Disposed += (s, e) => HandleDisposed(self, s, e);
            if (owner != null) InsertComponent(owner, self);
        }

        public static TComponentState get_ComponentState(Component self) { return Of(self).ComponentState; }

        public static Component get_Owner(Component self) { return Of(self).Owner; }

        public static MarshalByRefObject GetOwner(Component self) { return Of(self).Owner; }

        public static string GetName(Component self) { return Of(self).Name; }

        public static bool stored_Name(Component self) { return !string.IsNullOrEmpty(Of(self).Name); }

        /// <summary>Renames the component; its owner must not already own another of that name.</summary>
        public static void SetName(Component self, string newName)
        {
            State st = Of(self);
            if (st.Name == newName) return;
            if (!string.IsNullOrEmpty(newName) && st.Owner != null)
                ValidateRename(st.Owner, self, st.Name, newName);
            ChangeName(self, newName);
        }

        public static void ChangeName(Component self, string newName) { Of(self).Name = newName ?? string.Empty; }

        public static void ChangeComponentName(Component instance, string newName) { ChangeName(instance, newName); }

        public static object GetTag(Component self) { return Of(self).Tag; }

        public static void SetTag(Component self, object value) { Of(self).Tag = value; }

        /// <summary>Raises EComponentError when the owner already owns a component with the new name.</summary>
        public static void ValidateRename(Component self, Component component, string curName, string newName)
        {
            if (string.IsNullOrEmpty(newName)) return;
            Component other = FindComponent(self, newName);
            if (other != null && other != component)
                throw new EComponentError(string.Format("A component named {0} already exists", newName));
        }

        public static void ValidateContainer(Component self, Component component) { }

        public static void ValidateInsert(Component self, Component component) { }

        public static Component FindComponent(Component self, string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            foreach (Component c in Of(self).Components)
                if (string.Equals(Of(c).Name, name, StringComparison.OrdinalIgnoreCase)) return c;
            return null;
        }

        /// <summary>Takes a component into this one's ownership, out of any previous owner's.</summary>
        public static void InsertComponent(Component self, Component component)
        {
            State child = Of(component);
            if (child.Owner != null) RemoveComponent(child.Owner, component);
            ValidateRename(self, component, null, child.Name);
            Of(self).Components.Add(component);
            child.Owner = self;
            Notify(self, component, TOperation.opInsert);
        }

        public static void RemoveComponent(Component self, Component component)
        {
            Notify(self, component, TOperation.opRemove);
            Of(self).Components.Remove(component);
            Of(component).Owner = null;
        }

        /// <summary>Frees every owned component.</summary>
        public static void DestroyComponents(Component self)
        {
            State st = Of(self);
            while (st.Components.Count > 0)
            {
                Component c = st.Components[st.Components.Count - 1];
                RemoveComponent(self, c);
                c.Dispose();
            }
        }

        public static void Destroying(Component self)
        {
            State st = Of(self);
            if ((st.ComponentState & TComponentState.csDestroying) != 0) return;
            st.ComponentState |= TComponentState.csDestroying;
            foreach (Component c in st.Components.ToArray()) Destroying(c);
        }

        /// <summary>Asks to be told (through Notification) when the other component goes away, and tells it likewise.</summary>
        public static void FreeNotification(Component self, Component component)
        {
            State st = Of(self), other = Of(component);
            if (!st.FreeNotifies.Contains(component)) st.FreeNotifies.Add(component);
            if (!other.FreeNotifies.Contains(self)) other.FreeNotifies.Add(self);
            st.ComponentState |= TComponentState.csFreeNotification;
        }

        public static void RemoveFreeNotification(Component self, Component component)
        {
            Of(self).FreeNotifies.Remove(component);
            Of(component).FreeNotifies.Remove(self);
        }

        /// <summary>Called when the component is disposed: its owner and those asking for free notification hear of it, and its owned components are freed.</summary>
        public static void HandleDisposed(Component self, object sender, EventArgs args)
        {
            State st = Of(self);
            Destroying(self);
            foreach (Component c in st.FreeNotifies.ToArray())
            {
                Of(c).FreeNotifies.Remove(self);
                Notify(c, self, TOperation.opRemove);
            }
            st.FreeNotifies.Clear();
            if (st.Owner != null) RemoveComponent(st.Owner, self);
            DestroyComponents(self);
        }

        /// <summary>Passes a notification to the component's own Notification method, then on to the components it owns.</summary>
        private static void Notify(Component self, Component component, TOperation operation)
        {
            TComponent_ext ext = self as TComponent_ext;
            __n540d45434920155a96117943 ext2 = self as __n540d45434920155a96117943;
            if (ext != null) ext.Notification(component, operation);
            else if (ext2 != null) ext2.Notification(component, operation);
            else Notification(self, component, operation);
        }

        /// <summary>The base Notification: a removed component is dropped from the free-notification list, and the owned components are told.</summary>
        public static void Notification(Component self, Component component, TOperation operation)
        {
            State st = Of(self);
            if (operation == TOperation.opRemove && component != null) st.FreeNotifies.Remove(component);
            foreach (Component c in st.Components.ToArray())
                if (c != component) Notify(c, component, operation);
        }

        public static Component GetChildOwner(Component self) { return null; }

        public static Component GetChildParent(Component self) { return self; }

        /// <summary>Streams nothing: a plain component has no children to write.</summary>
        public static void GetChildren(Component self, TGetChildProc proc, Component root) { }

        public static void SetChildOrder(Component self, Component child, int order)
        {
            List<Component> list = Of(self).Components;
            if (!list.Remove(child)) return;
            list.Insert(Math.Max(0, Math.Min(order, list.Count)), child);
        }

        public static Component GetParentComponent(Component self) { return Of(self).Parent; }

        public static void SetParentComponent(Component self, Component value) { Of(self).Parent = value; }

        public static void SetComponentParent(Component instance, Component parent) { Of(instance).Parent = parent; }

        public static bool HasParent(Component self) { return false; }

        /// <summary>Owner names and the component's name joined with dots.</summary>
        public static string GetNamePath(Component self)
        {
            State st = Of(self);
            if (st.Owner == null || string.IsNullOrEmpty(Of(st.Owner).Name)) return st.Name;
            return GetNamePath(st.Owner) + "." + st.Name;
        }

        public static TComponentSite GetSiteObject(Component self) { return new TComponentSite(self); }

        public static TComponentEnumerator GetEnumerator(Component self) { return new TComponentEnumerator(Of(self).Components.ToArray()); }

        public static void Loaded(Component self) { Of(self).ComponentState &= ~TComponentState.csLoading; }

        public static void Updating(Component self) { Of(self).ComponentState |= TComponentState.csUpdating; }

        public static void Updated(Component self) { Of(self).ComponentState &= ~TComponentState.csUpdating; }

        /// <summary>Form-file streaming: there are no form files at run time here, so nothing is read or written.</summary>
        public static void ReadState(Component self, TReader reader) { }

        public static void WriteState(Component self, TWriter writer) { }

        public static void DefineProperties(Component self, TFiler filer) { }

        public static void PaletteCreated(Component self) { }

        public static void SetAncestor(Component self, bool value) { SetFlag(self, TComponentState.csAncestor, value); }

        public static void SetDesigning(Component self, bool value, bool setChildren)
        {
            SetFlag(self, TComponentState.csDesigning, value);
            if (setChildren)
                foreach (Component c in Of(self).Components) SetDesigning(c, value, true);
        }

        public static void SetInline(Component self, bool value) { SetFlag(self, TComponentState.csInline, value); }

        public static void SetDesignInstance(Component self, bool value) { SetFlag(self, TComponentState.csDesignInstance, value); }

        public static void SetSubComponent(Component self, bool isSubComponent) { Of(self).SubComponent = isSubComponent; }

        private static void SetFlag(Component self, TComponentState flag, bool value)
        {
            State st = Of(self);
            if (value) st.ComponentState |= flag; else st.ComponentState &= ~flag;
        }

        /// <summary>Runs the action for this component; true when it ran.</summary>
        public static bool ExecuteAction(Component self, TBasicAction action) { return action != null && action.Execute(); }

        public static bool UpdateAction(Component self, TBasicAction action) { return false; }

        public static bool IsImplementorOf(Component self, object i) { return i != null && ReferenceEquals(i, self); }

        /// <summary>Follows an interface held by this component: when it belongs to another component, free notification is set up or removed.</summary>
        public static bool ReferenceInterface(Component self, object i, TOperation operation)
        {
            Component other = i as Component;
            if (other == null) return false;
            if (operation == TOperation.opInsert) FreeNotification(self, other);
            else RemoveFreeNotification(self, other);
            return true;
        }

        /// <summary>COM registration of the component class: there is no COM registry here, so nothing is registered.</summary>
        public static void UpdateRegistry(object self, bool register, string classID, string progID) { }
    }
}
