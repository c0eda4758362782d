// Stand-in for Brimeto.Vce.Core.Query.FieldDefinition of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Core.Query
{
    /// <summary>One field a type offers to the host's queries.</summary>
    public class FieldDefinition
    {
        public string Name { get; set; }
        public Guid Id { get; set; }
        public TypeDescriptorBase Descriptor { get; set; }
        public QueryPropertyGetter Getter { get; set; }
        public UpdatePropertySetter Setter { get; set; }
        public FieldVisibility Visibility { get; set; }
        public Type Owner { get; set; }
        public bool ReadOnly => Setter == null;

        /// <summary>The field's identity, the same in every language.</summary>
        public Guid InvariantId => Id;
    }
}
