using System;
using System.Collections.Generic;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Node;
using Brimeto.Vce.Geometry.PolySeg.Segment;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Takeoff.Reports
{
    public class TrackList
    {
        // These are the tracks for the work area.
        // Each track is a List of polysegs.
        // Individual entities (polysegs in the workarea) are added to the appropriate list as they come in though the
        // add

        // join distance- polysegs within this distance are considered to be in the same track
        private double mJoinDistance;
        // all trackItems in this trackList
        private List<TrackItem> mTrackItems;

        public TrackList(double joinDistance)
        {
            mJoinDistance = joinDistance;
            mTrackItems = new List<TrackItem>();
        }

        public void Clear()
        {
            mTrackItems.Clear();
        }

        public bool Add(ISnapIn entity)
        {
            TrackItem trackItem = new TrackItem(entity);
            if (trackItem.IsValid == false)
            {
                return false;
            }

            mTrackItems.Add(trackItem);
            return true;
        }

        public int Count
        {
            get { return mTrackItems.Count; }
        }

        public bool Build(string name, List<TrackX> trackXList)
        {
            // define a region builder to combatabilize (cant' think of a better word) all the areas
            // if the areas are within a gap of each other.
            // maintain a list of the region builders, limits for closer detection and a flag of whether
            // it was used or not. Create a new track X for any ones not used.
            double step;
            double largestX;
            Vector3D variance;
            TrackX trackX;
            Limits3D limits;

            CYRAREX_ProgressBar.Title = name;
            CYRAREX_ProgressBar.Description = AssemblyContext.GetResourceString(d.l("", 61149), true);

            trackXList.Clear();

            if (mTrackItems.Count <= 0)
            {
                return false;
            }

            step = 0;
            largestX = 10;

            if (mTrackItems.Count > 0)
            {
                largestX = largestX / mTrackItems.Count;
            }

            CYRAREX_ProgressBar.SetProgress((int)step);

            variance = new Vector3D(mJoinDistance, mJoinDistance);

            // order the the polysegs so that we only have to check the row above and the one below.
            mTrackItems.Sort(CompareX);

            trackX = null;

            foreach (TrackItem trackItem in mTrackItems)
            {
                if (!trackItem.Used)
                {
                    limits = trackItem.Polyseg.BoundingBox;

                    limits.ptMin -= variance;
                    limits.ptMax += variance;

                    foreach (TrackX tx in trackXList)
                    {
                        if (tx.Limit.LimitsInLimits(ref limits, false) != IntersectXYEnum.none)
                        {
                            tx.Add(trackItem.Polyseg);
                            tx.Limit.ExpandToLimits(trackItem.Polyseg.BoundingBox);

                            trackItem.Used = true;

                            step += largestX;
                            break;
                        }
                    }
                    // not used? Create a new tracking list
                    if (!trackItem.Used)
                    {
                        trackX = new TrackX();
                        trackX.Add(trackItem.Polyseg);
                        trackXList.Add(trackX);
                        trackItem.Used = true;

                        trackX.Limit = trackItem.Polyseg.BoundingBox;
                        step += largestX;
                    }
                }
            }

            if (trackXList.Count <= 0)
            {
                return false;
            }

            // Expand the detetction, so that if an entity is sitting halfway inside a track, it will be added to the track
            for (int i = 0; i < trackXList.Count; i++)
            {
                TrackX tX = trackXList[i];
                if (tX.Count == 0)
                {
                    continue;
                }

                limits = tX.Limit;
                for (int j = 0; j < trackXList.Count; j++)
                {
                    TrackX tXj = trackXList[j];

                    if (j == i)
                        continue;

                    if (tXj.Count == 0)
                        continue;

                    if (tXj.Limit.LimitsInLimits(ref limits, false) != IntersectXYEnum.none)
                    {
                        foreach (PolySeg polySeg in tXj.InputPolysegs)
                        {
                            tX.Add(polySeg);
                        }
                        tXj.InputPolysegs.Clear();
                    }
                }
            }

            // move to progress
            {
                if (CYRAREX_ProgressBar.Cancelled)
                {
                    return false;
                }
            }

            // eliminate the ones with only 1 member or no members
            for (int i = trackXList.Count - 1; i >= 0; i--)
            {
                if (trackXList[i].Count <= 1)
                {
                    trackXList.RemoveAt(i);
                }
            }

            if (trackXList.Count <= 0)
            {
                return false;
            }

            // move to progress
            {
                if (CYRAREX_ProgressBar.Cancelled)
                {
                    return false;
                }
            }

            return true;
        }

        public int CompareX(TrackItem t1, TrackItem t2)
        {
            double x1, x2, y1, y2;
            Limits3D limits;

            limits = t1.Polyseg.BoundingBox;
            x1 = limits.ptMin.X;

            limits = t2.Polyseg.BoundingBox;
            x2 = limits.ptMin.X;

            if (x1 < x2)
            {
                return -1;
            }
            else if (x1 > x2)
            {
                return 1;
            }

            limits = t1.Polyseg.BoundingBox;
            y1 = limits.ptMin.Y;

            limits = t2.Polyseg.BoundingBox;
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

    }
}
