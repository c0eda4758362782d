using System.Collections;
using System.Collections.Generic;
using Brimeto.Geodetic.Math;

namespace Brimeto.Vce.UI.ReportsChina
{
    public partial class CtrlLoopClosureAsy
    {
        // The rest of LoopFinder, which no file holds (written from its caller FindLoops): a closed path of vectors becomes a path
        // of the current loop.
        private partial class LoopFinder
        {
            /// <summary>
            /// Sums the vectors of a closed path, each taken in its direction along the path, into one path of the current loop:
            /// its length, its misclosure (X, Y, Z, horizontal, vertical, 3D), the misclosure in parts per million of the length,
            /// and the loop's sigma from the criteria (constant A and PPM of the mean vector length).
            /// </summary>
            private void ProcessLoop(IList pathSoFar)
            {
                BestFitLoopData.SinglePathInfo path = m_LoopData.CreateSinglePathInfo();
                List<string> names = new List<string>();
                double length = 0.0, deltaX = 0.0, deltaY = 0.0, deltaZ = 0.0;

                foreach (VectorDir vectorDir in pathSoFar)
                {
                    Brimeto.Vce.Data.RawData.RTKVector vector = vectorDir.vector;
                    double vectorLength = System.Math.Sqrt(vector.DeltaXGround * vector.DeltaXGround + vector.DeltaYGround * vector.DeltaYGround + vector.DeltaZGround * vector.DeltaZGround);

                    BestFitLoopData.SinglePathInfo.VectorData vectorData = path.CreateLoopClosureVector();
                    vectorData.VectorSerial = vector.SerialNumber;
                    vectorData.VectorName = vectorDir.from_point.PointID + "-" + vectorDir.to_point.PointID;
                    vectorData.RMS = vector.RMS;
                    vectorData.VectorLength = vectorLength;
                    vectorData.StartTime = new GPSTime(vector.StartTimeUTC);
                    vectorData.EndTime = new GPSTime(vector.EndTimeUTC);
                    vectorData.FromPointName = vectorDir.from_point.PointID;
                    vectorData.FromPointSerial = vectorDir.from_point.SerialNumber;
                    vectorData.ToPointName = vectorDir.to_point.PointID;
                    vectorData.ToPointSerial = vectorDir.to_point.SerialNumber;
                    path.AddVector(vectorData);

                    names.Add((vectorDir.direction > 0 ? vectorDir.from_point : vectorDir.to_point).PointID);
                    length += vectorLength;
                    deltaX += vectorDir.direction * vector.DeltaXGround;
                    deltaY += vectorDir.direction * vector.DeltaYGround;
                    deltaZ += vectorDir.direction * vector.DeltaZGround;
                }

                path.PathName = string.Join("-", names.ToArray());
                path.LoopLength = length;
                path.DeltaX = deltaX;
                path.DeltaY = deltaY;
                path.DeltaZ = deltaZ;
                path.DeltaHorizontal = System.Math.Sqrt(deltaX * deltaX + deltaY * deltaY);
                path.DeltaVertical = deltaZ;
                path.Delta3D = System.Math.Sqrt(deltaX * deltaX + deltaY * deltaY + deltaZ * deltaZ);
                path.PPM = length > 0.0 ? path.Delta3D / length * 1.0e6 : 0.0;
                double meanLength = pathSoFar.Count > 0 ? length / pathSoFar.Count : 0.0;
                double ppmPart = m_LoopData.CriteriaPPM * 1.0e-6 * meanLength;
                path.Sigma = System.Math.Sqrt(m_LoopData.CriteriaConstA * m_LoopData.CriteriaConstA + ppmPart * ppmPart);

                m_LoopData.AddResults(path);
            }
        }
    }
}
