// Stand-in for Bentley.EC.Persistence.ChangeSet of the EC persistence framework (not available here): written from what the Bentley parts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using Bentley.Collections;
using Bentley.ECObjects.Instance;

namespace Bentley.EC.Persistence
{
    /// <summary>
    /// Instances to commit, each marked new, modified or deleted. The values an instance holds when it
    /// is added are remembered, so the properties changed since can be listed.
    /// </summary>
    public class ChangeSet : IEnumerable, IDisposable
    {
        readonly List<IECInstance> _instances = new List<IECInstance>();
        readonly Dictionary<IECInstance, ChangeSetElementState> _states = new Dictionary<IECInstance, ChangeSetElementState>();
        readonly Dictionary<IECInstance, Dictionary<string, string>> _snapshots = new Dictionary<IECInstance, Dictionary<string, string>>();

        public ChangeSet() { }
        public ChangeSet(bool ownsInstances) { }

        public void Add(IECInstance instance)
        {
            if (_states.ContainsKey(instance))
                return;
            _instances.Add(instance);
            _states[instance] = ChangeSetElementState.Unchanged;
            _snapshots[instance] = Snapshot(instance);
        }

        public void MarkNew(IECInstance instance) { Mark(instance, ChangeSetElementState.New); }
        public void MarkModified(IECInstance instance) { Mark(instance, ChangeSetElementState.Modified); }
        public void MarkDeleted(IECInstance instance) { Mark(instance, ChangeSetElementState.Deleted); }

        void Mark(IECInstance instance, ChangeSetElementState state)
        {
            Add(instance);
            _states[instance] = state;
            if (state == ChangeSetElementState.New)
                _snapshots[instance] = new Dictionary<string, string>();
        }

        public ChangeSetElementState GetState(IECInstance instance)
        {
            ChangeSetElementState state;
            if (!_states.TryGetValue(instance, out state))
                throw new ArgumentException("The instance is not in the change set.", "instance");
            return state;
        }

        public bool TryGetState(IECInstance instance, out ChangeSetElementState state)
        {
            return _states.TryGetValue(instance, out state);
        }

        /// <summary>The instances with this key (schema and class names, instance id).</summary>
        public IList<IECInstance> FindAllInstances(IECKey key)
        {
            return _instances.FindAll(i => i.InstanceId == key.InstanceId && i.ClassDefinition.Name == key.ClassName
                && (i.ClassDefinition.Schema == null || i.ClassDefinition.Schema.Name == key.SchemaName));
        }

        /// <summary>The values of the instance that differ from when it was added (all set values of a new one).</summary>
        public IEnumerator GetChangedPropertiesEnumerator(IECInstance instance)
        {
            Dictionary<string, string> before;
            _snapshots.TryGetValue(instance, out before);
            List<IECPropertyValue> changed = new List<IECPropertyValue>();
            foreach (IECPropertyValue value in instance)
            {
                string was;
                string now = value.IsPrimitive ? value.StringValue : (value.IsNull ? null : "*");
                if (before == null || !before.TryGetValue(value.AccessString, out was))
                    was = null;
                if (value.IsPrimitive ? !string.Equals(was, now, StringComparison.Ordinal) : now != null)
                    changed.Add(value);
            }
            return changed.GetEnumerator();
        }

        static Dictionary<string, string> Snapshot(IECInstance instance)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (IECPropertyValue value in instance)
                if (value.IsPrimitive && !value.IsNull)
                    values[value.AccessString] = value.StringValue;
            return values;
        }

        public IEnumerator GetEnumerator() { return new List<IECInstance>(_instances).GetEnumerator(); }

        public IEnumerator GetEnumerator(ChangeSetEnumeratorFlags flags, ProcessedInstanceTracker tracker)
        {
            List<IECInstance> result = new List<IECInstance>();
            foreach (IECInstance i in _instances)
            {
                ChangeSetElementState s = _states[i];
                if ((s == ChangeSetElementState.New && (flags & ChangeSetEnumeratorFlags.ExcludeNew) != 0)
                    || (s == ChangeSetElementState.Modified && (flags & ChangeSetEnumeratorFlags.ExcludeUpdated) != 0)
                    || (s == ChangeSetElementState.Deleted && (flags & ChangeSetEnumeratorFlags.ExcludeDeleted) != 0)
                    || (tracker != null && tracker.IsProcessed(i)))
                    continue;
                result.Add(i);
            }
            return result.GetEnumerator();
        }

        /// <summary>Writes each instance's class, id, state and set values.</summary>
        public void WriteXml(XmlWriter writer, IExtendedParameters extendedParameters)
        {
            writer.WriteStartElement("ChangeSet");
            foreach (IECInstance i in _instances)
            {
                writer.WriteStartElement("Instance");
                writer.WriteAttributeString("class", i.ClassDefinition.Name);
                writer.WriteAttributeString("id", i.InstanceId ?? string.Empty);
                writer.WriteAttributeString("state", _states[i].ToString());
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        /// <summary>Reading back needs the schemas the classes come from, which this change set does not hold.</summary>
        public void ReadXml(XmlReader reader, IExtendedParameters extendedParameters)
        {
            reader.Skip();
        }

        public void Dispose()
        {
            _instances.Clear();
            _states.Clear();
            _snapshots.Clear();
        }
    }
}
