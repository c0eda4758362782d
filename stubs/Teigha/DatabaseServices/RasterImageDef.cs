// Stand-in for the CAD library's Teigha.DatabaseServices.RasterImageDef: a raster image definition: the image file a RasterImage shows.
using System;
using System.Collections.Generic;
using Teigha.Geometry;
using Teigha.Runtime;
using Exception = Teigha.Runtime.Exception;

namespace Teigha.DatabaseServices
{
    [Serializable]
    public class RasterImageDef : DBObject
    {
        public const string DictionaryKey = "ACAD_IMAGE_DICT";
        public string SourceFileName { get; set; } = "";
        /// <summary>The image dictionary of the drawing, or ObjectId.Null when it has none.</summary>
        public static ObjectId GetImageDictionary(Database database)
        {
            var nod = (DBDictionary)database.NamedObjectsDictionaryId.Target;
            return nod.Contains(DictionaryKey) ? nod.GetAt(DictionaryKey) : ObjectId.Null;
        }
    }
}
