/*
 * Finds the outline of a surface's triangles and holds the report's station settings.
 * CreateBoundariesFromTin clears the shared collections and builds an alignment polyline when both
 * stations are set. It then runs the triangle steps in a fixed order and stops at the first one
 * that fails. CollectBoundaryEdges keeps the edges of a triangle that no other listed triangle
 * has. AddEdgeTriangle groups triangles in IndexLists by the edge they share.
 */
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Gem;
using Brimeto.Vce.UI.BaseCommands;

using SlopeLine = GARTEBEX.UI.Commands.FinishedSurfaceReportCmdUI.LineKey;
namespace GARTEBEX.UI.Commands
{
    public partial class FinishedSurfaceReportCmdUI : HighlightingCommandUI
    {
        #region Internal Classes

        internal partial class TriangleProcessor
        {
            /// <summary>
            /// The work grows with the list size, because every call scans the whole list for
            /// triangles with a different TriangleIndex. Whether an edge counts as shared is left
            /// to Triangle.Has.
            /// </summary>
            private void CollectBoundaryEdges(Triangle triangleData, TriangleList triangles, List<SlopeLine> boundaryEdges)
            {
                SlopeLine edge01 = new SlopeLine(triangleData.VertexIndex0, triangleData.VertexIndex1);
                SlopeLine edge12 = new SlopeLine(triangleData.VertexIndex1, triangleData.VertexIndex2);
                SlopeLine edge20 = new SlopeLine(triangleData.VertexIndex2, triangleData.VertexIndex0);
                bool edge01Open = true;
                bool edge12Open = true;
                bool edge20Open = true;
                foreach (Triangle other in triangles.Where(x => x.TriangleIndex != triangleData.TriangleIndex))
                {
                    // Each edge is tested only while it is still open. Once an edge is matched,
                    // later triangles are not checked against it.
                    if (edge01Open && other.Has(edge01))
                    {
                        edge01Open = false;
                        // The loop stops early only when all three edges have been matched. A
                        // fully inside triangle therefore adds nothing, and the loop can exit long
                        // before the end of the list.
                        if (!edge12Open && !edge20Open)
                        {
                            return;
                        }
                    }
                    if (edge12Open && other.Has(edge12))
                    {
                        edge12Open = false;
                        if (!edge01Open && !edge20Open)
                        {
                            return;
                        }
                    }
                    if (edge20Open && other.Has(edge20))
                    {
                        edge20Open = false;
                        if (!edge01Open && !edge12Open)
                        {
                            return;
                        }
                    }
                }
                // Whatever is still open is an outline edge. For example, if neighbours share
                // edges 0-1 and 1-2, only edge 2-0 is added. An empty list, or one that holds only
                // this triangle, adds all three edges.
                if (edge01Open)
                {
                    boundaryEdges.Add(edge01);
                }
                if (edge12Open)
                {
                    boundaryEdges.Add(edge12);
                }
                if (edge20Open)
                {
                    boundaryEdges.Add(edge20);
                }
            }

            internal bool CreateBoundariesFromTin()
            {
                // These three collections are shared with the other steps and are emptied first,
                // so a second run does not mix in results from an earlier one.
                Hole_Triangle_Data.Clear();
                IndexLists.Clear();
                Ta.Clear();
                Brimeto.Vce.Geometry.PolySeg.PolySeg polySeg = null;
                // The alignment is built only when neither station is NaN. If either one is NaN,
                // polySeg stays null and GetTriangleDatas gets null.
                if (!double.IsNaN(startStation) && !double.IsNaN(endStation))
                {
                    polySeg = GetAlignmentPoints();
                    if (polySeg == null)
                    {
                        return false;
                    }
                }
                // The surface is found by its serial number. A missing object, or one that is not
                // a Model3D, stops the whole run with false.
                Model3D surface = project.Concordance.Lookup(surfaceSerial) as Model3D;
                if (surface == null)
                {
                    return false;
                }
                // The progress title is set for the length of the steps. Every return after this
                // point resets it to empty, so a failed step does not leave the title behind.
                Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBar.Title = StrongTypedStringTable.FinishedSurfaceReport_Caption;
                if (!GetTriangleDatas(surface, polySeg))
                {
                    Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBar.Title = string.Empty;
                    return false;
                }
                if (!AnalyzeTriangles())
                {
                    Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBar.Title = string.Empty;
                    return false;
                }
                if (!ExcludeSmallAreaDatas(surface))
                {
                    Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBar.Title = string.Empty;
                    return false;
                }
                // Ta was emptied at the start and is now passed to the last step after the earlier
                // steps have run.
                if (!SetupBoundaryVertices(surface, Ta))
                {
                    Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBar.Title = string.Empty;
                    return false;
                }
                Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBar.Title = string.Empty;
                return true;
            }

            private void AddEdgeTriangle(int vertexIndex1, int vertexIndex2, Triangle triangleData)
            {
                SlopeLine edge = new SlopeLine(vertexIndex1, vertexIndex2);
                // The first triangle seen for an edge starts a new list, and later ones are added
                // to it. Two triangles sharing edge 3-7 end up in one list of two. The key is
                // built in the order the indices are passed, so any match between reversed pairs
                // depends on how LineKey compares.
                if (IndexLists.ContainsKey(edge))
                {
                    IndexLists[edge].Add(triangleData);
                    return;
                }
                IndexLists[edge] = new TriangleList { triangleData };
            }
        }
        /// <summary>
        /// This holds the alignment serial and the station range along with a flag. The flag starts
        /// false, the serial starts at 0 and both stations start at 0.0.
        /// </summary>
        internal class VertexHashFinishedSurfaceObject
        {
            private bool priv_ApplyStation;

            private uint priv_AlignmentSerial;

            public bool ApplyStation
            {
                get
                {
                    return this.priv_ApplyStation;
                }
                set
                {
                    this.priv_ApplyStation = value;
                }
            }

            public uint AlignmentSerial
            {
                get
                {
                    return this.priv_AlignmentSerial;
                }
                set
                {
                    this.priv_AlignmentSerial = value;
                }
            }

            public double StartStation
            {
                get
                {
                    return this.priv_StartStation;
                }
                set
                {
                    this.priv_StartStation = value;
                }
            }

            public double EndStation
            {
                get
                {
                    return this.priv_EndStation;
                }
                set
                {
                    this.priv_EndStation = value;
                }
            }

            private double priv_StartStation = 0.0;

            private double priv_EndStation = 0.0;
        }
        #endregion
    }
}
