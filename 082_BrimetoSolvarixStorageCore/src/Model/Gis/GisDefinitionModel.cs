/*
 * Describes one GIS table definition: its name and label, its field definitions, strings for
 * shape, symbol, page properties, file path, geometry type, group and external ids, and a Changed
 * flag.
 */
using System.Collections.Generic;

namespace Brimeto.Solvarix.Storage.Core.Model.Gis
{
    public class GisDefinitionModel
    {
        public string Name { get; set; }
        public string Label { get; set; }
        /// <summary>
        /// Typed as the base class, so entries can be any field definition subclass; null until
        /// assigned.
        /// </summary>
        public List<GisDefinitionElementModel> DefinitionElementModelList { get; set; }
        public string ShapeParameters { get; set; }
        public string SymbolLink { get; set; }
        public string Origin { get; set; }
        public string PageProperties { get; set; }
        public string FilePath { get; set; }
        public string CharID { get; set; }
        public bool Changed { get; set; }
        public string DBFHeaderVersion { get; set; }
        public string GeometryType { get; set; }
        public string Group { get; set; }
        public string TextLink { get; set; }
        public string ExtendedType { get; set; }
        public string ExternalId { get; set; }
        public string ExternalSeriesId { get; set; }
    }
}
