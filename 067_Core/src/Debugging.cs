/*
 * Builds an SVG text of selected triangulation points and hull edges for debugging. Every fixed
 * piece of markup comes from LocalizedStrings templates. ConvertToSvg writes the opening
 * templates, one point block per index, one edge block per hull edge, and then the closing
 * templates.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Brimeto.Rw.Core.Hull;
using Brimeto.Rw.Core.Hull.DelaunayInternal;
using Brimeto.Rw.Core.VectorMath;

internal static class Debugging
{
    /// <summary>SVG scaling, for better readability of drawn graphs. </summary>
    public static double SVGScale = 5000;

    /// <summary> Creates a string representation of the triangulation in SVG format
    /// for debugging purposes. </summary>
    public static string ConvertToSvg(IEnumerable<int> triangles, IEnumerable<DelaunayEdge> hull,
            DelaunayTriangulation p) {
        var sb = new StringBuilder();

        sb.AppendLine(LocalizedStrings.GetString(817));
        sb.AppendLine(LocalizedStrings.GetString(888));
        sb.AppendLine(LocalizedStrings.GetString(918));
        sb.AppendLine(LocalizedStrings.GetString(991));
        sb.AppendLine(LocalizedStrings.GetString(512));
        // Each value is an index into p.Points, so a repeated index produces a repeated point
        // block.
        foreach (int i in triangles) {
            AppendPoint(sb, i, p.Points[i]);
        }
        foreach (var edge in hull) {
            AppendEdge(sb, edge);
        }
        // The two closing templates end the output after all points and edges.
        sb.AppendLine(LocalizedStrings.GetString(632));
        sb.AppendLine(LocalizedStrings.GetString(627));

        return sb.ToString();
    }

    private static void AppendPoint(StringBuilder sb, int i, Point2D p) {
        // The invariant culture keeps the number format the same on every machine.
        var format = CultureInfo.InvariantCulture;
        sb.AppendFormat(format, LocalizedStrings.GetString(582), i);
        sb.AppendFormat(format, LocalizedStrings.GetString(595));
        sb.AppendFormat(format, LocalizedStrings.GetString(697));
        // Only the coordinates are scaled; the index i is written unchanged into two templates.
        sb.AppendFormat(format, LocalizedStrings.GetString(647),
            SVGScale * p.X,
            SVGScale * p.Y);
        sb.AppendFormat(format, LocalizedStrings.GetString(706), i);
        sb.AppendFormat(format, LocalizedStrings.GetString(315));
        sb.AppendFormat(format, LocalizedStrings.GetString(258));
        sb.AppendFormat(format, LocalizedStrings.GetString(272));
    }

    private static void AppendEdge(StringBuilder sb, DelaunayEdge j) {
        var format = CultureInfo.InvariantCulture;
        // The edge's HalfEdge value is written twice: once together with its A and B values, and
        // once on its own.
        sb.AppendFormat(format, LocalizedStrings.GetString(356), j.HalfEdge, j.A, j.B);
        sb.AppendFormat(format, LocalizedStrings.GetString(341));
        sb.AppendFormat(format, LocalizedStrings.GetString(419));
        sb.AppendFormat(format, LocalizedStrings.GetString(388), j.HalfEdge);
        sb.AppendFormat(format, LocalizedStrings.GetString(509));
        sb.AppendFormat(format, LocalizedStrings.GetString(455));
        sb.AppendFormat(format, LocalizedStrings.GetString(469));
    }
}
