/*
 * Holds a directed segment between two 2D points whose ends cannot change after construction, and
 * renders it as text with an arrow pointing from start to end.
 */
using System.Text;
using Brimeto.Rw.Core.VectorMath;

namespace Brimeto.Rw.Core.Hull
{
    /// <summary>
    /// A directed edge from a start point to an end point.
    /// </summary>
    public sealed class Edge
    {
        //immutable
        private readonly Point2D pointA;
        public Point2D Start => pointA;
        
        //immutable
        private readonly Point2D pointB;
        public Point2D End => pointB;
    
        public Edge(Point2D start, Point2D end)
        {
            pointA = start;
            pointB = end;
        }
        
        public override string ToString()
        {
            // The result is the start point's text, a space, the two-character arrow "->", a
            // space, then the end point's text.
            var sb = new StringBuilder(Start.ToString());
            sb.Append(' ');
            sb.Append('-');
            sb.Append('>');
            sb.Append(' ');
            sb.Append(End.ToString());
            return sb.ToString();
        }
    }
}
