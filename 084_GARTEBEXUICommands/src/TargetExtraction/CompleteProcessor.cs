using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Brimeto.Vce.Geometry;

namespace GARTEBEX.UI.Commands.TargetExtraction
{
  /// <summary>
  /// Provides functions to extract the most accurate shape from the given point cloud.
  /// And it is used for rectangle and circle extractions
  /// </summary>
  public static class CompleteProcessor<TParam>
  {
    /// <summary>
    /// Steps through every increasing combination of nselect indices from 0 to npoints in
    /// lexicographic order.
    /// </summary>
    private class PointIndexCombinationCounter
    {
      private int[] m_counter;   // array of indices

      public int[] Indices
      {
        get
        {
          return m_counter;
        }
      }

      private int m_maxIndex = -1;

      public PointIndexCombinationCounter( int npoints, int nselect )
      {
        // npoints is the highest allowed index, not a count; Process passes Length - 1.
        m_maxIndex = npoints;
        int[] arr = new int[nselect];
        for (int i = 0; i < arr.Length; i++)
        {
          // The first combination is 0, 1, ..., nselect - 1.
          arr[i] = i;
        }
        m_counter = arr;
      }

      private void UpdateFollowingCounters( int counterindex, int prevelement )
      {
        m_counter[counterindex] = prevelement;
        if (counterindex + 1 < m_counter.Length)
        {
          UpdateFollowingCounters( counterindex + 1, prevelement + 1 );
        }
      }

      private bool _CountUp( int counterindex )
      {
        if (counterindex < 0 || counterindex >= m_counter.Length) return false;
        // Slot k may hold at most maxIndex - (length - 1 - k), leaving room for the higher slots;
        // e.g. maxIndex 4 with 3 slots caps them at 2, 3, 4.
        if (m_counter[counterindex] + 1 > (m_maxIndex - m_counter.Length + counterindex + 1))
        {
          // retry incrementing next(upper) counter
          return _CountUp( counterindex - 1 );
        }
        else
        {
          // After a slot is incremented, every later slot is reset to consecutive values, e.g.
          // 0,3,4 becomes 1,2,3.
          m_counter[counterindex]++;
          if (counterindex + 1 < m_counter.Length)
          {
            this.UpdateFollowingCounters( counterindex + 1, m_counter[counterindex] + 1 );
          }
        }
        return true;
      }

      /// <summary>
      /// Count up indices
      /// </summary>
      /// <returns>false: overflowed, true: no overflow</returns>
      public bool Countup()
      {
        // Returns false once slot 0 can no longer be incremented, which ends the enumeration.
        return _CountUp( m_counter.Length - 1 );
      }
    }
    private static IEnumerable<Point3D> ExtractPoints( Point3D[] points, int[] indices )
    {
      foreach (int index in indices)
      {
        yield return points[index];
      }
    }


    /// <summary>
    /// Evaluate all sets of points and pick the most accurate set as the result.
    /// 
    /// This function returns the most accurate TParam in resultParam by 
    /// enumerating all possible subsets of points in the given point array and
    /// evaluate the accuracy by calling funcComputeParam to get a candidate for the answer
    /// and passing the candidate and a specific group of points to funcEvaluatePoints to evaluate the accuracy.
    /// 
    /// </summary>
    /// <param name="pointArray">All points to be evaluated. Must include the points for the answer</param>
    /// <param name="numOfExtraction">Nubmer of points to be used to generate one TParam element</param>
    /// <param name="numOfLeastNeededPoints">Nubmer of points which must be included. </param>
    /// <param name="resultParam">Result of evaluation</param>
    /// <param name="funcComputeParam">Function for generating TParam from Point3D array</param>
    /// <param name="funcEvaluatePoints">Function for evaluating accuracy of a generated TParam element with all points used in the TParam generation</param>
    public static bool Process( Point3D[] pointArray, int numOfExtraction, int numOfLeastNeededPoints, ref TParam resultParam, ref PresumedAccuracyInfo resultAccuracy, Func<Point3D[], TParam> funcComputeParam, Func<TParam, Point3D[], double> funcEvaluatePoints)
    {
      // Every combination needs numOfExtraction points, so fewer input points cannot yield a
      // candidate.
      if (pointArray.Length < numOfExtraction) return false;

      Point3D[] finalEvaluatedPoints = null;

      // Passing Length - 1 makes the counter's upper bound the last valid array index.
      PointIndexCombinationCounter indicesCounter = new PointIndexCombinationCounter( pointArray.Length - 1, numOfExtraction );
      do
      {
        Point3D[] pointSet = CompleteProcessor<TParam>.ExtractPoints( pointArray, indicesCounter.Indices ).ToArray();
        TParam param = funcComputeParam( pointSet );

        // Points that are invalid for the candidate do not contribute to the result.
        List<Point3D> validPoints = new List<Point3D>( pointArray.Length );
        foreach (Point3D point in pointArray)
        {
          // Each point is tested alone; a NaN from the evaluator means the point does not fit this
          // candidate.
          if (!double.IsNaN( funcEvaluatePoints( param, new Point3D[] { point } ) ))
          {
            validPoints.Add( point );
          }
        }

        if (validPoints.Count >= numOfLeastNeededPoints)
        {
          Point3D[] evaluatedPoints = validPoints.ToArray();
          // The shape is fitted again from all points that fit the candidate, not only from the
          // sampled subset.
          param = funcComputeParam( evaluatedPoints );
          double evaluatedValue = funcEvaluatePoints( param, evaluatedPoints );
          if (!double.IsNaN( evaluatedValue ))
          {
            PresumedAccuracyInfo presumedAccuracy = new PresumedAccuracyInfo();
            presumedAccuracy.EvaluatedValue = evaluatedValue;
            presumedAccuracy.NumberOfEvaluatedPoints = evaluatedPoints.Length;
            presumedAccuracy.NumberOfPoints = pointArray.Count();
            // The first valid result is always taken; later ones replace it only if the comparer
            // ranks them lower.
            if (finalEvaluatedPoints == null || ExtractionUtil.ComparePresumedAccuracyInfo( presumedAccuracy, resultAccuracy ) < 0)
            {
              // update the final answer
              resultParam = param;
              resultAccuracy = presumedAccuracy;
              finalEvaluatedPoints = evaluatedPoints;
            }
          }
        }
      } while (indicesCounter.Countup());

      if (finalEvaluatedPoints != null)
      {
        // Evaluated points are attached only at the end, to the winning result.
        resultAccuracy.EvaluatedPoints = finalEvaluatedPoints;
      }

      // False if no combination produced enough valid points with a non-NaN evaluation.
      return finalEvaluatedPoints != null;
    }

  }
}
