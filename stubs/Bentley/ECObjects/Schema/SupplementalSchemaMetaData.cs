// Stand-in for Bentley.ECObjects.Schema.SupplementalSchemaMetaData of the EC object library (not available here): written from what the Bentley parts call.
using Bentley.ECObjects.Instance;

namespace Bentley.ECObjects.Schema
{
    /// <summary>A schema is supplemental when it carries a "SupplementalSchemaMetaData" custom attribute.</summary>
    public class SupplementalSchemaMetaData
    {
        public const string CustomAttributeName = "SupplementalSchemaMetaData";

        SupplementalSchemaMetaData(IECInstance instance) { Instance = instance; }

        public IECInstance Instance { get; private set; }

        public static bool TryGetFromSchema(IECSchema schema, out SupplementalSchemaMetaData metaData)
        {
            IECInstance ca = schema == null ? null : schema.GetCustomAttributes(CustomAttributeName);
            metaData = ca == null ? null : new SupplementalSchemaMetaData(ca);
            return metaData != null;
        }
    }
}
