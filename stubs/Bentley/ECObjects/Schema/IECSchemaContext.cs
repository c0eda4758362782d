// Stand-in for Bentley.ECObjects.Schema.IECSchemaContext of the EC object library (not available here): the schemas a repository holds, handed to schema locaters as their context.
using System.Collections.Generic;

namespace Bentley.ECObjects.Schema
{
    public interface IECSchemaContext
    {
        IEnumerable<IECSchema> Schemas { get; }
    }
}
