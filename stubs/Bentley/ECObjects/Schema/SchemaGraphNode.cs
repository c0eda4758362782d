// Stand-in for Bentley.ECObjects.Schema.SchemaGraphNode of the EC object library (not available here): written from what the Bentley parts call.
using System.Collections.Generic;

namespace Bentley.ECObjects.Schema
{
    /// <summary>A primary schema with the supplemental schemas that go with it.</summary>
    public class SchemaGraphNode
    {
        readonly List<IECSchema> _supplementals = new List<IECSchema>();
        public SchemaGraphNode(IECSchema primarySchema) { PrimarySchema = primarySchema; }
        public IECSchema PrimarySchema { get; private set; }
        public List<IECSchema> SupplementalSchemas { get { return _supplementals; } }
    }
}
