// Stand-in for the host's Vis SDK: the vector linework of a PDF page (polylines in page units) and the clean-up steps
// applied to it before it is saved beside the sheet image.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using Brimeto.Vis.Model;

namespace Brimeto.Vis.PdfDataReader
{
    public class PdfPage
    {
        public List<List<Point>> m_oLinework = new List<List<Point>>();
        private readonly HashSet<List<Point>> m_oHorizontal = new HashSet<List<Point>>();
        private readonly HashSet<List<Point>> m_oVertical = new HashSet<List<Point>>();
        private readonly HashSet<List<Point>> m_oGrid = new HashSet<List<Point>>();

        /// <summary>Joins polylines that end where another starts; false where cancelled.</summary>
        public bool SimplifyLinework(IProgress oProgress, bool joinVectors, bool fastSync, bool bSplitPolylines)
        {
            if (!joinVectors)
                return true;
            bool bJoined = true;
            while (bJoined)
            {
                if (oProgress != null && oProgress.IsCancelled())
                    return false;
                bJoined = false;
                foreach (var oLine in m_oLinework)
                {
                    var oNext = m_oLinework.FirstOrDefault(l => !ReferenceEquals(l, oLine) && l.Count > 0 && oLine.Count > 0 && l[0] == oLine[oLine.Count - 1]);
                    if (oNext != null)
                    {
                        oLine.AddRange(oNext.Skip(1));
                        m_oLinework.Remove(oNext);
                        bJoined = true;
                        break;
                    }
                }
            }
            return true;
        }

        public void MarkHorizontalLines() => _Mark(m_oHorizontal, (a, b) => a.Y == b.Y);

        public void MarkVerticalLines() => _Mark(m_oVertical, (a, b) => a.X == b.X);

        /// <summary>Marks as grid the long horizontal and vertical lines that lie within the distance of a parallel one.</summary>
        public void MarkGridLines(double nMinimumLineLength, double nMaximumLineDistance)
        {
            foreach (var oSet in new[] { m_oHorizontal, m_oVertical })
            {
                var oLong = oSet.Where(l => _Length(l) >= nMinimumLineLength).ToList();
                bool bHorizontal = ReferenceEquals(oSet, m_oHorizontal);
                foreach (var oLine in oLong)
                {
                    double nAt = bHorizontal ? oLine[0].Y : oLine[0].X;
                    if (oLong.Any(o => !ReferenceEquals(o, oLine) && Math.Abs((bHorizontal ? o[0].Y : o[0].X) - nAt) <= nMaximumLineDistance))
                        m_oGrid.Add(oLine);
                }
            }
        }

        public void DeleteGrids() => m_oLinework.RemoveAll(m_oGrid.Contains);

        public void DeleteHorizontalLines() => m_oLinework.RemoveAll(m_oHorizontal.Contains);

        public void DeleteVerticalLines() => m_oLinework.RemoveAll(m_oVertical.Contains);

        public void DeleteShortElements(double nMinimumLength) => m_oLinework.RemoveAll(l => _Length(l) < nMinimumLength);

        /// <summary>Writes one polyline a line, its points as "x,y" separated by spaces.</summary>
        public void Export(string sFilename)
        {
            File.WriteAllLines(sFilename, m_oLinework.Select(l => string.Join(" ", l.Select(p => p.X.ToString(CultureInfo.InvariantCulture) + "," + p.Y.ToString(CultureInfo.InvariantCulture)))));
        }

        private void _Mark(HashSet<List<Point>> oSet, Func<Point, Point, bool> oTest)
        {
            oSet.Clear();
            foreach (var oLine in m_oLinework.Where(l => l.Count > 1))
            {
                bool bAll = true;
                for (int i = 1; i < oLine.Count && bAll; i++)
                    bAll = oTest(oLine[i - 1], oLine[i]);
                if (bAll)
                    oSet.Add(oLine);
            }
        }

        private static double _Length(List<Point> oLine)
        {
            double nLength = 0;
            for (int i = 1; i < oLine.Count; i++)
                nLength += (oLine[i] - oLine[i - 1]).Length;
            return nLength;
        }
    }
}
