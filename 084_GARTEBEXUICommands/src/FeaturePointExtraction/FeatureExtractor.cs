/*
 * Stores row points as TransformPoint pairs and finds the nearest one to a target, while
 * subclasses handle cross-section points, analysis and results through the abstract members.
 * AddVerticalPoint must fill the list before GetNearestPoint can return anything.
 */
using System.Collections.Generic;

using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.PointCloudIntegration;

namespace GARTEBEX.UI.Commands.FeaturePointExtraction
{
    abstract class FeatureExtractor
    {

        protected List<TransformPoint> m_RowPoints;

        public FeatureExtractor()
        {
            m_RowPoints = new List<TransformPoint>();
        }

        public void AddVerticalPoint(PointInfo pi, Point3D p)
        {
            m_RowPoints.Add(new TransformPoint(pi, p));
        }

        public abstract FeatureExtractor[] CreateArray(int size);
        public abstract FeatureExtractor CreateNew();
        public abstract void AddCrossSectionPoint(PointInfo pi, Point3D p);
        public abstract void Analyse();
        public abstract TransformPoint GetResult(int j, FeatureExtractor[] cbs, out Point3D[] hPoints);


        /// <summary>
        /// With useACC true only points with X at or above the target's X count, otherwise only
        /// those at or below; e.g. target X=5, point X=7 counts only when useACC is true.
        /// </summary>
        public TransformPoint GetNearestPoint(Point3D target, double dMax, bool useACC)
        {
            double distance = 10000.0;
            TransformPoint best = null;
            foreach (TransformPoint s in m_RowPoints)
            {
                Point3D tp = s.TPoint;// get Point3D
                if (useACC == false || tp.X - target.X >= 0)
                {
                    if (useACC == true || tp.X - target.X <= 0)
                    {
                        double def = Point3D.Distance2D(ref target, ref tp); // calculate horizontal distance between the given point and the row point
                        if (def < distance)  // And save closest one
                        {
                            distance = def;
                            best = s;
                        }
                    }
                }

            }
            // A best distance exactly equal to dMax returns null, as does an empty or fully
            // filtered list; ties keep the earliest point.
            if (distance < dMax)
            {
                return best;
            }
            else
            {
                return null;
            }
        }

    }
}
