// Stand-in for Brimeto.Vce.Interfaces.ProjectSettings.PGObjectData of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Interfaces.ProjectSettings
{
    /// <summary>One property-grid object.</summary>
    public class PGObjectData
    {
        /// <summary>Called with the new value when the grid changes it.</summary>
        public delegate void ValueChangeEventDelegate(object value);

        public PGObjectData()
        {
        }

        public PGObjectData(object value, string name, string description, string category, System.Collections.Generic.List<System.Attribute> attributes, bool readOnly)
        {
            this.value = value;
            Name = name;
            Description = description;
            Category = category;
            Attributes = attributes ?? new System.Collections.Generic.List<System.Attribute>();
            ReadOnly = readOnly;
        }

        private object value;

        public string Name { get; }
        public string Description { get; }
        public string Category { get; }
        public System.Collections.Generic.List<System.Attribute> Attributes { get; } = new System.Collections.Generic.List<System.Attribute>();
        public bool ReadOnly { get; }

        /// <summary>The value the grid shows; setting it tells the listeners.</summary>
        public object Value
        {
            get => value;
            set
            {
                this.value = value;
                ValueChangeEvent?.Invoke(value);
            }
        }

        public event ValueChangeEventDelegate ValueChangeEvent;
    }
}
