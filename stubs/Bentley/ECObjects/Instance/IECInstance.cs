// Stand-in for Bentley.ECObjects.Instance.IECInstance of the EC object library (not available here): written from what the Bentley parts call.
using Bentley.Collections;
using Bentley.ECObjects.Schema;

namespace Bentley.ECObjects.Instance
{
    public interface IECInstance : IECNamedValueContainer
    {
        IECClass ClassDefinition { get; }
        string InstanceId { get; set; }
        /// <summary>What the instance stands for in the editor (e.g. the schema item it shows).</summary>
        object Enabler { get; set; }
        NamedValueBag ExtendedData { get; }
        NamedValueBag ExtendedDataValueSetter { get; }
        IECRelationshipInstanceCollection GetRelationshipInstances();
        IECInstance Clone();
    }
}
