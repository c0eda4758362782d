// Stand-in for Bentley.ECObjects.Instance.ECKey of the EC object library (not available here): written from what the Bentley parts call.

namespace Bentley.ECObjects.Instance
{
    /// <summary>Names an instance by schema, class and instance id.</summary>
    public class ECKey : IECKey
    {
        public ECKey(string schemaName, string className, string instanceId)
        {
            SchemaName = schemaName;
            ClassName = className;
            InstanceId = instanceId;
        }

        public string SchemaName { get; private set; }
        public string ClassName { get; private set; }
        public string InstanceId { get; private set; }
    }
}
