using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brimeto.Rw.Core.Devices.IMU;
using Brimeto.Rw.Core.Devices.IMU.Processing;
using Brimeto.Rw.Core.Devices.IMU.Synchronization;
using Brimeto.Rw.Core.VectorMath;

/// <summary>
/// Class that holds the matrix and the scale for each segmented calibration part.
/// </summary>
internal class RailAlignment
{
    /// <summary>
    /// Working copies of the reference points; calibration moves and rotates these, so the caller's
    /// list is never changed by Align.
    /// </summary>
    private readonly List<DistantReferencePoint> referencePoints;
    private Matrix3D[] imuCalibrationMatrix;
    private double[] imuCalibrationScaleX;
    /// <summary>
    /// Position that will serve as center of rotation for the IMU position correction.
    /// </summary>
    public Vector3D Offset;
    /// <summary>
    /// The caller's original points, used only to report the uncorrected pairs in the line
    /// statistics.
    /// </summary>
    private readonly List<DistantReferencePoint> m_referencePoints;

    internal RailAlignment(List<DistantReferencePoint> referencePoints)
    {
        this.m_referencePoints = referencePoints;
        this.referencePoints = referencePoints.Select(dp => dp.Clone()).ToList();
    }

    /// <summary>
    /// Precondition: at least one reference point, otherwise InvalidDataException. With one point
    /// only the offset is set and no partition arrays are created.
    /// </summary>
    internal void Align(bool leftIMU, bool isFirstIMU)
    {
        if (!referencePoints.Any())
        {
            throw new InvalidDataException("Unable to calibrate using an empty list of reference points");
        }
        //If there is only one reference point, set the center of rotation as that point.
        if (referencePoints.Count == 1)
        {
            SetCalibrationCenterOfRotationToReferencePoint();
        }
        //Otherwise, calibrate the IMU data
        else
        {
            CalibrateIMU(leftIMU, isFirstIMU);
        }
    }

    /// <summary>
    /// If only one reference point is available for calibration, set the center of rotation to this point.
    /// </summary>
    private void SetCalibrationCenterOfRotationToReferencePoint()
    {
        Offset = (Vector3D)referencePoints.First().ReferencePoint;
    }

    /// <summary>
    /// Do the IMU calibration for all reference points.
    /// </summary>
    /// <param name="leftIMU">When set, the scale of each partition is kept at 1.</param>
    /// <param name="isFirstIMU">When set, the matrix of each partition is kept at identity.</param>
    private void CalibrateIMU(bool leftIMU, bool isFirstIMU)
    {
        this.Offset = new Vector3D(0, 0, 0);

        // One partition per pair of consecutive reference points, so N points give N - 1 matrices
        // and scales.
        int numPartitions = referencePoints.Count - 1;
        imuCalibrationMatrix = new Matrix3D[numPartitions];
        imuCalibrationScaleX = new double[numPartitions];

        // Left rail inner edge of the first point before any correction, used as the base that the
        // first partition's scale and rotation are applied to.
        var ImuKdlMinDistance = referencePoints[0].GetIMULeftRailInnerEdge();

        for (int partitionIndex = 0; partitionIndex < numPartitions; partitionIndex++)
        {
            int currentIter = 0;
            Matrix3D currentMatrix = Matrix3D.Identity;
            double currentScale = 1;

            double currentError = double.MaxValue;

            // Vectors from this partition's start edge to every later edge, built before any
            // rotation in this partition. Entry k points to reference point k + 1.
            var totalTrans = CreateTransls(referencePoints, partitionIndex);

            // Repeats the correction until the two end points' summed residual falls to 0.0001 or
            // below, with at most 20 passes.
            while (currentError > 0.0001 && currentIter < 20)
            {
                DistantReferencePoint[] dataPoints = { referencePoints[partitionIndex], referencePoints[partitionIndex + 1] };
                IMUDataSynchronization.ComputeLinearCorrections(dataPoints, out var matrix, out double scale, out Vector3D translation);

                //Ignore position correction if not on the first IMU calibration section
                if (partitionIndex == 0)
                {
                    // The translation is applied to every point, not only this pair, so later
                    // partitions start from positions that are already shifted.
                    foreach (var p in referencePoints)
                    {
                        p.IMUData.Position += translation;
                    }

                    this.Offset += translation;
                }

                for (int i = partitionIndex; i < referencePoints.Count; i++)
                {
                    //Rotate all points after, including, the first point
                    if (i == partitionIndex)
                    {
                        Point3D startPoint = referencePoints[partitionIndex].GetIMULeftRailInnerEdge();
                        referencePoints[partitionIndex].IMUData.RotateCoordinates(matrix);

                        //If we are doing the first calibration of IMU that starts at 0, 0, 0, 
                        // then don't translate the IMU position to its center of rotation
                        if (partitionIndex == 0 && startPoint.Distance(new Point3D(0, 0, 0)) > 0)
                        {
                            // The start point is moved relative to the original first edge, scaled
                            // and rotated, then moved back. For example, scale 1.001 on an edge at
                            // 1000 m moves the start by 1 m.
                            startPoint -= ImuKdlMinDistance;
                            ImuKdlMinDistance = scale * matrix * ImuKdlMinDistance;
                            startPoint += ImuKdlMinDistance;
                        }
                        referencePoints[partitionIndex].IMUData.Position = startPoint;
                    }
                    //Relative position is based off of leftmost Kdl
                    else
                    {
                        referencePoints[i].IMUData.RotateCoordinates(matrix);
                        // The stored offset is scaled and rotated cumulatively, so each pass
                        // builds on the previous passes and never restarts from the raw offset.
                        totalTrans[i - 1] = scale * matrix * totalTrans[i - 1];
                        // Later points are placed by offset from this partition's start edge, so
                        // the whole remaining line moves rigidly with the start.
                        referencePoints[i].IMUData.Position = referencePoints[partitionIndex].GetIMULeftRailInnerEdge() + totalTrans[i - 1];
                    }
                }

                // Matrices are left-multiplied, so the latest pass is applied last. For the first
                // IMU the matrix stays identity and for the left IMU the scale stays 1, even
                // though the points themselves are still corrected.
                currentMatrix = isFirstIMU ? currentMatrix : matrix * currentMatrix;
                currentScale = leftIMU ? currentScale : currentScale * scale;

                currentIter = currentIter + 1;
                currentError = dataPoints.Sum(p => p.ResidualError.Length());
            }

            imuCalibrationMatrix[partitionIndex] = currentMatrix;
            imuCalibrationScaleX[partitionIndex] = currentScale;
        }
    }

