/*
 * Symbol graphic with a point mode, a macro rectangle and anchor coordinates; the rectangle and
 * anchor list start as new objects, and the constructor sets the type to GraphSymbol.
 */
using System.Collections.Generic;
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Model.Graphic
{
    public class SymbolGraphicModel : BaseGraphicModel
    {
        public int PointMode { get; set; }
        public MacroRectangleModel MacroRectangle { get; set; } = new MacroRectangleModel();
        public List<CoordinateModel> Anchors { get; set; } = new List<CoordinateModel>();
        public SymbolGraphicModel()
        {
            Id = GraphicType.GraphSymbol;
        }
    }
}
