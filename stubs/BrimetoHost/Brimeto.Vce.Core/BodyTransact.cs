// Stand-in for Brimeto.Vce.Core.BodyTransact of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Persistence;

namespace Brimeto.Vce.Core
{
    /// <summary>Changes a member's body through its project's transactions, so each change can be undone.</summary>
    public static class BodyTransact
    {
        public static void PropertyChanged<T>(ISnapIn entity, Action<T> setter, T value, SendGraphicsChangedOptions options = SendGraphicsChangedOptions.All)
        {
            // An object not yet in a project has no transactions: the change is made at once.
            if (entity == null) { setter(value); return; }
            entity.GetTransactionCollector().Do(new SetCommand<T>(setter, value, default, false));
        }

        public static void PropertyChanged<T>(this ISnapIn entity, Action<T> setter, T value, string propertyKey, T oldValue, SendGraphicsChangedOptions options)
        {
            if (entity == null) { setter(value); return; }
            entity.GetTransactionCollector().Do(new SetCommand<T>(setter, value, oldValue, true));
        }

        /// <summary>Changes a property through the given transactions (at once when there are none).</summary>
        public static void PropertyChanged<T>(ISnapIn entity, IConcordanceAccess concordance, ITransactionCollector transactionManager, Action<T> setter, T value, SendGraphicsChangedOptions options)
        {
            if (transactionManager == null) { setter(value); return; }
            transactionManager.Do(new SetCommand<T>(setter, value, default, false));
        }

        public static void DeleteState(ISnapIn entity, IConcordanceAccess concordance, ITransactionCollector transactionManager)
        {
        }

        public static void ItemSet<T>(this ISnapIn owner, T item, int index, Func<IList<T>> list, SendGraphicsChangedOptions options, string propertyKey = null)
            => Do(owner, list, l => { Own(owner, item); l[index] = item; });

        public static void ItemInserted<T>(this ISnapIn owner, int index, T item, Func<IList<T>> list, SendGraphicsChangedOptions options, string propertyKey = null)
            => Do(owner, list, l => { Own(owner, item); l.Insert(index, item); });

        public static void ItemRemovedAt<T>(this ISnapIn owner, int index, Func<IList<T>> list, SendGraphicsChangedOptions options, string propertyKey = null)
            => Do(owner, list, l => l.RemoveAt(index));

        public static void ItemAdded<T>(this ISnapIn owner, T item, Func<IList<T>> list, SendGraphicsChangedOptions options, string propertyKey = null)
            => Do(owner, list, l => { Own(owner, item); l.Add(item); });

        public static void ItemsCleared<T>(this ISnapIn owner, Func<IList<T>> list, SendGraphicsChangedOptions options, string propertyKey = null)
            => Do(owner, list, l => l.Clear());

        public static bool ItemRemoved<T>(this ISnapIn owner, T item, Func<IList<T>> list, SendGraphicsChangedOptions options, string propertyKey = null)
        {
            if (!list().Contains(item)) return false;
            Do(owner, list, l => l.Remove(item));
            return true;
        }

        /// <summary>Copies the source's body into the destination.</summary>
        public static void CopyBody(ITransactionCollector transactionManager, IPersistState destination, IPersistState source, IDuplicatorInternals duplicator)
        {
            var buffer = new StreamBuffer();
            var concordance = (source as ISnapIn)?.GetConcordanceAccess();
            source.WriteBody(concordance, buffer);
            destination.ReadBody(concordance, transactionManager, buffer);
        }

        private static void Own(ISnapIn owner, object item)
        {
            if (item is IPersistentObject po && owner is IPersistentSnapIn ps) po.SetOwner(ps);
        }

        private static void Do<T>(ISnapIn owner, Func<IList<T>> list, Action<IList<T>> change)
            => owner.GetTransactionCollector().Do(new ListCommand<T>(list, change));

        [Serializable]
        private class SetCommand<T> : ITransactionCommand
        {
            private readonly Action<T> setter;
            private readonly T value, oldValue;
            private readonly bool canUndo;
            public SetCommand(Action<T> setter, T value, T oldValue, bool canUndo) { this.setter = setter; this.value = value; this.oldValue = oldValue; this.canUndo = canUndo; }
            public void Execute(IConcordanceAccess concordanceAccess) => setter(value);
            public void Unexecute(IConcordanceAccess concordanceAccess) { if (canUndo) setter(oldValue); }
        }

        [Serializable]
        private class ListCommand<T> : ITransactionCommand
        {
            private readonly Func<IList<T>> list;
            private readonly Action<IList<T>> change;
            private List<T> before;
            public ListCommand(Func<IList<T>> list, Action<IList<T>> change) { this.list = list; this.change = change; }
            public void Execute(IConcordanceAccess concordanceAccess) { before = list().ToList(); change(list()); }
            public void Unexecute(IConcordanceAccess concordanceAccess) { var l = list(); l.Clear(); foreach (var item in before) l.Add(item); }
        }
    }
}
