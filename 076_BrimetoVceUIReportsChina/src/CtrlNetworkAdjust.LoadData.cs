/*
 * Builds the data for the network adjustment report from two sources: the project's baseline
 * processing results (vectorData.AllOSResults) and its network adjustment result block. LoadData
 * fills six report lists, and each section runs only while its list is empty, so a repeat call
 * keeps the rows it already built. Along the way it sets summary fields on the report: reliability
 * averages, the free point with the largest Mp, a control point count and the baseline with the
 * largest PPM. The lists built per baseline are sorted by the number that follows the first two
 * characters of the observation name.
 */
using System;
using System.Collections;
using System.Resources;
using System.Runtime.InteropServices;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Data.RawData;
using Brimeto.Geodetic.Math;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Sdk.Interfaces;
using System.Collections.Generic;
using GNSSData = Brimeto.Vce.Data.GNSSData;
using IResultCoordinate = Brimeto.Vce.Interfaces.Point.IResultCoordinate;

using Microsoft.Reporting.WinForms;



namespace Brimeto.Vce.UI.ReportsChina
{
    /// <summary>
    /// The CtrlNetworkAdjust is used to output the Network Adjust result.
    /// </summary>

    public partial class CtrlNetworkAdjust : ReportBase
    {

        public void LoadData(Brimeto.Vce.Interfaces.ProgressBar.IProgressBarControl progressBarControl, IReportRenderingContext context)
        {
            // Raw data container for the project, read later in the network point section when
            // each adjusted point's raw records are looked up.
            RawDataContainer rawDataFile = RawDataContainer.ProvideRawDataContainer(project);
            int pointCount = 1;
            // Baseline rows are built from the processing results. Each result must be a
            // GNSSBaselineProcessResult that can also be cast to ProcessPosResult, otherwise the
            // cast throws InvalidCastException.
            if (baselineResultDataList.Count == 0)
            {
                minPPM = 0.0;
                // The settings constants are copied into report fields only on this first fill.
                // The tolerance section below reads netWorkAdjustSettings directly.
                m_constA = netWorkAdjustSettings.ConstA;
                m_constB = netWorkAdjustSettings.ConstB;
                List<GNSSData.ProcessingResults.IGNSSProcResult> gnssBaseline = this.vectorData.AllOSResults;
                foreach (GNSSData.ProcessingResults.IGNSSProcResult result in gnssBaseline)
                {
                    BaselineResultData observationdata = new BaselineResultData();
                    observationdata.ObservationName = ((GNSSData.ProcessingResults.ProcessPosResult)((GNSSData.ProcessingResults.GNSSBaselineProcessResult)result)).UniqueBaselineID;
                    observationdata.FromName = ((GNSSData.ProcessingResults.ProcessPosResult)((GNSSData.ProcessingResults.GNSSBaselineProcessResult)result)).FromPointID;
                    observationdata.ToName = ((GNSSData.ProcessingResults.ProcessPosResult)((GNSSData.ProcessingResults.GNSSBaselineProcessResult)result)).ToPointID;
                    observationdata.EllipsoidDistance = ((GNSSData.ProcessingResults.ProcessPosResult)((GNSSData.ProcessingResults.GNSSBaselineProcessResult)result)).EllipsoidDistance;
                    observationdata.DeltaX = ((GNSSData.ProcessingResults.ProcessPosResult)((GNSSData.ProcessingResults.GNSSBaselineProcessResult)result)).DeltaX_APC;
                    observationdata.DeltaY = ((GNSSData.ProcessingResults.ProcessPosResult)((GNSSData.ProcessingResults.GNSSBaselineProcessResult)result)).DeltaY_APC;
                    observationdata.DeltaZ = ((GNSSData.ProcessingResults.ProcessPosResult)((GNSSData.ProcessingResults.GNSSBaselineProcessResult)result)).DeltaZ_APC;

                    baselineResultDataList.Add(observationdata);
                }
                // Orders rows numerically by the name with its first two characters removed, so
                // "GB9" (9) sorts before "GB10" (10), which plain string order would reverse. A
                // name shorter than two characters, or one whose remainder is not an integer,
                // makes Substring or int.Parse throw.
                baselineResultDataList.Sort((x, y) => int.Parse(x.ObservationName.Substring(2)) - int.Parse(y.ObservationName.Substring(2)));
            }
            if (baselineReliabilityDataList.Count == 0)
            {
                // The adjusted vectors from the network adjustment supply redundancy numbers for
                // each processed baseline.
                GNSSData.TerraNETAdjustmentResults.TerraNETResultBlock terraNETResultBlock = GNSSData.TerraNETAdjustmentResults.TerraNETResultBlock.FindTerraNETResultBlock(project);
                ICollection<GNSSData.TerraNETAdjustmentResults.AdjustedVectorResult> adjustVectors = terraNETResultBlock.AdjustedVectors;
                List<GNSSData.ProcessingResults.IGNSSProcResult> gnssBaseline = this.vectorData.AllOSResults;
                foreach (GNSSData.ProcessingResults.IGNSSProcResult result in gnssBaseline)
                {
                    BaselineReliabilityData observationdata = new BaselineReliabilityData();
                    observationdata.ObservationName = ((GNSSData.ProcessingResults.ProcessPosResult)((GNSSData.ProcessingResults.GNSSBaselineProcessResult)result)).UniqueBaselineID;
                    observationdata.FromName = ((GNSSData.ProcessingResults.ProcessPosResult)((GNSSData.ProcessingResults.GNSSBaselineProcessResult)result)).FromPointID;
                    observationdata.ToName = ((GNSSData.ProcessingResults.ProcessPosResult)((GNSSData.ProcessingResults.GNSSBaselineProcessResult)result)).ToPointID;
                    // A processed baseline is matched to its adjusted vector by serial number. If
                    // nothing matches, the reliability fields keep their initial values and the
                    // totals are unchanged. If several match, the last one sets the fields and
                    // every match adds to the totals.
                    foreach (GNSSData.TerraNETAdjustmentResults.AdjustedVectorResult vector in adjustVectors)
                    {
                        if (vector.m_serialNumber == result.ResultEntitySerial)
                        {
                            // The redundancy array is read as index 1 for X, index 2 for Y and
                            // index 0 for Z. The same axis order appears in the XYZ arrays further
                            // down.
                            observationdata.ReliabilityX = (double)vector.m_redundancyDeltaNumber[1];
                            observationdata.ReliabilityY = (double)vector.m_redundancyDeltaNumber[2];
                            observationdata.ReliabilityZ = (double)vector.m_redundancyDeltaNumber[0];
                            reliabilityTotalVectorX += observationdata.ReliabilityX;
                            reliabilityTotalVectorY += observationdata.ReliabilityY;
                            reliabilityTotalVectorZ += observationdata.ReliabilityZ;
                        }
                    }
                    baselineReliabilityDataList.Add(observationdata);
                }
                baselineReliabilityDataList.Sort((x, y) => int.Parse(x.ObservationName.Substring(2)) - int.Parse(y.ObservationName.Substring(2)));
                // Each average divides the running total by the number of adjusted vectors,
                // including vectors that matched no baseline. With no adjusted vectors the double
                // division yields NaN instead of throwing.
                reliabilityAvgX = reliabilityTotalVectorX / terraNETResultBlock.AdjustedVectors.Count;
                reliabilityAvgY = reliabilityTotalVectorY / terraNETResultBlock.AdjustedVectors.Count;
                reliabilityAvgZ = reliabilityTotalVectorZ / terraNETResultBlock.AdjustedVectors.Count;
                reliabilityAvg = reliabilityTotal / (terraNETResultBlock.AdjustedVectors.Count * 3);

            }
            if (networkResultDataList.Count == 0)
            {
                // Each adjusted point from the adjustment result block becomes one network result
                // row, unless it has neither horizontal nor ellipsoidal height.
                IEnumerable<KeyValuePair<uint, GNSSData.TerraNETAdjustmentResults.AdjustedPointResult>> adjustedPointResultKeyValuePairs = GNSSData.TerraNETAdjustmentResults.TerraNETResultBlock.FindTerraNETResultBlock(project).AdjustedPoints;

                ITransformer iTransformerRef = CSDContainer.ProvideCSDContainer(project).CSD.ITransformer;
                // maxStdDev is reset to zero, so only a point whose Mp is positive can become the
                // reported worst point.
                maxStdDev = 0.0;
                foreach (KeyValuePair<uint, GNSSData.TerraNETAdjustmentResults.AdjustedPointResult> adjustedResult in adjustedPointResultKeyValuePairs)
                {
                    NetworkResultData addPointData = new NetworkResultData();
                    addPointData.PointName = adjustedResult.Value.PointID;
                    addPointData.SerialNumber = adjustedResult.Value.PointSerialNumber;
                    // Coordinates and deviations start at zero. A point with only one of
                    // horizontal or ellipsoidal height keeps these zeros, because only the
                    // both-present branch fills them.
                    addPointData.Northing = 0;
                    addPointData.Easting = 0;
                    addPointData.Elevation = 0;
                    addPointData.NorthingStandardDeviation = 0;
                    addPointData.EastingStandardDeviation = 0;
                    addPointData.ElevationStdDev = 0;
                    addPointData.Mp = 0;
                    foreach (RawDataBase rawData in rawDataFile.RawDataAccess.GetRawData(adjustedResult.Value.PointSerialNumber))
                    {
                        if (rawData is RDCoordinate)
                        {
                            RDCoordinate coord = (RDCoordinate)rawData;
                            if (coord.SerialNumber == adjustedResult.Value.PointSerialNumber)
                            {
                                double x = coord.Coordinate.Position.X;
                            }
                        }
                    }
                    // The continue skips the Add at the end of the loop, so these points get no
                    // network row at all.
                    if (!adjustedResult.Value.HasHorizontal && !adjustedResult.Value.HasEllipsHeight)
                    {
                        continue;
                    }
                    else if (adjustedResult.Value.HasHorizontal && adjustedResult.Value.HasEllipsHeight)
                    {
                        // The local LLh coordinate is transformed to global LLH and then to WGS84
                        // XYZ. The array is stored with index 1 as Northing, index 2 as Easting
                        // and index 0 as Elevation.
                        double[] tmpXYZ = iTransformerRef.GetWGS84XYZFromWGS84LLH(iTransformerRef.Transform(adjustedResult.Value.CoordinateLocalLLhe, CoordType.LLHGlobal));
                        addPointData.Northing = tmpXYZ[1];
                        addPointData.Elevation = tmpXYZ[0];
                        addPointData.Easting = tmpXYZ[2];
                        double[] LLH = adjustedResult.Value.CoordinateLocalLLhe.GetPosition(CoordComponentType.LLhe);
                        // The adjusted NEhe covariance is converted to LLhe using latitude LLH[1].
                        // SubMatrix trims the result, it is expanded from a lower triangle to a
                        // full symmetric matrix, and then it is converted to an XYZ covariance at
                        // the point's position.
                        SymmetricMatrix covarianceXYZ = ErrorConversion.CovarianceXYZ_From_CovarianceLLh(SymmetricMatrix.LowerTriangleToSymmetricMatrix(((Matrix)ErrorConversion.CovarianceLLhe_From_CovarianceNEhe(adjustedResult.Value.AdjustedCovarianceNEhe, LLH[1])).SubMatrix(1, 0, 1, 0)), new Vector(LLH));
                        double StdDevX = Math.Sqrt(covarianceXYZ[1, 1]);
                        double StdDevY = Math.Sqrt(covarianceXYZ[2, 2]);
                        double StdDevZ = Math.Sqrt(covarianceXYZ[0, 0]);
                        // StdDevP is the root of the sum of the three variances. For example,
                        // variances 0.0001, 0.0004 and 0.0004 give sqrt(0.0009) = 0.03.
                        double StdDevP = Math.Sqrt(covarianceXYZ[1, 1] + covarianceXYZ[2, 2] + covarianceXYZ[0, 0]);
                        // Any fixed flag marks the point as control. It is added to pointDataList
                        // with the same axis order, and pointCount grows by 2. Because the count
                        // starts at 1, two control points give m_pointCount = 5.
                        if (adjustedResult.Value.m_fixedElevation || adjustedResult.Value.m_fixedLocalHeight || adjustedResult.Value.m_fixedLocalHorizontal || adjustedResult.Value.m_fixedGlobalHeight || adjustedResult.Value.m_fixedGlobalHorizontal || adjustedResult.Value.m_fixedGridHorizontal)
                        {
                            PointData ctrlPoint = new PointData();
                            ctrlPoint.SerialNumber = adjustedResult.Value.PointSerialNumber;
                            ctrlPoint.PointName = adjustedResult.Value.PointID;
                            ctrlPoint.PointX = tmpXYZ[1];
                            ctrlPoint.PointY = tmpXYZ[2];
                            ctrlPoint.PointZ = tmpXYZ[0];
                            pointCount = pointCount + 2;
                            pointDataList.Add(ctrlPoint);
                        }
                        // Only points with no fixed flag receive standard deviations. Control
                        // points keep zeros, and the zeros also exclude them from the worst-point
                        // search below.
                        if (!adjustedResult.Value.m_fixedElevation && !adjustedResult.Value.m_fixedGridHorizontal && !adjustedResult.Value.m_fixedGlobalHeight && !adjustedResult.Value.m_fixedGlobalHorizontal && !adjustedResult.Value.m_fixedLocalHeight && !adjustedResult.Value.m_fixedLocalHorizontal)
                        {
                            // Each one-sigma value is converted to the project's confidence level
                            // before it is stored.
                            addPointData.NorthingStandardDeviation = project.Units.ConfidenceLevel.Convert(StdDevX, ErrorType.ERROR_1SIGMA);
                            addPointData.EastingStandardDeviation = project.Units.ConfidenceLevel.Convert(StdDevY, ErrorType.ERROR_1SIGMA);
                            addPointData.ElevationStdDev = project.Units.ConfidenceLevel.Convert(StdDevZ, ErrorType.ERROR_1SIGMA);
                            addPointData.Mp = project.Units.ConfidenceLevel.Convert(StdDevP, ErrorType.ERROR_1SIGMA);
                        }
                        // Keeps the free point with the largest Mp, and all three components must
                        // be nonzero. Because the test is strict, the first of several equal
                        // maxima is kept.
                        if (addPointData.NorthingStandardDeviation != 0 && addPointData.EastingStandardDeviation != 0 && addPointData.ElevationStdDev != 0 && addPointData.Mp > maxStdDev)
                        {
                            this.m_SerialNumber = addPointData.SerialNumber;
                            this.m_PointName = addPointData.PointName;
                            this.m_Northing = addPointData.Northing;
                            this.m_Easting = addPointData.Easting;
                            this.m_Elevation = addPointData.Elevation;
                            this.m_NorthingStandardDeviation = addPointData.NorthingStandardDeviation;
                            this.m_EastingStandardDeviation = addPointData.EastingStandardDeviation;
                            this.m_ElevationStdDev = addPointData.ElevationStdDev;
                            this.maxStdDev = addPointData.Mp;
                        }
                    }
                    networkResultDataList.Add(addPointData);
                }
                m_pointCount = pointCount;
            }
            

            if (toleranceVectorDataList.Count == 0)
            {
                ITransformer iTransformerRef = CSDContainer.ProvideCSDContainer(project).CSD.ITransformer;

                IDictionary<uint, GNSSData.TerraNETAdjustmentResults.AdjustedPointResult> adjustedPointResultKeyValuePairs = GNSSData.TerraNETAdjustmentResults.TerraNETResultBlock.FindTerraNETResultBlock(project).AdjustedPoints;

                // These arrays live outside the baseline loop. When an endpoint name matches no
                // adjusted point, the values from the previous baseline stay in place, or zeros
                // for the first baseline.
                double[] fromXYZBaseline = new double[3];
                double[] toXYZBaseline = new double[3];
                double[] fromXYZAdjust = new double[3];
                double[] toXYZAdjust = new double[3];
                List<GNSSData.ProcessingResults.IGNSSProcResult> gnssBaseline = this.vectorData.AllOSResults;
                foreach (GNSSData.ProcessingResults.IGNSSProcResult result in gnssBaseline)
                {
                    ToleranceVectorData observationdata = new ToleranceVectorData();
                    observationdata.ObsName = ((GNSSData.ProcessingResults.ProcessPosResult)((GNSSData.ProcessingResults.GNSSBaselineProcessResult)result)).UniqueBaselineID;
                    observationdata.FromName = ((GNSSData.ProcessingResults.ProcessPosResult)((GNSSData.ProcessingResults.GNSSBaselineProcessResult)result)).FromPointID;
                    observationdata.ToName = ((GNSSData.ProcessingResults.ProcessPosResult)((GNSSData.ProcessingResults.GNSSBaselineProcessResult)result)).ToPointID;
                    observationdata.EllipsoidDistance = ((GNSSData.ProcessingResults.ProcessPosResult)((GNSSData.ProcessingResults.GNSSBaselineProcessResult)result)).EllipsoidDistance;
                    // Sigma = CN_A * sqrt(ConstA² + ConstB² * distance²) * 0.5, where the *1 and
                    // /1 leave the values unchanged. For example, ConstA 3, ConstB 4 and distance
                    // 1 give sqrt(9 + 16) = 5, so Sigma = CN_A * 2.5.
                    observationdata.Sigma = CN_A * Math.Sqrt(Math.Pow(netWorkAdjustSettings.ConstA * 1, 2) + Math.Pow(netWorkAdjustSettings.ConstB, 2) * Math.Pow(observationdata.EllipsoidDistance / 1, 2)) * 0.5;
                    // Both endpoints are found by comparing point IDs with the baseline's From and
                    // To names. If an ID appears more than once, the last matching point wins.
                    foreach (KeyValuePair<uint, GNSSData.TerraNETAdjustmentResults.AdjustedPointResult> adjustedResult in adjustedPointResultKeyValuePairs)
                    {
                        if (observationdata.FromName == adjustedResult.Value.PointID)
                        {
                            // The pre-adjustment position is built from m_OriginalLocalLLHe, with
                            // index 1 and index 2 as the horizontal pair and index 0 as height,
                            // all marked FIXED. It goes straight to XYZ, while the adjusted
                            // position is first transformed to global LLH.
                            IResultCoordinate iLocalCoordFrm = new ResultCoordinate(CoordSystem.LLH, adjustedResult.Value.m_OriginalLocalLLHe[1], adjustedResult.Value.m_OriginalLocalLLHe[2], CoordQuality.FIXED, adjustedResult.Value.m_OriginalLocalLLHe[0], CoordQuality.FIXED, CoordComponentType.Height);
                            fromXYZBaseline = iTransformerRef.GetWGS84XYZFromWGS84LLH(iLocalCoordFrm);
                            fromXYZAdjust = iTransformerRef.GetWGS84XYZFromWGS84LLH(iTransformerRef.Transform(adjustedResult.Value.CoordinateLocalLLhe, CoordType.LLHGlobal));
                        }
                        if (observationdata.ToName == adjustedResult.Value.PointID)
                        {
                            IResultCoordinate iLocalCoordTo = new ResultCoordinate(CoordSystem.LLH, adjustedResult.Value.m_OriginalLocalLLHe[1], adjustedResult.Value.m_OriginalLocalLLHe[2], CoordQuality.FIXED, adjustedResult.Value.m_OriginalLocalLLHe[0], CoordQuality.FIXED, CoordComponentType.Height);
                            toXYZBaseline = iTransformerRef.GetWGS84XYZFromWGS84LLH(iLocalCoordTo);
                            toXYZAdjust = iTransformerRef.GetWGS84XYZFromWGS84LLH(iTransformerRef.Transform(adjustedResult.Value.CoordinateLocalLLhe, CoordType.LLHGlobal));
                        }
                    }
                    // Each delta is the adjusted vector minus the pre-adjustment vector for one
                    // axis, scaled by 1000, so a difference of 0.002 is stored as 2. The axis
                    // order matches the network section: X is index 1, Y is index 2, Z is index 0.
                    observationdata.DeltaX = ((toXYZAdjust[1] - fromXYZAdjust[1]) - (toXYZBaseline[1] - fromXYZBaseline[1])) * 1000;
                    observationdata.DeltaY = ((toXYZAdjust[2] - fromXYZAdjust[2]) - (toXYZBaseline[2] - fromXYZBaseline[2])) * 1000;
                    observationdata.DeltaZ = ((toXYZAdjust[0] - fromXYZAdjust[0]) - (toXYZBaseline[0] - fromXYZBaseline[0])) * 1000;
                    // Status is false only when all three deltas are within Sigma in magnitude.
                    // With Sigma 5 and deltas 2, -6 and 1, the -6 exceeds it, so Status is true.
                    observationdata.Status = Math.Abs(observationdata.DeltaX) <= observationdata.Sigma && Math.Abs(observationdata.DeltaZ) <= observationdata.Sigma && Math.Abs(observationdata.DeltaY) <= observationdata.Sigma ? false : true;
                    toleranceVectorDataList.Add(observationdata);

                }
                toleranceVectorDataList.Sort((x, y) => int.Parse(x.ObsName.Substring(2)) - int.Parse(y.ObsName.Substring(2)));
            }
            if (adjustBaselineResultDataList.Count ==0)
            {
                // minPPM is reset here as well, because the search below treats it as the largest
                // PPM seen so far. This holds even if the first section already ran in this call.
                minPPM = 0.0;
                List<GNSSData.ProcessingResults.IGNSSProcResult> gnssBaseline = this.vectorData.AllOSResults;
                foreach (GNSSData.ProcessingResults.IGNSSProcResult result in gnssBaseline)
                {
                    AdjustBaselineResultData gnssBaselineData = new AdjustBaselineResultData();
                    gnssBaselineData.ObservationName = ((GNSSData.ProcessingResults.ProcessPosResult)((GNSSData.ProcessingResults.GNSSBaselineProcessResult)result)).UniqueBaselineID;
                    gnssBaselineData.FromName = ((GNSSData.ProcessingResults.ProcessPosResult)((GNSSData.ProcessingResults.GNSSBaselineProcessResult)result)).FromPointID;
                    gnssBaselineData.ToName = ((GNSSData.ProcessingResults.ProcessPosResult)((GNSSData.ProcessingResults.GNSSBaselineProcessResult)result)).ToPointID;
                    gnssBaselineData.EllipsoidDistance = ((GNSSData.ProcessingResults.ProcessPosResult)((GNSSData.ProcessingResults.GNSSBaselineProcessResult)result)).EllipsoidDistance;
                    // getStdDevs returns three arrays of values for the baseline. Only index 2 of
                    // the ENh array is used, and it becomes the distance error.
                    getStdDevs((GNSSData.ProcessingResults.GNSSBaselineProcessResult)result, out double[] covCorrDeltaENh, out double[] covCorrDeltaLLH, out double[] covCorrDeltaXYZ);
                    gnssBaselineData.EllipsoidDistErr = covCorrDeltaENh[2];
                    // PPM and MSS are read from the record after its distance and distance error
                    // are set. The baseline with the strictly largest PPM fills the m_ summary
                    // fields, and the first of any ties is kept.
                    if (gnssBaselineData.PPM > minPPM)
                    {
                        m_groupName = gnssBaselineData.ObservationName;
                        m_fromName = gnssBaselineData.FromName;
                        m_toName = gnssBaselineData.ToName;
                        m_errPPM = gnssBaselineData.EllipsoidDistErr;
                        m_length = gnssBaselineData.EllipsoidDistance;
                        minPPM = gnssBaselineData.PPM;
                        m_mss = gnssBaselineData.MSS;
                    }
                    adjustBaselineResultDataList.Add(gnssBaselineData);

                }
                adjustBaselineResultDataList.Sort((x, y) => (int.Parse(x.ObservationName.Substring(2)) - int.Parse(y.ObservationName.Substring(2))));
            }

            if (adjustPointDataList.Count == 0)
            {
                IDictionary<uint, GNSSData.TerraNETAdjustmentResults.AdjustedPointResult> adjustedPointResultKeyValuePairs = GNSSData.TerraNETAdjustmentResults.TerraNETResultBlock.FindTerraNETResultBlock(project).AdjustedPoints;
                ITransformer iTransformerRef = CSDContainer.ProvideCSDContainer(project).CSD.ITransformer;

         
                double sMajorAxis, sMiniAxis, theta, kMul;
                foreach (KeyValuePair<uint, GNSSData.TerraNETAdjustmentResults.AdjustedPointResult> adjustedResult in adjustedPointResultKeyValuePairs)
                {
                    
                    // Only points with no fixed flag get an adjusted point row, so control points
                    // are absent from this list.
                    if (!adjustedResult.Value.m_fixedElevation && !adjustedResult.Value.m_fixedGridHorizontal && !adjustedResult.Value.m_fixedGlobalHeight && !adjustedResult.Value.m_fixedGlobalHorizontal && !adjustedResult.Value.m_fixedLocalHeight && !adjustedResult.Value.m_fixedLocalHorizontal)
                    {

                        AdjustPointData adjustPoint = new AdjustPointData();
                        // The error ellipse supplies the semi-major axis, the semi-minor axis and
                        // theta, which are used after the coordinate checks. The call is made
                        // before the check that can skip the point.
                        adjustedResult.Value.ErrorEllipse(out sMajorAxis, out sMiniAxis, out theta, out kMul, out kMul);
                        adjustPoint.SerialNumber = adjustedResult.Value.PointSerialNumber;
                        adjustPoint.PointName = adjustedResult.Value.PointID;
                        // A point with neither horizontal nor ellipsoidal height is skipped here,
                        // in the same way as in the network section.
                        if (!adjustedResult.Value.HasHorizontal && !adjustedResult.Value.HasEllipsHeight)
                        {
                            continue;
                        }
                        if (adjustedResult.Value.HasHorizontal)
                        {
                            // The LLhe components are read as index 1 for latitude and index 2 for
                            // longitude. PointX and PointY take the same indices from the grid
                            // coordinate.
                            adjustPoint.Latitude = adjustedResult.Value.CoordinateLocalLLhe.GetComponent(CoordComponentType.LLhe)[1];
                            adjustPoint.Longtitude = adjustedResult.Value.CoordinateLocalLLhe.GetComponent(CoordComponentType.LLhe)[2];
                            adjustPoint.PointX = adjustedResult.Value.CoordinateGridNE.GetComponent(CoordComponentType.LLhe)[1];
                            adjustPoint.PointY = adjustedResult.Value.CoordinateGridNE.GetComponent(CoordComponentType.LLhe)[2];
                        }
                        if (adjustedResult.Value.HasElevation)
                        {
                            adjustPoint.PointZ = adjustedResult.Value.CoordinateLocalLLhe.GetComponent(CoordComponentType.H)[1];
                        }
                        if (adjustedResult.Value.HasEllipsHeight)
                        {
                            adjustPoint.Height = adjustedResult.Value.CoordinateLocalLLhe.GetComponent(CoordComponentType.Height)[1];
                        }
                        // DX takes the easting deviation and DY takes the northing deviation. Each
                        // is converted from one sigma to the project confidence level and then
                        // scaled by 1000.
                        adjustPoint.DX = project.Units.ConfidenceLevel.Convert(adjustedResult.Value.EastingStandardDeviation, (ErrorType.ERROR_1SIGMA))* 1000;
                        adjustPoint.DY = project.Units.ConfidenceLevel.Convert(adjustedResult.Value.NorthingStandardDeviation, (ErrorType.ERROR_1SIGMA)) * 1000;
                        if (adjustedResult.Value.HasEllipsHeight)
                        {
                            // DZ is the root of the [0,0] entry of the adjusted NEhe covariance,
                            // and it is set only for points with ellipsoidal height.
                            adjustPoint.DZ = project.Units.ConfidenceLevel.Convert(Math.Sqrt(adjustedResult.Value.AdjustedCovarianceNEhe[0, 0]), (ErrorType.ERROR_1SIGMA)) * 1000;
                        }
                        // The ellipse axes are converted using ERROR_2SIGMA as the source error
                        // type, unlike the one-sigma DX, DY and DZ. Both axes are scaled by 1000,
                        // and theta is stored unchanged as the azimuth.
                        adjustPoint.SemiMaAxis = project.Units.ConfidenceLevel.Convert(sMajorAxis, (ErrorType.ERROR_2SIGMA)) * 1000;
                        adjustPoint.SemiMiAxis = project.Units.ConfidenceLevel.Convert(sMiniAxis, (ErrorType.ERROR_2SIGMA)) * 1000;
                        adjustPoint.Azimuth = theta;
                        adjustPointDataList.Add(adjustPoint);
                    }
                }
            }
        }
    }
}
