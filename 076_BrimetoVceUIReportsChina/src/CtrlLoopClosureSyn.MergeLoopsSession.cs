using System.Collections;
using System.Collections.Generic;
using Brimeto.Geodetic.Math;
using Brimeto.Vce.Data.RawData;

namespace Brimeto.Vce.UI.ReportsChina
{
    public partial class CtrlLoopClosureSyn
    {
        // The rest of MergeLoopsSession, which no file holds (written from its caller DetermineLoopClosure): a closed path of
        // vectors becomes a path of the current loop.
        private partial class MergeLoopsSession
        {
            /// <summary>
            /// Sums the vectors of a closed path, each taken in its direction along the path, into one path of the current loop:
            /// its length, its misclosure (X, Y, Z, horizontal, vertical, 3D), the misclosure in parts per million of the length,
            /// and the loop's sigma from the criteria (constant A and PPM of the mean vector length).
            /// </summary>
            private void AddLoopResult(IList vectorPaths)
            {
                Loop.SinglePathInfo path = m_LoopClosureCollection.CreateSinglePathInfo();
                List<string> names = new List<string>();
                double length = 0.0, deltaX = 0.0, deltaY = 0.0, deltaZ = 0.0;

                foreach (LoopVector loopVector in vectorPaths)
                {
                    RTKVector vector = loopVector.vector;
                    double vectorLength = System.Math.Sqrt(vector.DeltaXGround * vector.DeltaXGround + vector.DeltaYGround * vector.DeltaYGround + vector.DeltaZGround * vector.DeltaZGround);

                    Loop.SinglePathInfo.VectorData vectorData = path.CreateLoopClosureVector();
                    vectorData.VectorSerial = vector.SerialNumber;
                    vectorData.VectorName = loopVector.from_point.PointID + "-" + loopVector.to_point.PointID;
                    vectorData.RMS = vector.RMS;
                    vectorData.VectorLength = vectorLength;
                    vectorData.StartTime = new GPSTime(vector.StartTimeUTC);
                    vectorData.EndTime = new GPSTime(vector.EndTimeUTC);
                    vectorData.FromPointName = loopVector.from_point.PointID;
                    vectorData.FromPointSerial = loopVector.from_point.SerialNumber;
                    vectorData.ToPointName = loopVector.to_point.PointID;
                    vectorData.ToPointSerial = loopVector.to_point.SerialNumber;
                    path.AddVector(vectorData);

                    names.Add((loopVector.direction > 0 ? loopVector.from_point : loopVector.to_point).PointID);
                    length += vectorLength;
                    deltaX += loopVector.direction * vector.DeltaXGround;
                    deltaY += loopVector.direction * vector.DeltaYGround;
                    deltaZ += loopVector.direction * vector.DeltaZGround;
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
                double meanLength = vectorPaths.Count > 0 ? length / vectorPaths.Count : 0.0;
                double ppmPart = m_LoopClosureCollection.CriteriaPPM * 1.0e-6 * meanLength;
                path.Sigma = System.Math.Sqrt(m_LoopClosureCollection.CriteriaConstA * m_LoopClosureCollection.CriteriaConstA + ppmPart * ppmPart);

                m_LoopClosureCollection.AddResults(path);
            }
        }
    }
}
