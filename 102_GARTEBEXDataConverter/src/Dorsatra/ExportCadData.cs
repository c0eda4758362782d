/*
 * Holds a file name and a 3D limits value given to the constructor, and exposes both through
 * read-only properties that nothing here changes afterwards.
 */
using System;
using Brimeto.Vce.Geometry;

namespace GARTEBEX.Data.Converter.Dorsatra
{
    public class ExportCadData
    {
        string fileName;
        Limits3D boundaryBox;
        public ExportCadData(string fileName, ref Limits3D boundaryBox)
        {
            this.fileName = fileName;
            this.boundaryBox = boundaryBox;
        }

        public string FileName
        {
            get
            {
                return fileName;
            }
        }
        /// <summary>
        /// Returns the limits the constructor stored in boundaryBox.
        /// </summary>
        public Limits3D BoundingBox
        {
            get
            {
                return boundaryBox;
            }
        }
    }
}
