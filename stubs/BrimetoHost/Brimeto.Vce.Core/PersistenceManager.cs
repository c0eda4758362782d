// Stand-in for Brimeto.Vce.Core.PersistenceManager of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Persistence;

namespace Brimeto.Vce.Core
{
    /// <summary>Reads and writes objects kept inside a member's body, each under its own name.</summary>
    public static class PersistenceManager
    {
        public static T ReadBody<T>(T current, IPersistentSnapIn owner, IConcordanceAccess concordance, ITransactionCollector transactionManager, IPersistentComponentSource source, string name)
            where T : class, IPersistState
        {
            if (!((IPersistentComponentInfo)source).IsMemberDefined(name)) return current;
            var sub = source.GetSubSource(name);
            var typeName = sub.GetString("$type");
            var item = current != null && current.GetType().AssemblyQualifiedName == typeName ? current : (T)Activator.CreateInstance(Type.GetType(typeName, true));
            if (item is IPersistentObject po) po.SetOwner(owner);
            item.ReadBody(concordance, transactionManager, sub.GetSubSource("$body"));
            return item;
        }

        public static List<T> ReadBody<T>(List<T> current, IPersistentSnapIn owner, IConcordanceAccess concordance, ITransactionCollector transactionManager, IPersistentComponentSource source, string name)
            where T : class, IPersistState
        {
            var result = new List<T>();
            if (!((IPersistentComponentInfo)source).IsMemberDefined(name)) return result;
            foreach (IPersistentComponentSource sub in (IPersistentComponentSource[])source.GetArray(name))
            {
                var item = (T)Activator.CreateInstance(Type.GetType(sub.GetString("$type"), true));
                if (item is IPersistentObject po) po.SetOwner(owner);
                item.ReadBody(concordance, transactionManager, sub.GetSubSource("$body"));
                result.Add(item);
            }
            return result;
        }

        public static void WriteBody(IPersistState item, IConcordanceAccess concordance, IPersistentComponentSink sink, string name)
            => sink.AddValue(name, Wrap(item, concordance, sink));

        public static void WriteBody<T>(List<T> items, IConcordanceAccess concordance, IPersistentComponentSink sink, string name) where T : IPersistState
            => sink.AddValue(name, items.Select(i => Wrap(i, concordance, sink)).ToArray());

        private static IPersistentComponentSink Wrap(IPersistState item, IConcordanceAccess concordance, IPersistentComponentSink sink)
        {
            var wrapper = sink.NewSubSink();
            var body = sink.NewSubSink();
            item.WriteBody(concordance, body);
            wrapper.AddValue("$type", item.GetType().AssemblyQualifiedName);
            wrapper.AddValue("$body", body);
            return wrapper;
        }
    }
}
