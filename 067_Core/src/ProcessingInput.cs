/*
 * Bundles the inputs of one trajectory processing run into readonly fields set by a single
 * constructor. The lists are reference types, so copies of this struct share them, and
 * TrajectoryProcessor calls IncludeGaugeOffset on the shared referencePoints elements.
 */
using System.Collections.Generic;
using Brimeto.Rw.Core.Devices.IMU;
using Brimeto.Rw.Core.Devices.IMU.Processing;
using Brimeto.Rw.Core.IMU.Models.Measurements;

internal struct ProcessingInput
{
    internal readonly List<IMUPointInfo> pointInfos;
    internal readonly List<MeasuredImuPoint> measuredPoints;
    internal readonly IMUCalibration calibration;
    internal readonly double odometerScale;
    internal readonly List<DistantReferencePoint> referencePoints;
    internal readonly LevelingData[] levelingData;

    internal ProcessingInput(List<MeasuredImuPoint> measuredPoints, List<IMUPointInfo> pointInfos, IMUCalibration calibration, LevelingData[] levelingData, double odometerScale, List<DistantReferencePoint> referencePoints)
    {
        this.pointInfos = pointInfos;
        this.calibration = calibration;
        this.measuredPoints = measuredPoints;
        this.odometerScale = odometerScale;
        this.referencePoints = referencePoints;
        this.levelingData = levelingData;
    }
}
