// Stand-in for Bentley.ECObjects.Schema.IECProperty of the EC object library (not available here): written from what the Bentley parts call.
using Bentley.Collections;

namespace Bentley.ECObjects.Schema
{
    public interface IECProperty : IECNamed, IECCustomAttributeContainer
    {
        new string Name { get; set; }
        IECClass ClassDefinition { get; set; }
        IECType Type { get; set; }
        bool IsReadOnly { get; set; }
        IECValidatorDelegate Validator { get; set; }
        NamedValueBag ExtendedData { get; }
        NamedValueBag ExtendedDataValueSetter { get; }
    }
}
