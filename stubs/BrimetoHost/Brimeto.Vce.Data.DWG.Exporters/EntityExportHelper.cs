// Stand-in for Brimeto.Vce.Data.DWG.Exporters.EntityExportHelper of the host application's SDK: puts a drawing entity on the
// drawing layer of a project layer and gives it its colour and line type, through the drawing library's stand-in (stubs/Teigha).
using System.Drawing;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Export;
using Teigha.TD;

namespace Brimeto.Vce.Data.DWG.Exporters
{
    public static class EntityExportHelper
    {
        /// <summary>Puts the entity on the drawing layer named after the project layer of that serial number (made with the
        /// layer's colour when missing; layer 0 where the project has no such layer) and gives it the colour (ByLayer when empty).</summary>
        public static void SetEntityLayerAndColor(OdDbDatabase database, OdDbEntity entity, uint layerSerial, Color color, IUxfRedirectable manager)
        {
            Layer layer = (manager as DwgWriter.ModelSpace)?.Writer.Project?[layerSerial] as Layer;
            if (layer == null)
                entity.setLayer(database.getLayerZeroId());
            else
            {
                string name = Layer.GetValidAcadLayerName(layer.Name);
                var layers = (OdDbSymbolTable)database.getLayerTableId().safeOpenObject(OpenMode.kForWrite);
                OdDbObjectId id = layers.getAt(name);
                if (id.isNull())
                {
                    var record = OdDbLayerTableRecord.createObject();
                    record.setName(name);
                    var layerColor = new OdCmColor();
                    layerColor.setRGB(layer.Color.R, layer.Color.G, layer.Color.B);
                    record.setColor(layerColor);
                    id = layers.add(record);
                }
                entity.setLayer(id);
            }
            var entityColor = new OdCmColor();
            if (!color.IsEmpty)
                entityColor.setRGB(color.R, color.G, color.B);
            entity.setColor(entityColor);
        }

        /// <summary>Gives the entity the drawing line type named after the project line style of that serial number (made when
        /// missing); Continuous where the project has no such style.</summary>
        public static void SetEntityLinetype(OdDbDatabase database, OdDbEntity entity, uint lineStyleSerial, IUxfRedirectable manager)
        {
            var style = (manager as DwgWriter.ModelSpace)?.Writer.Project?[lineStyleSerial] as ProjectLineStyle;
            string name = style == null || string.IsNullOrEmpty(style.LSName) ? "Continuous" : style.LSName;
            var linetypes = (OdDbSymbolTable)database.getLinetypeTableId().safeOpenObject(OpenMode.kForWrite);
            OdDbObjectId id = linetypes.getAt(name);
            if (id.isNull())
            {
                var record = OdDbLinetypeTableRecord.createObject();
                record.setName(name);
                id = linetypes.add(record);
            }
            entity.setLinetype(id);
        }
    }
}
