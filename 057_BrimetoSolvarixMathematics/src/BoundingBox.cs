/*
 * Computes the extents of a placed symbol. The placement comes from its graphic's macro rectangle
 * (height, width, rotation) and the coordinate of its first node, used as the offset. These are
 * packed into a TransformRecord with the symbol's base point, and SolvarixCogo.Transform2DBound
 * maps the symbol's bound through that record.
 */
using System.Collections.Generic;

using Brimeto.Solvarix.Storage.Core.Model;
using Brimeto.Solvarix.Storage.Core.Model.Graphic;
using Brimeto.Solvarix.Storage.Core.Model.Symbol;

namespace Brimeto.Solvarix.Mathematics
{
    public static class BoundingBox
    {
        private static RectangleBoxModel CalculateBoundingBox(SymbolGraphicModel symbolGraphicModel, Dictionary<int, CoordinateModel> coordinateDictionary, BaseSymbolModel symbolModel)
        {
            // The first node index is the insertion point; the lookup throws if NodeIndices is
            // empty or that node is absent from the dictionary.
            CoordinateModel coordinateModel = coordinateDictionary[symbolGraphicModel.NodeIndices[0]];

            TransformRecord transformRecord = new TransformRecord
            {
                Height = (double)symbolGraphicModel.MacroRectangle.Height,
                Width = (double)symbolGraphicModel.MacroRectangle.Width,
                Rotation = (double)symbolGraphicModel.MacroRectangle.Rotation,
                XOffset = coordinateModel.X,
                YOffset = coordinateModel.Y,
                CosRotation = SolvarixMath.cos_degree((double)symbolGraphicModel.MacroRectangle.Rotation),
                SinRotation = SolvarixMath.sin_degree((double)symbolGraphicModel.MacroRectangle.Rotation),
                BaseX = symbolModel.BaseX,
                BaseY = symbolModel.BaseY,
            };

            RectangleBoxModel boxExtents = SolvarixCogo.Transform2DBound(transformRecord, symbolModel.Bound);

            return boxExtents;
        }

    }
}
