using Brimeto.Vce.Geometry;
using System.Collections.Generic;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Segment;
using Brimeto.Vce.Geometry.PolySeg.Node;
using System;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Geometry.Region;
namespace Takeoff.Reports
{
    // class to hold the X limits and polysegs that are close to each other in X only
    // This is not a rectangular decomposition, but a simple way to break the polygons into they are close to each
    // other in X only by using the min and max of X values.
    public class TrackX
    {
        // all polysegs in this trackx
        public List<PolySeg> InputPolysegs;
        // min and max x values
        public Limits3D Limit;

        public TrackX()
        {
            InputPolysegs = new List<PolySeg>();
        }

        public void Add(PolySeg pseg)
        {
            InputPolysegs.Add(pseg);
        }

        public int Count
        {
            get { return InputPolysegs.Count; }
        }

        #region Cut & Fill
        // Break the polyseg at the given point and truncate its end back to the point nearest to maxPoint
        private PolySeg RemovePolysegToLowerPoint(PolySeg pSeg, Point3D Point, Point3D maxPoint)
        {
            Segment segment;
            Point3D point;
            double offsetFrom, offset;
            Point3D pointFrom;
            Vector3D perpVector;
            double elevDelta;
            Side side;

            pSeg.FindPointFromPoint(maxPoint, out segment, out offsetFrom, out pointFrom, out offset, out perpVector, out elevDelta, out side);

            if (segment != null)
            {
                if (offsetFrom < 0.1)
                {
                    pointFrom = segment.Node.Point;
                }
                else
                {
                    pointFrom = segment.Node.Next.Point;
                }
            }

            pSeg.ResetBreakNodeFlags(); // in case we have done this before
            while (true)
            {
                // break at the x value - take the lower bit of the polyseg only
                pSeg.Break(Point, true, out segment, out point);
                pSeg.RestartBroken();

                // truncate the end of the polyseg back to pointFrom
                while (pSeg.LastNode != null)
                {
                    Point3D last = pSeg.LastNode.Point;
                    if (Point3D.IsDuplicate2D(ref pointFrom, ref last))
                    {
                        break;
                    }
                    pSeg.Delete(pSeg.LastNode);
                }

                return pSeg;
            }
        }

