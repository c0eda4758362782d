/*
 * String field definition that links to other tables through a relationship type, target names, an
 * index name and display columns.
 */
using System.Collections.Generic;
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Model.Gis
{
    public class GisDefinitionRelationshipElementModel : GisDefinitionStringElementModel
    {
        public RelationshipType RelationType { get; set; }
        /// <summary>
        /// Both lists start empty rather than null.
        /// </summary>
        public List<string> RelationsTo { get; set; } = new List<string>();
        public string RelationIndexName { get; set; }
        public List<string> RelationDisplayColumns { get; set; } = new List<string>();
        public bool IsQuery { get; set; }
    }
}
