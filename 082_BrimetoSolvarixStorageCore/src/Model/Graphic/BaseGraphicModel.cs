/*
 * Abstract base for graphic models: type id, layer and style indices, bounding box, area style,
 * status, Guid and node indices.
 */
using System;
using System.Collections.Generic;
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Model.Graphic
{
    public abstract class BaseGraphicModel
    {
        public GraphicType Id { get; set; }
        public int LayerIndex { get; set; }
        public int StyleIndex { get; set; }
        public RectangleBoxModel BoxRectangle { get; set; } = new RectangleBoxModel ();
        /// <summary>
        /// Starts at -1, while the layer and style indices start at zero; the box and node list
        /// start as new objects.
        /// </summary>
        public int AreaStyleIndex { get; set; } = -1;
        public GraphicsStatusModes GraphicsStatusModes { get; set; }
        public Guid Guid { get; set; }
        public List<int> NodeIndices { get; set; } = new List<int> ();
    }
}