        // compare - sort polysegs by X
        private int CompareX(PolySeg p1, PolySeg p2)
        {
            double x1, x2, y1, y2;
            Limits3D limits;

            limits = p1.BoundingBox;
            x1 = limits.ptMin.X;

            limits = p2.BoundingBox;
            x2 = limits.ptMin.X;

            if (x1 < x2)
            {
                return -1;
            }
            else if (x1 > x2)
            {
                return 1;
            }

            limits = p1.BoundingBox;
            y1 = limits.ptMin.Y;

            limits = p2.BoundingBox;
            y2 = limits.ptMin.Y;

            if (y1 < y2)
            {
                return -1;
            }
            else if (y1 > y2)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        // Join the polysegs of this trackX end to end in X, or return null if they don't line up
        private PolySeg CreateXSectionPolyseg(double Xcoord)
        {
            double x = double.NaN;
            List<Point3D> pointList;
            PolySeg maxPolySeg;
            Point3D point;

            // sort all polysegs by X and bottomeast Y
            InputPolysegs.Sort(CompareX);

            pointList = new List<Point3D>();

            foreach (PolySeg pseg in InputPolysegs)
            {
                if (pseg.NumberOfNodes < 2)
                {
                    continue;
                }

                // Starting value of x
                Limits3D limits = pseg.BoundingBox;
                double minx = limits.ptMin.X;

                if (double.IsNaN(x))
                {
                    x = minx;
                }

                if (minx < x - 0.01)
                {
                    // past the threshhold
                    return null;
                }
                else if (minx > x + Xcoord)
                {
                    // too far
                    return null;
                }

                limits = pseg.BoundingBox;
                x = limits.ptMax.X;

                point = pseg.FirstNode.Point;

                if (point.X > pseg.LastNode.Point.X)
                {
                    return null;
                }
                pointList.AddRange(pseg.ToPoint3DArray());
            }

            PolySeg PS = new PolySeg();

            // convert point3d array to polyseg
            PS.Add(pointList.ToArray());

            return PS;
        }

        #endregion  Cut & Fill

        #region Create X-section
        // creates a single polyseg for the trackX
        //
        // Steps:
        // 1 - Try to join the polysegs end to end in X
        // 2 - Otherwise add all polysegs to a region builder and find the left and right end points
        // 3 - Close the polysegs with a rectangle beyond the end points
        // 4 - Take the region holding a point inside the rectangle and truncate it to the end points
        private PolySeg CreateXSectionPolyseg(Boolean top, double FirstPolySegTolerance)
        {
            double active;
            Point3D minPoint, maxPoint;
            Point3D[] corners;
            PolySeg output;

            // step 1
            PolySeg firstPolyseg = CreateXSectionPolyseg(FirstPolySegTolerance);
            if (firstPolyseg != null)
            {
                return firstPolyseg;
            }

            // step 2
            RegionBuilder regionBuilder = new RegionBuilder();

            regionBuilder.LinearErrorTolerance = 0.01;
            regionBuilder.PolysegExtensionDistance = FirstPolySegTolerance;

            regionBuilder.MinimumAllowableArea = 0.25;

            // find limits using all polysegs that are close together (in X).
            minPoint = new Point3D(999999999.9, 0);
            maxPoint = new Point3D(-minPoint.X, 0);

            foreach (PolySeg polyseg in InputPolysegs)
            {
                // find limits - test only w/ closest

                for (Node node = polyseg.FirstNode; node != null; node = node.Next)
                {
                    Point3D point = node.Point;
                    double d = point.X - minPoint.X;
                    if (d < 0.25)
                    {
                        minPoint = node.Point;
                    }
                    else if (d < 1.0)
                    {
                        point = node.Point;
                        if (point.Y < minPoint.Y)
                        {
                            minPoint = node.Point;
                        }
                    }

                    d = maxPoint.X - node.Point.X;
                    if (d < 0.25)
                    {
                        maxPoint = node.Point;
                    }
                    else if (d < 1.0)
                    {
                        point = node.Point;
                        if (point.Y < maxPoint.Y)
                        {
                            maxPoint = node.Point;
                        }
                    }
                }
                regionBuilder.Add(polyseg);
            }

            // step 3
            active = (top ? Limit.ptMax.Y + 5.0 : Limit.ptMin.Y - 5.0);

            corners = new Point3D[6];
            corners[0] = minPoint;
            corners[1] = new Point3D(minPoint.X - 5.0, minPoint.Y);
            corners[2] = new Point3D(minPoint.X - 5.0, active);
            corners[3] = new Point3D(maxPoint.X + 5.0, active);
            corners[4] = new Point3D(maxPoint.X + 5.0, minPoint.Y);
            corners[5] = maxPoint;

            output = new PolySeg();
            output.Add(corners);

            regionBuilder.Add(output);

            regionBuilder.Build();

            // step 4
            Point3D startPoint = new Point3D((minPoint.X + maxPoint.X) / 2, (top ? active - 3 : active + 3));

            foreach (Region region in regionBuilder.Regions())
            {
                if (region != null)
                {
                    PolySeg polyseg = region.AreaPolyseg();
                    if (polyseg != null && polyseg.PointInPolyseg(startPoint) == PolySeg.PointInPolysegEnum.point_in)
                    {
                        if (top)
                        {
                            polyseg.Reverse();
                        }
                        return RemovePolysegToLowerPoint(polyseg, minPoint, maxPoint);
                    }
                }
            }
            return null;
        }

        private void AdjustXCoordinates(ref PolySeg xSection, PolySegNode node)
        {
            Point3D startPoint, endpoint;

            double XDistance, YDistance;

            if (node == null || node.PolySeg() == null)
            {
                return;
            }
            PolySeg polyseg = node.PolySeg();

            startPoint = polyseg.FirstNode.Point;
            endpoint = polyseg.LastNode.Point;

            XDistance = endpoint.X - startPoint.X; // get X and Y distances to determine the if the polyseg is horizontal or vertical
            YDistance = endpoint.Y - startPoint.Y;

            if (xSection == null)
            {
                if (Math.Abs(XDistance) > Math.Abs(YDistance) && XDistance < 0)
                {
                    polyseg.Reverse();
                }
            }
            else if (xSection.LastNode != null)
            {
                Point3D mid = xSection.LastNode.Point;
                double total = Line2D.Length(ref mid, ref startPoint);
                if (Line2D.Length(ref mid, ref endpoint) < total)
                {
                    polyseg.Reverse();
                }
            }

            // go through the polyseg 
            for (Node polysegNode = polyseg.FirstNode; polysegNode != null; polysegNode = polysegNode.Next)
            {
                // create a segment
                Segment segment;
                polyseg.CreateSegment(polysegNode, out segment);

                if (segment != null)
                {
                    if (xSection == null)
                    {
                        // first time
                        xSection = new PolySeg(segment);
                    }
                    else
                    {
                        xSection.Add(segment);
                    }
                }
            }

        }

        // create a single part (XSection) out of all the polysegs on the list
        public Linestring CreateXSection(IMemberManagement worldView, bool bTop, uint layer, double gapTolerance)
        {
            PolySeg xSection;
            Linestring entity;

            xSection = CreateXSectionPolyseg(bTop, gapTolerance);
            if (xSection == null)
            {
                return null;
            }

            entity = (Linestring)worldView.Add(typeof(Linestring));
            entity.Layer = layer;
            entity.Append(xSection, null, true, true);
            return entity;
        }

        #endregion  Create X-section
    }
}
