// Stand-in for Brimeto.Vce.Interfaces.Export.IUxfRedirectable of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.Export
{
    /// <summary>A drawing space that carries view data of its own.</summary>
    public interface IUxfRedirectable : IUxf
    {
        object UniqueDataForView { get; set; }

        /// <summary>The space written into.</summary>
        Brimeto.Vce.Data.DWG.DwgExportSupport type { get; }

        /// <summary>Makes sure the project member of that serial number (a text style) is in the drawing.</summary>
        void DemandDependent(uint serialNumber);

        /// <summary>Adds a one-line text at the point (project units) in the text style named by the typeface: shifted by
        /// yOffset off the point (down for top alignments, up for bottom ones), by lineOffset along the line and by the
        /// offset; the colour, or the colour index where the colour is empty.</summary>
        void AddText(string text, Brimeto.Vce.Geometry.Point3D position, double yOffset, Teigha.Core.LineWeight lineWeight, int colorIndex, string typeface, double lineOffset, Brimeto.Vce.Geometry.Vector3D offset, bool flatten, System.Drawing.Color color, System.Drawing.ContentAlignment alignment);

        /// <summary>The point as the drawing takes it: in the drawing's unit when asked, with no height when flattened.</summary>
        Teigha.Core.OdGePoint3d ConvertPointImpl(Brimeto.Vce.Geometry.Point3D point, bool convertUnits, bool flatten);
    }
}
