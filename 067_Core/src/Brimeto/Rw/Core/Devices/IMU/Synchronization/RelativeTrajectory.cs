/*
 * Joins measurement segments into one continuous trajectory. The constructor keeps only start and
 * stop points. Compute pairs each start point with the stop point before it and stores two things
 * for each pair: the rotation that turns the start's forward direction onto the stop's, and the
 * odometer gaps between them. ApplyCorrections then walks the segments in order and applies to
 * every data point the rotation and odometer shifts accumulated from all earlier joints.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

using Brimeto.Rw.Core.Devices.IMU.Processing;
using Brimeto.Rw.Core.IMU.Models.Measurements;
using Brimeto.Rw.Core.VectorMath;


namespace Brimeto.Rw.Core.Devices.IMU.Synchronization
{
  public class RelativeTrajectory
  {
    /// <summary>
    /// Kept in input order; ApplyCorrections reads index (i + 1) * 2 as the start point of segment
    /// i + 1, so the list is expected to alternate start, stop.
    /// </summary>
    private readonly List<MeasuredImuPoint> _startEndPoints;
    /// <summary>
    /// These three maps are keyed by start point number and filled only by Compute.
    /// </summary>
    private readonly Dictionary<string, Matrix3D> _PointToPoint;
    private readonly Dictionary<string, double> _OdoStart;
    private readonly Dictionary<string, double> _OdoStop;

    public RelativeTrajectory(IEnumerable<MeasuredImuPoint> startEndPoints)
    {
      _OdoStart = new Dictionary<string, double>();
      _OdoStop = new Dictionary<string, double>();

      _startEndPoints = startEndPoints.Where(a => a.Type == MeasurementPointType.StartPoint || a.Type == MeasurementPointType.StopPoint).ToList();
      _PointToPoint = new Dictionary<string, Matrix3D>();
      Compute();
    }

    public void ApplyCorrections(List<List<TrolleyIMUDataPoint>> dataList)
    {
      if (!_PointToPoint.Any())
      {
        return;
      }

      if (dataList == null)
      {
        return;
      }

      Matrix3D rotation = Matrix3D.Identity;
      // fromS accumulates gaps of the unmodified odometer, offset those of the modified one.
      double fromS = 0d;
      double offset = 0d;
      for (int i = 0; i < dataList.Count; i++)
      {
        foreach (var el in dataList[i])
        {
          el.RotateCoordinates(rotation);
          el.ModifiedOdometer += offset;
          el.UnmodifiedOdometer += fromS;
        }

        // The last segment has no following start point, so nothing is accumulated after it.
        if (i >= dataList.Count - 1) continue;
        rotation *= _PointToPoint[_startEndPoints[(i + 1) * 2].PointNo];
        fromS += _OdoStart[_startEndPoints[(i + 1) * 2].PointNo];
        offset += _OdoStop[_startEndPoints[(i + 1) * 2].PointNo];
      }
    }

    private void Compute()
    {
      MeasuredImuPoint start = null;
      foreach (var point in _startEndPoints)
      {
        if (point.Type == MeasurementPointType.StopPoint)
        {
          start = point;
          continue;
        }

        Matrix3D matrix;

        // A start point before any stop point has no predecessor and gets no entry.
        if (start == null) continue;
        if (_PointToPoint.ContainsKey(point.PointNo))
        {
          throw new InvalidDataException(LocalizedStrings.GetString(9108));
        }

        var angleChange = start.DirectionForward.Angle(point.DirectionForward);
        // 0.17 rad is about 9.7 degrees; a larger turn across a joint is rejected.
        if (angleChange > 0.17)
        {
          throw new InvalidDataException(string.Format(NumberFormatInfo.InvariantInfo,
            LocalizedStrings.GetString(9159),
            angleChange * 180 / System.Math.PI, start.PointNo, point.PointNo));
        }

        matrix = IMUDataSynchronization.ComputeDirectionRotation(point.DirectionForward, start.DirectionForward);
        _PointToPoint.Add(point.PointNo, matrix);
        // Stop minus start; ApplyCorrections adds these differences to the odometers of all later
        // segments.
        _OdoStart.Add(point.PointNo, start.Odometer - point.Odometer);
        _OdoStop.Add(point.PointNo, start.IMUData.ModifiedOdometer - point.IMUData.ModifiedOdometer);
      }
    }
  }
}
