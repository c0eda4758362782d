// Stand-in for Bentley.ECObjects.Schema.ECProperty of the EC object library (not available here): written from what the Bentley parts call.
using Bentley.Collections;
using Bentley.ECObjects.Instance;

namespace Bentley.ECObjects.Schema
{
    public class ECProperty : IECProperty, IHasNamedValues
    {
        readonly CustomAttributeSet _attributes = new CustomAttributeSet();
        readonly NamedValueBag _extendedData = new NamedValueBag();

        public ECProperty(string name, IECType type)
        {
            Name = name;
            Type = type;
        }

        public string Name { get; set; }
        public string DisplayLabel { get; set; }
        public string Description { get; set; }
        public IECClass ClassDefinition { get; set; }
        public IECType Type { get; set; }
        public bool IsReadOnly { get; set; }
        public IECValidatorDelegate Validator { get; set; }

        public NamedValueBag ExtendedData { get { return _extendedData; } }
        public NamedValueBag ExtendedDataValueSetter { get { return _extendedData; } }
        public NamedValueBag NamedValues { get { return _extendedData; } }

        public IECInstance GetCustomAttributes(string className) { return _attributes.GetCustomAttributes(className); }
        public IECInstance[] GetPrimaryCustomAttributes() { return _attributes.GetPrimaryCustomAttributes(); }
        public IECInstance[] GetCustomAttributeList() { return _attributes.GetCustomAttributeList(); }
        public void SetCustomAttribute(IECInstance customAttribute) { _attributes.SetCustomAttribute(customAttribute); }
        public void RemoveCustomAttribute(string className) { _attributes.RemoveCustomAttribute(className); }

        public override string ToString() { return Name; }
    }
}
