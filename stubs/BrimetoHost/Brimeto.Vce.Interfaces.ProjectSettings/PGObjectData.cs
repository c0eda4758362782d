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
        public string Name => DisplayName;
        public string Description { get; }
        public string Category { get; }
        public List<Attribute> Attributes { get; }
        public bool Editable { get; }

        public delegate void ValueChangeEventDelegate(object source);

        public delegate bool ValidateValueEventDelegate(object source, object value);

        /// <summary>Raised by the property grid when the user changes the value.</summary>
        public event ValueChangeEventDelegate ValueChangeEvent;

        /// <summary>Asked by the property grid before it takes a value the user typed.</summary>
        public event ValidateValueEventDelegate ValidateValueEvent;

        /// <summary>Whether the grid shows the value greyed out.</summary>
        public bool IsReadOnly { get; set; }

        /// <summary>What the grid does when the user types a value: asks the validators, takes it, tells the listeners. False when refused.</summary>
        public bool Edit(object value)
        {
            if (IsReadOnly)
                return false;
            if (ValidateValueEvent != null)
            {
                foreach (ValidateValueEventDelegate validate in ValidateValueEvent.GetInvocationList())
                {
                    if (!validate(this, value))
                        return false;
                }
            }
            Value = value;
            ValueChangeEvent?.Invoke(this);
            return true;
        }

        public PGObjectData(object value, string displayName, string description, string category)
            : this(value, displayName, description, category, new List<Attribute>(), true) { }

        public PGObjectData(object value, string displayName, string description, string category, List<Attribute> attributes)
            : this(value, displayName, description, category, attributes, true) { }

        /// <summary>The value the property is reset to.</summary>
        public object DefaultValue { get; set; }

        public PGObjectData(object value, string displayName, string description, string category, IEnumerable<Attribute> attributes, bool editable)
            : this(value, displayName, description, category, attributes == null ? new List<Attribute>() : new List<Attribute>(attributes), editable) { }
    }
}
