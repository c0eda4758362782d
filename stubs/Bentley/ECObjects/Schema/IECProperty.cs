// Stand-in for Bentley.ECObjects.Schema.IECProperty of the EC object library (not available here): written from what the Bentley parts call.
using Bentley.Collections;
using Bentley.ECObjects;

namespace Bentley.ECObjects.Schema
{
    public interface IECProperty : IECNamed, IECCustomAttributeContainer
    {
        new string Name { get; set; }
        string Description { get; set; }
        IECClass ClassDefinition { get; set; }
        IECType Type { get; set; }
        bool IsReadOnly { get; set; }
        /// <summary>The base class property this one overrides, or null.</summary>
        IECProperty BaseProperty { get; set; }
        IECValidatorDelegate Validator { get; set; }
        NamedValueBag ExtendedData { get; }
        NamedValueBag ExtendedDataValueSetter { get; }
    }
}
