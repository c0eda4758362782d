/*
 * Builds a LAS point-cloud file from a finished-surface calculation. Points come either straight
 * from the calculator's grid data or from isopach vertices placed onto the initial surface. A
 * bounding box is then taken over all points and rounded outward to whole units. The file is
 * opened with the point count, box and project coordinate system, filled, then closed in that
 * order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brimeto.Vce.Core.Components;

namespace GARTEBEX.UI.Reports
{
    #region FinishedSurfaceReport.cs [Design Time]

    using Brimeto.Vce.ReportEngine;
    using Brimeto.Vce.Gem;
    using Brimeto.Vce.Geometry;
    using Brimeto.Vce.Data.SDE;

    public partial class FinishedSurfaceReport : ReportBase
    {
        #region private methods

        /// <summary>
        /// Does nothing unless Project is a Project, and writes no file when no points are
        /// collected.
        /// </summary>
        private void ExportToLAS(FinishedSurfaceCalculator calculator, String fileName)
        {
            if (Project is Brimeto.Vce.Core.Components.Project project)
            {
                List<PointCloudPoint3D> allPoints = new List<PointCloudPoint3D>();

                if (!IsOutputAsGrid)
                {
                    // When IsOutputAsGrid is false, every grid cell's point data is exported as
                    // is.
                    foreach (FinishedSurfaceCalculator.GridInformation gridInformation in calculator.GetGridInformations())
                    {
                        foreach (GridData gridData in gridInformation.GridData)
                        {
                            allPoints.Add(new PointCloudPoint3D(gridData.PointData.X, gridData.PointData.Y, gridData.PointData.Z, 0, 0, 0));
                        }
                    }
                }
                else
                {
                    Brimeto.Vce.Gem.Model3D surf = calculator.InitialSurface;

                    FinishedSurfaceCalculator.IsopachInformation[] isopachInformation = calculator.GetIsopachInformations();

                    for (int i = 0; i < isopachInformation.Length; i++)
                    {
                        FinishedSurfaceCalculator.IsopachInformation GIS = isopachInformation[i];

                        // The isopach vertices go through PickSurface on the initial surface
                        // before export.
                        for (int j = 0; j < GIS.PointGem.NumberOfVertices; j++) 
                        {
                            Point3D pnt = GIS.PointGem.GetVertexPoint(j);
                            Point3D pntque;
                            // A vertex whose position PickSurface cannot place is dropped, so
                            // fewer points than vertices may be exported.
                            if (surf.PickSurface(pnt, out pntque))
                            {
                                // The picked surface height is added to the vertex Z, e.g. a
                                // vertex Z of 0.4 over a surface at 12.0 is exported at 12.4.
                                pnt.Z += pntque.Z;
                                allPoints.Add(new PointCloudPoint3D(pnt.X, pnt.Y, pnt.Z, 0, 0, 0));
                            }
                        }

                    }
                }


                if (allPoints.Count == 0)
                {
                    // Returns before OpenFile, so no empty .las file is created.
                    return;
                }

                // Seeding with the extreme values lets the first point set both the minimum and
                // the maximum on each axis.
                double minX = double.MaxValue;
                double minY = double.MaxValue;
                double minZ = double.MaxValue;

                double maxX = double.MinValue;
                double maxY = double.MinValue;
                double maxZ = double.MinValue;

                foreach (PointCloudPoint3D point in allPoints)
                {
                    if (point.X > maxX)
                    {
                        maxX = point.X;
                    }

                    if (point.X < minX)
                    {
                        minX = point.X;
                    }

                    if (point.Y > maxY)
                    {
                        maxY = point.Y;
                    }

                    if (point.Y < minY)
                    {
                        minY = point.Y;
                    }

                    if (point.Z > maxZ)
                    {
                        maxZ = point.Z;
                    }

                    if (point.Z < minZ)
                    {
                        minZ = point.Z;
                    }
                }

                ExporterLasMatching exporter = new ExporterLasMatching();

                // Replaces any extension the caller gave, e.g. "out.csv" becomes "out.las".
                string newName = Path.ChangeExtension(fileName, ".las");

                // The count is given to OpenFile before any points are added, so it is taken from
                // the finished list.
                uint numberOfPoints = (uint)allPoints.Count();

                // Rounding outward keeps every point inside the box, e.g. X from 10.4 to 12.3
                // gives 10 to 13, and -2.5 floors to -3.
                Point3D max = new Point3D(Math.Ceiling(maxX), Math.Ceiling(maxY), Math.Ceiling(maxZ));
                Point3D min = new Point3D(Math.Floor(minX), Math.Floor(minY), Math.Floor(minZ));

                Brimeto.Vce.Coordinates.CoordinateSystemDefinition.CSDefinition csd = Brimeto.Vce.Coordinates.CoordinateSystemDefinition.CSDContainer.ProvideCSDContainer(project).CSD;
                exporter.OpenFile(newName, numberOfPoints, min, max, csd);

                exporter.AddPoints(allPoints);

                exporter.CloseFile();
            }
        }

        #endregion
    }
    #endregion
}
