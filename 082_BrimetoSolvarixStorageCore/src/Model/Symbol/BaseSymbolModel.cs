#region

using System.Collections.Generic;
using System.Drawing;
using Brimeto.Solvarix.Storage.Core.Types;

#endregion

namespace Brimeto.Solvarix.Storage.Core.Model.Symbol
{
    /// <summary>
    /// A symbol definition made of drawing elements, with a base point, anchors and bounds.
    /// </summary>
    public class BaseSymbolModel
    {
        public double BaseX { get; set; }

        public double BaseY { get; set; }
        /// <summary>
        /// -1 means no GIS definition is linked yet.
        /// </summary>
        public int GisIndex { get; set; } = -1;
        public bool InvalidId { get; set; }
        public string Name { get; set; } = string.Empty;
        /// <summary>
        /// NamedLayer is only used when UseNamedLayer is set.
        /// </summary>
        public string NamedLayer { get; set; } = string.Empty;

        /// <summary>
        /// The element list, anchors and boxes are created up front, so a new symbol never exposes
        /// nulls through them.
        /// </summary>
        public List<SymbolElementModel> SymbolElements { get; set; } = new List<SymbolElementModel>();
        public CoordinateModel Anchor1 { get; set; }  = new CoordinateModel();
        public CoordinateModel Anchor2 { get; set; } = new CoordinateModel();
        public RectangleBoxModel Bound { get; set; } = new RectangleBoxModel();
        public MacroRectangleModel SRec { get; set; } = new MacroRectangleModel();
        public bool UseNamedLayer { get; set; }
    }

    /// <summary>
    /// A text element of a symbol, with its centre, colour, box and transform.
    /// </summary>
    public class SymbolTextElementModel : SymbolElementModel
    {
        public CoordinateModel CenterCoordinate { get; set; }
        public Color Color { get; set; }
        public MacroRectangleModel RectangleModel { get; set; }
        public TransformRecord TransRectangle { get; set; }
    }

    public class SymbolPointElementModel : SymbolElementModel
    {
        public PatternElement PatternElement { get; set; }
    }

    /// <summary>
    /// Placement values for symbol text. Every field starts at 0.
    /// </summary>
    public class TransformRecord
    {
        /// <summary>
        ///     for symbol text
        /// </summary>
        /// <value >Initial value should be 0</value>
        public double Height { get; set; }

        /// <summary>
        ///     for symbol text
        /// </summary>
        /// <value >The width.</value>
        /// <value >Initial value should be 0</value>
        public double Width { get; set; }

        /// <summary>
        ///     for symbol text
        /// </summary>
        /// <value >The rotation.</value>
        /// <value >Initial value should be 0</value>
        public double Rotation { get; set; }

        /// <summary>
        ///     for symbol text
        /// </summary>
        /// <value >The base x.</value>
        /// <value >Initial value should be 0</value>
        public double BaseX { get; set; }

        /// <summary>
        ///     for symbol text
        /// </summary>
        /// <value >The base y.</value>
        /// <value >Initial value should be 0</value>
        public double BaseY { get; set; }

        /// <summary>
        ///     for symbol text
        /// </summary>
        /// <value >The X offset.</value>
        /// <value >Initial value should be 0</value>
        public double XOffset { get; set; }

        /// <summary>
        ///     for symbol text
        /// </summary>
        /// <value >The Y offset.</value>
        /// <value >Initial value should be 0</value>
        public double YOffset { get; set; }

        /// <summary>
        ///     for symbol text
        /// </summary>
        /// <value >The sin rotation.</value>
        /// <value >Initial value should be 0</value>
        public double SinRotation { get; set; }

        /// <summary>
        ///     for symbol text
        /// </summary>
        /// <value >The cos rotation.</value>
        /// <value >Initial value should be 0</value>
        public double CosRotation { get; set; }
    }

    /// <summary>
    /// The sub-list has no initial value, so it is null until assigned.
    /// </summary>
    public class SymbolBezierCurveElementModel : SymbolElementModel
    {
        public List<SymbolBezierElementModel> SymbolBezierElementList { get; set; }
    }

    public class SymbolArcElementModel : SymbolElementModel
    {
        public ArcRecordModel Arc { get; set; }
    }
}
