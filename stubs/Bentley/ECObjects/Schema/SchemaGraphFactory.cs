// Stand-in for Bentley.ECObjects.Schema.SchemaGraphFactory of the EC object library (not available here): written from what the Bentley parts call.
using System.Collections.Generic;

namespace Bentley.ECObjects.Schema
{
    /// <summary>Orders schemas so that each comes after the schemas it references.</summary>
    public static class SchemaGraphFactory
    {
        public static IList<IECSchema> OrderSchemasByInheritanceHierarchy(SchemaGraphNodeDictionary schemas)
        {
            List<IECSchema> ordered = new List<IECSchema>();
            foreach (IECSchema s in schemas.Keys)
                Visit(s, schemas, ordered, new HashSet<IECSchema>());
            return ordered;
        }

        static void Visit(IECSchema schema, SchemaGraphNodeDictionary schemas, List<IECSchema> ordered, HashSet<IECSchema> onPath)
        {
            if (ordered.Contains(schema) || !onPath.Add(schema))
                return;
            foreach (IECSchema reference in schema.GetReferencedSchemas())
                if (schemas.ContainsKey(reference))
                    Visit(reference, schemas, ordered, onPath);
            ordered.Add(schema);
        }
    }
}
