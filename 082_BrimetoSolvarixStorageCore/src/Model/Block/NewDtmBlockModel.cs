/*
 * Holds one terrain model: level range and step values, integer counts and capacities, a bounding
 * box, and lists of levels, vertices and triangles. Every reference property starts non-null and
 * empty. It does not derive from BaseBlockModel and is held in the list of a NewDtmSetBlockModel.
 */
using System.Collections.Generic;

namespace Brimeto.Solvarix.Storage.Core.Model.Block
{
    public class NewDtmBlockModel
    {
        public double LevelMinimum { get; set; }

        public double LevelMaximum { get; set; }

        public double LevelStep { get; set; }

        public double IndexLevelInc { get; set; }

        public int TPoints { get; set; }

        public int MaximalVertexStored { get; set; }

        public int TTris { get; set; }

        public int MaximalTriangeleStored { get; set; }

        public RectangleBoxModel Limits { get; set; } = new RectangleBoxModel();

        public List<double> Levels { get; set; } = new List<double>();

        public List<double> IndexLevels { get; set; } = new List<double>();

        public List<CoordinateModel> Vertex { get; set; } = new List<CoordinateModel>();

        public List<VertexPointerModel> Triangle { get; set; } = new List<VertexPointerModel>();
    }
}
