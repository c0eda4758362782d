using Teigha.TD;

namespace GARTEBEX.Imaging.Processor.Helpers
{
    /// <summary>
    /// The drawing's symbol tables: layers, linetypes and text styles.
    /// </summary>
    internal partial class TeighaWrapper
    {
        /// <summary>
        /// Adds a layer with the given colour index and linetype and returns its id.
        /// </summary>
        OdDbObjectId addLayer(OdDbDatabase pDb, string name, short colorIndex, string linetype)
        {
            var pLayers = (OdDbSymbolTable)pDb.getLayerTableId().safeOpenObject(OpenMode.kForWrite);
            var pLayer = OdDbLayerTableRecord.createObject();
            pLayer.setName(name);

            var color = new OdCmColor();
            color.setColorIndex(colorIndex);
            pLayer.setColor(color);

            var linetypes = (OdDbSymbolTable)pDb.getLinetypeTableId().safeOpenObject(OpenMode.kForRead);
            pLayer.setLinetypeObjectId(linetypes.getAt(linetype));

            return pLayers.add(pLayer);
        }

        /// <summary>
        /// Adds a solid linetype with the given comment.
        /// </summary>
        OdDbObjectId addLinetype(OdDbDatabase pDb, string name, string comments)
        {
            var pLinetypes = (OdDbSymbolTable)pDb.getLinetypeTableId().safeOpenObject(OpenMode.kForWrite);
            var pLinetype = OdDbLinetypeTableRecord.createObject();
            pLinetype.setName(name);
            pLinetype.setComments(comments);
            return pLinetypes.add(pLinetype);
        }

        /// <summary>
        /// Adds a text style: a shape or font file, or a TrueType face with its weight, slant,
        /// character set and pitch.
        /// </summary>
        OdDbObjectId addStyle(OdDbDatabase pDb, string styleName, double textSize, double xScale, double priorSize, double obliquing,
            string fileName, bool isShapeFile, string ttFaceName, bool bold, bool italic, int charset, int pitchAndFamily)
        {
            var pStyles = (OdDbSymbolTable)pDb.getTextStyleTableId().safeOpenObject(OpenMode.kForWrite);
            var pStyle = OdDbTextStyleTableRecord.createObject();
            pStyle.setName(styleName);
            pStyle.setTextSize(textSize);
            pStyle.setXScale(xScale);
            pStyle.setPriorSize(priorSize);
            pStyle.setObliquingAngle(obliquing);
            pStyle.setFileName(fileName);
            pStyle.setIsShapeFile(isShapeFile);
            if (!string.IsNullOrEmpty(ttFaceName))
            {
                pStyle.setFont(ttFaceName, bold, italic, charset, pitchAndFamily);
            }
            return pStyles.add(pStyle);
        }
    }
}
