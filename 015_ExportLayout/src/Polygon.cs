using System.Collections.Generic;
using System.Linq;

namespace ExportLayout
{
    /// <summary>
    /// Represents a polygon that is associated with a path
    /// </summary>
    public class Polygon
    {
        /// <summary>
        /// The vertices of the polygon
        /// </summary>
        public IEnumerable<PointD> Vertices { get { return _vertices.AsEnumerable(); } }

        /// <summary>
        /// Prepends a vertex to the polygon
        /// </summary>
        /// <param name="vertex">The vertex to add before the existing vertices</param>
        public void Prepend(PointD vertex)
        {
            // Inserting at index 0 shifts every existing vertex, so each prepend costs time in
            // proportion to the vertex count.
            _vertices.Insert(0, vertex);
        }

        /// <summary>
        ///Appends a vertex to the polygon
        /// </summary>
        /// <param name="vertex">The vertex to add after the existing vertices</param>
        public void Append(PointD vertex)
        {
            _vertices.Add(vertex);
        }

        /// <summary>
        /// Gets human-readable text representation of the polygon
        /// </summary>
        /// <returns>The text of the polygon</returns>
        public override string ToString()
        {
            // Lists point names only, such as "P3, P7, P12", not coordinates. The numbers come
            // from the PointD creation counter.
            return string.Join(", ", _vertices.Select(o => o.Name));
        }

        private List<PointD> _vertices = new List<PointD>();
    }
}
