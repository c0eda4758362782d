// Stand-in for Brimeto.Vce.Interfaces.ProjectSettings.PGObjectData of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;

namespace Brimeto.Vce.Interfaces.ProjectSettings
{
    /// <summary>One property-grid object.</summary>
    public class PGObjectData : IPGObject
    {
        public PGObjectData()
        {
        }

        public PGObjectData(object value, string displayName, string description, string category, List<Attribute> attributes, bool editable)
        {
            Value = value;
            DisplayName = displayName;
            Description = description;
            Category = category;
            Attributes = attributes ?? new List<Attribute>();
            Editable = editable;
        }

        public object Value { get; set; }
        public string DisplayName { get; }
        public string Description { get; }
        public string Category { get; }
        public List<Attribute> Attributes { get; }
        public bool Editable { get; }
    }
}
