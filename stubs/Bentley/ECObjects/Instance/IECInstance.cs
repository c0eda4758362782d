// Stand-in for Bentley.ECObjects.Instance.IECInstance of the EC object library (not available here): written from what the Bentley parts call.
using Bentley.Collections;
using Bentley.ECObjects.Schema;

namespace Bentley.ECObjects.Instance
{
    public interface IECInstance : IECValueContainer
    {
        IECClass ClassDefinition { get; }
        string InstanceId { get; set; }
        NamedValueBag ExtendedData { get; }
        NamedValueBag ExtendedDataValueSetter { get; }
    }
}
