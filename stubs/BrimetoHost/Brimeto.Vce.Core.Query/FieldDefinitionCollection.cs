// Stand-in for Brimeto.Vce.Core.Query.FieldDefinitionCollection of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

namespace Brimeto.Vce.Core.Query
{
    /// <summary>The fields a type offers to the host's queries.</summary>
    public class FieldDefinitionCollection : IEnumerable<FieldDefinition>
    {
        private readonly List<FieldDefinition> fields = new List<FieldDefinition>();

        public FieldDefinitionCollection() { }

        protected void AddField(string name, Guid id, TypeDescriptorBase descriptor, Func<object, object> getter, Action<object, object> setter, Type owner)
            => fields.Add(new FieldDefinition { Name = name, Id = id, Descriptor = descriptor, Getter = getter, Setter = setter, Owner = owner });

        protected void AddField(string name, Guid id, TypeDescriptorBase descriptor, Func<object, object> getter, Type owner)
            => AddField(name, id, descriptor, getter, null, owner);

        public FieldDefinition this[Guid id] => fields.FirstOrDefault(f => f.Id == id);
        public int Count => fields.Count;
        public IEnumerator<FieldDefinition> GetEnumerator() => fields.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
