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

        protected void AddField(string name, Guid id, TypeDescriptorBase descriptor, QueryPropertyGetter getter, UpdatePropertySetter setter, Type owner, FieldVisibility visibility = FieldVisibility.Visible)
            => fields.Add(new FieldDefinition { Name = name, Id = id, Descriptor = descriptor, Getter = getter, Setter = setter, Owner = owner, Visibility = visibility });

        protected void AddField(string name, Guid id, TypeDescriptorBase descriptor, QueryPropertyGetter getter, Type owner, FieldVisibility visibility = FieldVisibility.Visible)
            => AddField(name, id, descriptor, getter, null, owner, visibility);

        public FieldDefinition this[Guid id] => fields.FirstOrDefault(f => f.Id == id);
        public int Count => fields.Count;
        public IEnumerator<FieldDefinition> GetEnumerator() => fields.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
