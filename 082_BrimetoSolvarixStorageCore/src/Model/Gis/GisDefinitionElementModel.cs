/*
 * Base for GIS field definitions, holding the name, label, display and edit flags, auto-increment
 * settings, type descriptions, page and rank placement, compulsory flag and other shared settings.
 * Typed subclasses add a default value and their own constraints.
 */
using System;

namespace Brimeto.Solvarix.Storage.Core.Model.Gis
{
    public class GisDefinitionElementModel
    {
        public string Name { get; set; }
        public string LabelName { get; set; }
        public bool ReadOnly { get; set; }
        public bool DoNotDisplay { get; set; }
        public bool Hidden { get; set; }
        public bool AutoIncrement { get; set; }
        public long AutoIncrementSeed { get; set; }
        /// <summary>
        /// Holds a runtime Type object, next to the string type descriptions below.
        /// </summary>
        public Type SystemType { get; set; }
        public string GisType { get; set; }
        public string ExtendedType { get; set; }
        public string AdvancedType { get; set; }
        public int? PageNumber { get; set; }
        public int? Rank { get; set; }
        public bool Compulsory { get; set; }
        public string CollectionMethod { get; set; }
        public int SourceIndex { get; set; }
        public string FieldAttributes { get; set; }
        public bool DefaultToPrevious { get; set; }
    }
}