    /// <summary>
    /// Gets the statistical information for each partition calibration.
    /// </summary>
    /// <returns>List with information of every partition calibrated</returns>
    internal List<IMULineStatistics> BuildLineStatistics()
    {
        int numMatrixes = referencePoints.Count;

        //No partitions when there is only one reference point
        if (numMatrixes == 1)
        {
            // One reference point means no partitions, so this returns null rather than an empty
            // list.
            return null;
        }

        var result = new List<IMULineStatistics>();
        for (int i = 0; i < imuCalibrationScaleX.Length; ++i)
        {
            result.Add(new IMULineStatistics(imuCalibrationMatrix[i], imuCalibrationScaleX[i], new DistantReferencePoint[] { m_referencePoints[i], m_referencePoints[i + 1] }));
        }
        return result;
    }

    internal static void ApplyCorrections(List<TrolleyIMUDataPoint> data, RailAlignment allImuCalibrations)
    {
        if (allImuCalibrations.referencePoints.Count < 2)
        {
            return;
        }

        //Index tells the calibration for which part of the road is relevant
        int index = 1;
        // The first partition's matrix is applied from the start. Each time a reference timestamp
        // is passed, the next matrix is left-multiplied on, so later data gets every earlier
        // rotation.
        Matrix3D transformationMatrix = allImuCalibrations.imuCalibrationMatrix[0];
        var oldOdometer = new List<double>();

        // NaN marks that the odometer anchor for the current partition is not yet known. It is set
        // on the first measurement after each switch.
        double localModifiedOdometer = double.NaN;

        foreach (var measurement in data)
        {
            var imuCal = allImuCalibrations.referencePoints[index].IMUData;

            //Update calibration matrixes that are going to be used when several calibrations
            if (measurement.TimeStamp > imuCal.TimeStamp)
            {
                //If the current calibration is the last in the IMU data, dont move to next calibration after it.
                if (index != allImuCalibrations.referencePoints.Count - 1)
                {
                    transformationMatrix = allImuCalibrations.imuCalibrationMatrix[index] * transformationMatrix;

                    localModifiedOdometer = double.NaN;
                    index++;
                }

            }

            //Since the calibration matrix is local, we must find a local modified odometer
            if (double.IsNaN(localModifiedOdometer))
            {
                // The anchor is itself rescaled by all earlier partitions before it is recorded.
                // Because of this, each scale acts only on the distance travelled since its own
                // section start.
                localModifiedOdometer = allImuCalibrations.UpdateModifiedOdometer(oldOdometer, measurement.ModifiedOdometer);
                oldOdometer.Add(localModifiedOdometer);
            }

            measurement.RotateCoordinates(transformationMatrix);

            measurement.ModifiedOdometer = allImuCalibrations.UpdateModifiedOdometer(oldOdometer, measurement.ModifiedOdometer);
            // The old position no longer matches the rotated data, so it is marked undefined for
            // recomputation.
            measurement.Position = Point3D.Undefined;
        }
    }

    private double UpdateModifiedOdometer(List<double> oldModifiedOdometers, double currentmodifiedOdometer)
    {
        int calibration = 0;
        //Go though every calibration section
        foreach (double oldmodifiedOdometer in oldModifiedOdometers)
        {
            //Update the modified odometer according to the partial scale
            currentmodifiedOdometer = this.imuCalibrationScaleX[calibration] * (currentmodifiedOdometer - oldmodifiedOdometer) + oldmodifiedOdometer;
            calibration++;
        }

        return currentmodifiedOdometer;
    }

    private static List<Vector3D> CreateTransls(List<DistantReferencePoint> dp, int startPos)
    {
        var translations = new List<Vector3D>();
        for (int i = 0; i < dp.Count - 1; i++)
        {
            //Find translation between the start Kdl and the next Kdl
            translations.Add(new Vector3D(dp[startPos].GetIMULeftRailInnerEdge(), dp[i + 1].GetIMULeftRailInnerEdge()));
        }

        return translations;
    }
}
