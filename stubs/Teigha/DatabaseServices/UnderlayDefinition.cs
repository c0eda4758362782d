// Stand-in for the CAD library's Teigha.DatabaseServices.UnderlayDefinition: an underlay's definition: the file it shows.
using System;
using System.Collections.Generic;
using Teigha.Geometry;
using Teigha.Runtime;
using Exception = Teigha.Runtime.Exception;

namespace Teigha.DatabaseServices
{
    [Serializable]
    public class UnderlayDefinition : DBObject
    {
        public string SourceFileName { get; set; } = "";
        public string ItemName { get; set; } = "";
        /// <summary>The key of the named-objects dictionary that holds definitions of the given type.</summary>
        public static string GetDictionaryKey(System.Type underlayDefinitionType)
        {
            if (underlayDefinitionType == typeof(PdfDefinition)) return "ACAD_PDFDEFINITIONS";
            throw new Exception(ErrorStatus.InvalidInput, underlayDefinitionType?.Name);
        }
    }
}
