/*
 * Builds the rows of the report's quantities data set: earthen material properties, surface names,
 * earthwork statistics, overexcavation entries and borrow costs. Each adder returns without effect
 * when quantitiesDataSet is null; otherwise it creates a typed row, fills it and appends it to its
 * table. Earthwork statistics are computed either by scanning a triangulated or grid surface of
 * cut/fill values, or by copying precomputed surface statistics, and both paths derive the bank
 * cut/fill ratio from volumes rounded in project display units. The three-argument borrow cost
 * adder appends one row per area with a negative price, and the parameterless overload then reads
 * whatever rows are already in the table and replaces them with a single total row, keeps a lone
 * row, or leaves the table empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Construction;
using Brimeto.Vce.Data.Construction.Materials;
using Brimeto.Vce.Data.Structures;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Improvements;
using Brimeto.Vce.Interfaces.Construction;
using Brimeto.Vce.Surfaces;
using Brimeto.Vce.Units;
using Brimeto.Vce.Import;
using Brimeto.Vce.Import.LandXML;
using Brimeto.Vce.Interfaces.Construction.Materials;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Session;
using Brimeto.Vce.Serialization;

namespace Takeoff.Reports
{
    public partial class ReportDataGenerator : IReportDataGenerator
    {
        /// <summary>
        ///     Helper method to add a row to the Earthen Materials table
        /// </summary>
        protected void AddEarthenMaterialsRow(EarthenMaterial material, string type, bool usePercent)
        {
            QuantitiesDataSet.EarthenMaterialsRow earthenMaterialsRow = null;

            if (quantitiesDataSet == null)
            {
                return;
            }

            string strName;
            string strShrinkage;
            string strBulkage;
            string strCompaction;
            // The four display strings come from GetEarthenMaterialProperties, which also receives
            // usePercent; the row stores them as text rather than as numbers.
            GetEarthenMaterialProperties(material, usePercent, out strName, out strShrinkage, out strBulkage, out strCompaction);

            earthenMaterialsRow = quantitiesDataSet.EarthenMaterials.NewEarthenMaterialsRow();

            earthenMaterialsRow.Name = strName;
            earthenMaterialsRow.Shrinkage = strShrinkage;
            earthenMaterialsRow.Bulkage = strBulkage;
            earthenMaterialsRow.Compaction = strCompaction;
            earthenMaterialsRow.Type = type;

            // Add the new row to the Earthen Material table
            quantitiesDataSet.EarthenMaterials.Rows.Add(earthenMaterialsRow);
        }

        /// <summary>
        ///     Helper method to add a row to the Surfaces Table
        /// </summary>
        protected void AddSurfacesRow(uint surfaceSerial)
        {
            QuantitiesDataSet.SurfacesRow surfaceRow = null;
            string strSurfaceDesc;

            if (quantitiesDataSet == null)
            {
                return;
            }

            // Unlike AddSurfacesCondensedRow there is no Contains check here, so the serial is
            // expected to name a Model3D in worldView; any other object type makes this cast
            // throw.
            var surface = (Model3D) worldView[surfaceSerial];

            surfaceRow = quantitiesDataSet.Surfaces.NewSurfacesRow();

            // The classification cell holds the localized label, a colon and space, then the long
            // description of the surface's classification.
            strSurfaceDesc = AssemblyContext.GetResourceString("ReportDataGeneratorSurfaceClassification", true) + ": " +
                             (Model3D.SurfaceClassificationLongDescription(surface.Classification));

            surfaceRow.Name = surface.Name;
            surfaceRow.Classification = strSurfaceDesc;

            // Add the new row to the Surfaces table.
            quantitiesDataSet.Surfaces.Rows.Add(surfaceRow);
        }

        /// <summary>
        ///     Helper method to add a row to the Condensed Surfaces Table
        /// </summary>
        protected void AddSurfacesCondensedRow(uint surfaceSerial1, uint surfaceSerial2)
        {
            if (quantitiesDataSet == null)
            {
                return;
            }

            Model3D surface1 = null;
            if (worldView.Contains(surfaceSerial1))
            {
                surface1 = (Model3D) worldView[surfaceSerial1];
            }

            Model3D surface2 = null;
            if (worldView.Contains(surfaceSerial2))
            {
                surface2 = (Model3D) worldView[surfaceSerial2];
            }

            // The condensed row reuses the Surfaces table's columns: Name holds the first
            // surface's name and Classification holds the second surface's name, not a
            // classification.
            var surfaceRow = quantitiesDataSet.Surfaces.NewSurfacesRow();

            // A serial that is not in worldView leaves its surface null, which becomes an empty
            // string here instead of an exception.
            var surface1Name = surface1 == null ? "" : surface1.Name;
            var surface2Name = surface2 == null ? "" : surface2.Name;

            surfaceRow.Name = surface1Name;
            surfaceRow.Classification = surface2Name;

            // Add the new row to the Surfaces table.
            quantitiesDataSet.Surfaces.Rows.Add(surfaceRow);
        }


        /// <summary>
        ///     Helper method to add a row to the Earthwork Statistics Table
        /// </summary>
        private void AddEarthworkStatisticsRow( VolumeData result, IComputeVolume surfaceOfReference, string areaOfInterestName, bool usingBulkage, EarthenMaterial earthenMaterial)
        {
            if (quantitiesDataSet == null)
            {
                return;
            }

            // Counts and sums cover only strictly negative (cut) and strictly positive (fill)
            // values; zeros are counted in neither.
            int cutNum = 0;
            int fillNum = 0;
            double cut = 0.0;
            double fill = 0.0;

            //initialize max points for cut and fill
            Point3D maxPointCut = new Point3D(0.0, 0.0, 0.0);
            // Both extreme points start at the origin, so a max fill is recorded only for Z above
            // 0 and a max cut only for Z below 0; with neither, the row reports zeros.
            Point3D maxPointFill = new Point3D(0.0, 0.0, 0.0);

            // determine average cut and fill depths
            var triSurface = surfaceOfReference as Model3D;
            // On a triangulated surface each vertex Z is read as a signed depth: negative is cut,
            // positive is fill.
            if (triSurface != null)
            {
                int nTri = triSurface.NumberOfTriangles;
                // Clearing the vertex flags first lets each shared vertex be counted once below;
                // stale flags left over from earlier work would make vertices be skipped.
                triSurface.FlagVertices(false);

                for (int i = 0; i < nTri; i++)
                {
                    // Triangles that are absent or carry no material add nothing to the averages
                    // or extremes.
                    if (!triSurface.IsTrianglePresent(i))
                        continue;

                    if (!triSurface.IsTriangleMaterialPresent(i))
                        continue;

                    for (byte j = 0; j < 3; j++)
                    {
                        int vertexSerial;
                        Point3D p;
                        triSurface.GetTriangleVertex(i, j, out vertexSerial, out p);
                        // A flagged vertex was already counted through a neighbouring triangle, so
                        // it is skipped to avoid weighting it once per triangle.
                        if (triSurface.GetVertexFlag(vertexSerial))
                            continue;

                        triSurface.FlagVertex(vertexSerial, true);
                        // For example vertices with Z of 1.5, -0.5 and 0 give fillNum 1 with fill
                        // 1.5 and cutNum 1 with cut -0.5; the zero is ignored.
                        if (p.Z > 0.0)
                        {
                            fillNum++;
                            fill = fill + p.Z;

                            //find max fill (highest Z value)
                            if (p.Z > maxPointFill.Z)
                            {
                                maxPointFill = p;
                            }
                        }
                        else
                        {
                            if (p.Z < 0.0)
                            {
                                cutNum++;
                                cut = cut + p.Z;

                                //find max cut (lowest Z value)
                                if (p.Z < maxPointCut.Z)
                                {
                                    maxPointCut = p;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // For a grid surface the extremes come straight from MinElevation and MaxElevation
                // with X and Y left at zero, and the cut depth is made positive here.
                var gridSurface = surfaceOfReference as SurfaceVolumeGrid;
                if (gridSurface != null)
                {
                    maxPointCut.X = 0.0;
                    maxPointCut.Y = 0.0;
                    maxPointCut.Z = Math.Abs(gridSurface.MinElevation);
                    maxPointFill.X = 0.0;
                    maxPointFill.Y = 0.0;
                    maxPointFill.Z = gridSurface.MaxElevation;

                    // A null GridValues or a null value list leaves both counts at zero, so both
                    // averages come out as 0.
                    List<double> elevationValues = gridSurface.GridValues == null ? null : gridSurface.GridValues.Values;
                    if (elevationValues != null)
                    {
                        foreach (var d in elevationValues)
                        {
                            // Add up the cuts
                            if (d < 0.0)
                            {
                                cutNum++;
                                cut += d;
                            }
                                // Add up the fills
                            else if (d > 0.0)
                            {
                                fillNum++;
                                fill += d;
                            }
                        }
                    }
                }
            }

            var earthworkStatisticsRow = quantitiesDataSet.EarthworkStatistics.NewEarthworkStatisticsRow();

            earthworkStatisticsRow.MaxCutDepthX = maxPointCut.X;
            earthworkStatisticsRow.MaxCutDepthY = maxPointCut.Y;
            // The cut extreme is stored as a positive depth; in the grid branch it is already
            // positive and Abs leaves it unchanged.
            earthworkStatisticsRow.MaxCutDepthZ = Math.Abs(maxPointCut.Z);
            earthworkStatisticsRow.MaxFillHeightX = maxPointFill.X;
            earthworkStatisticsRow.MaxFillHeightY = maxPointFill.Y;
            earthworkStatisticsRow.MaxFillHeightZ = maxPointFill.Z;
            earthworkStatisticsRow.AOI = areaOfInterestName;

            double cutAverage = 0.0;
            // The cut sum is negative, so for example a sum of -3.0 over 2 vertices averages -1.5
            // and is stored as 1.5; a zero count keeps the average at 0 and avoids dividing by
            // zero.
            if (cutNum > 0)
            {
                cutAverage = cut / cutNum;
            }
            earthworkStatisticsRow.AvgCutDepth = Math.Abs(cutAverage);

            double seenaverage = 0.0;
            if (fillNum > 0)
            {
                seenaverage = fill / fillNum;
            }
            earthworkStatisticsRow.AvgFillDepth = seenaverage;
            earthworkStatisticsRow.BankCutFillRatio = 0.0;
            // The ratio stays 0 unless the fill volume's magnitude exceeds 0.01. With bulkage on
            // and a material given, cut is scaled by Shrinkage first: cut 100, shrinkage 0.9 and
            // fill 80 give 90 / 80 = 1.125, assuming rounding leaves those values unchanged.
            if (Math.Abs(result.FillVolume) > 0.01)
            {
                if (usingBulkage && earthenMaterial != null)
                {
                    double test = result.CutVolume * earthenMaterial.Shrinkage;
                    // Both volumes pass through RoundVolume, so the ratio is built from the values
                    // as they are displayed in project units.
                    earthworkStatisticsRow.BankCutFillRatio = RoundVolume(test) / RoundVolume(result.FillVolume);
                }
                else
                {
                    earthworkStatisticsRow.BankCutFillRatio = RoundVolume(result.CutVolume) / RoundVolume(result.FillVolume);
                }
            }

            earthworkStatisticsRow.TotalCutArea = result.CutArea;
            earthworkStatisticsRow.TotalFillArea = result.FillArea;


            // Add the new row to the Earthwork Statistics Table.
            quantitiesDataSet.EarthworkStatistics.Rows.Add(earthworkStatisticsRow);
        }

        /// <summary>
        ///     Helper method to add a row to the Earthwork Statistics Table when using surface to surface
        /// </summary>
        private void AddEarthworkStatisticsRow(VolumeData result, Model3D.SurfaceStats surfaceStats, string areaOfInterestName, bool usingBulkage, EarthenMaterial earthenMaterial)
        {
            if (quantitiesDataSet == null)
            {
                return;
            }

            // Statistics are copied from the precomputed SurfaceStats; only the max cut Z is made
            // positive here, and the averages are stored exactly as supplied.
            var earthworkStatisticsRow = quantitiesDataSet.EarthworkStatistics.NewEarthworkStatisticsRow();

            earthworkStatisticsRow.AvgFillDepth = surfaceStats.AvgFillDepth;
            earthworkStatisticsRow.MaxCutDepthY = surfaceStats.MaxCut.Y;
            earthworkStatisticsRow.MaxFillHeightZ = surfaceStats.MaxFill.Z;
            earthworkStatisticsRow.AOI = areaOfInterestName;
            earthworkStatisticsRow.MaxFillHeightY = surfaceStats.MaxFill.Y;
            earthworkStatisticsRow.MaxCutDepthX = surfaceStats.MaxCut.X;
            earthworkStatisticsRow.MaxCutDepthZ = Math.Abs(surfaceStats.MaxCut.Z);
            earthworkStatisticsRow.MaxFillHeightX = surfaceStats.MaxFill.X;
            earthworkStatisticsRow.AvgCutDepth = surfaceStats.AvgCutDepth;
            earthworkStatisticsRow.BankCutFillRatio = 0;
            // Same ratio rule as the other overload: 0 unless the fill magnitude exceeds 0.01, and
            // cut is scaled by Shrinkage only when bulkage is on and a material exists.
            if (Math.Abs(result.FillVolume) > 0.01)
            {
                if (usingBulkage && earthenMaterial != null)
                {
                    var teste = result.CutVolume * earthenMaterial.Shrinkage;
                    earthworkStatisticsRow.BankCutFillRatio = RoundVolume(teste) / RoundVolume(result.FillVolume);
                }
                else
                {
                    earthworkStatisticsRow.BankCutFillRatio = RoundVolume(result.CutVolume) / RoundVolume(result.FillVolume);
                }
            }
            earthworkStatisticsRow.TotalCutArea = result.CutArea;
            earthworkStatisticsRow.TotalFillArea = result.FillArea;

            // Add the new row to the Earthwork Statistics Table.
            quantitiesDataSet.EarthworkStatistics.Rows.Add(earthworkStatisticsRow);
        }

        private void AddOverxcavationRow(double depth, double volume, double area, string pfNumber, string sheetNumber, string boltNumber)
        {
            if (quantitiesDataSet == null)
            {
                return;
            }

            var overexcavateRow = quantitiesDataSet.Overexcavate.NewOverexcavateRow();

            overexcavateRow.Depth = depth;
            overexcavateRow.Volume = volume;
            overexcavateRow.Area = area;
            // The label joins the three values with literal separators; for example "P1", "3" and
            // "7" give "P1  Sheet:3  Sheet:7".
            overexcavateRow.AOI = pfNumber + "  Sheet:" + sheetNumber + "  Sheet:" + boltNumber;

            // Add the new row to the Overexcavate Table.
            quantitiesDataSet.Overexcavate.Rows.Add(overexcavateRow);
        }

        private void AddBorrowCostPerAOIRow()
        {
            if (quantitiesDataSet == null)
            {
                return;
            }

            double borrowLooseTons = 0;
            double borrowCost = 0.0;
            var borrowUnitPrice = "";

            // The loop totals LooseWaste and Price over all existing rows and keeps the
            // BorrowUnitPrice of the last row it reads.
            foreach (var row in quantitiesDataSet.BorrowCostPerAOI)
            {
                borrowUnitPrice = row.BorrowUnitPrice;
                borrowLooseTons += row.LooseWaste;
                borrowCost += row.Price;
            }

            // A single row with a positive total is kept as it is, with only its LooseWaste made
            // positive.
            if (quantitiesDataSet.BorrowCostPerAOI.Count == 1 && borrowCost > 0.0)
            {
                var borrowCostPerAOI = quantitiesDataSet.BorrowCostPerAOI[0];
                borrowCostPerAOI.LooseWaste = Math.Abs(borrowCostPerAOI.LooseWaste);
                return;
            }

            // In every other case the per-area rows are discarded; if the total is below 0.01,
            // which includes any negative total, the table is left empty.
            quantitiesDataSet.BorrowCostPerAOI.Clear();
            if (borrowCost < 0.01)
            {
                return;
            }

            // The replacement row is labelled with the localized boundary name and carries the
            // totals.
            var boundary = AssemblyContext.GetResourceString("ReportDataGeneratorBoundarySolution", true);

            var borrowCostPerAOIRow = quantitiesDataSet.BorrowCostPerAOI.NewBorrowCostPerAOIRow();

            borrowCostPerAOIRow.AOI = boundary;
            borrowCostPerAOIRow.BorrowUnitPrice = borrowUnitPrice;
            borrowCostPerAOIRow.Price = borrowCost;
            borrowCostPerAOIRow.LooseWaste = Math.Abs(borrowLooseTons);

            quantitiesDataSet.BorrowCostPerAOI.Rows.Add(borrowCostPerAOIRow);
        }

        private void AddBorrowCostPerAOIRow(string name, double value, EarthenMaterial material)
        {
            if (quantitiesDataSet == null)
            {
                return;
            }

            // Without a material there is no unit cost or volume type, so no row is added.
            if (material == null)
            {
                return;
            }
            var relCost = material.Cost;
            var materialUnits = material.VolType;
            var volumeUnits = (Volume) project.Units.Volume;
            // The quantity is converted by the project volume unit to the material's volume type,
            // then formatted and rounded so the priced amount matches what is displayed.
            var cost = volumeUnits.Convert(value, materialUnits);
            var formatted = volumeUnits.Format(materialUnits, cost, (VolumeFormatProperties) volumeUnits.Properties, materialUnits);
            cost = ImprovementQuantity.RoundVolume(formatted, volumeUnits.DisplayType, volumeUnits, cost);
            var borrowUnitPrice = GetMaterialSuffix(project, material);
            var borrowCostPerAOIRow = quantitiesDataSet.BorrowCostPerAOI.NewBorrowCostPerAOIRow();

            borrowCostPerAOIRow.AOI = name;
            borrowCostPerAOIRow.BorrowUnitPrice = borrowUnitPrice;
            // The price is stored negated, as the rounded quantity times the material's unit cost,
            // while LooseWaste keeps the raw unconverted value.
            borrowCostPerAOIRow.Price = -(cost*relCost);
            borrowCostPerAOIRow.LooseWaste = value;

            quantitiesDataSet.BorrowCostPerAOI.Rows.Add(borrowCostPerAOIRow);
        }

        private static string GetMaterialSuffix(Project project, EarthenMaterial earthenMaterial)
        {
            // Either argument being null yields an empty suffix instead of an exception.
            if ( earthenMaterial == null || project == null )
            {
                return "";
            }
            else
            {
                // For example a cost of 12.5 gives "12.50/" followed by the volume suffix for the
                // material's volume type.
                return earthenMaterial.Cost.ToString("F2") + "/" + UnitsHelper.GetVolumeSuffix(project, earthenMaterial.VolType);
            }
        }

        private double RoundVolume(double volume)
        {
            // Needs a non-null project; the volume is formatted, converted to the display type,
            // then rounded against the formatted text so the result matches the displayed figure.
            var volumeUnits = (Volume) project.Units.Volume;
            var volumeString = volumeUnits.Format(volume);
            var roundedResult = volumeUnits.Convert(volume, volumeUnits.DisplayType);
            roundedResult = ImprovementQuantity.RoundVolume(volumeString, volumeUnits.DisplayType, volumeUnits, roundedResult);

            return roundedResult;
        }
    }
}
