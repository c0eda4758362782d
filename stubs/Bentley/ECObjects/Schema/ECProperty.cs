// Stand-in for Bentley.ECObjects.Schema.ECProperty of the EC object library (not available here): written from what the Bentley parts call.
using System.Collections.Generic;

namespace Bentley.ECObjects.Schema
{
    public class ECProperty : CustomAttributeContainerBase, IECProperty
    {
        public ECProperty(string name, IECType type)
        {
            Name = name;
            Type = type;
        }

        protected override IEnumerable<IECCustomAttributeContainer> InheritedContainers()
        {
            if (BaseProperty != null)
                yield return BaseProperty;
        }

        public string Name { get; set; }
        public string DisplayLabel { get; set; }
        public string Description { get; set; }
        public IECClass ClassDefinition { get; set; }
        public IECType Type { get; set; }
        public bool IsReadOnly { get; set; }
        public IECProperty BaseProperty { get; set; }
        public IECValidatorDelegate Validator { get; set; }

        public override string ToString() { return Name; }
    }
}
