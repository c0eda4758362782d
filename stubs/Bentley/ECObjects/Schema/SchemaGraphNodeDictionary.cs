// Stand-in for Bentley.ECObjects.Schema.SchemaGraphNodeDictionary of the EC object library (not available here): written from what the Bentley parts call.
using System.Collections.Generic;

namespace Bentley.ECObjects.Schema
{
    public class SchemaGraphNodeDictionary : Dictionary<IECSchema, SchemaGraphNode>
    {
    }
}
