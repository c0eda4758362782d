// Stand-in for Brimeto.Vce.Piling.PileResult of the host application's SDK: an as-built pile of a pile plan, as a piling machine recorded it.
using System;
using System.Collections.Generic;
using Brimeto.Vce.Core;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Piling
{
    public class PileResult : EntityBase
    {
        public PileResult(uint serialNumber) : base(serialNumber) { }

        /// <summary>The plan the pile was recorded in.</summary>
        public PilePlan PilePlan => GetSite() as PilePlan;

        public string SourceFileName { get; set; }
        public string MachineName { get; set; }
        public string OperatorFirstName { get; set; }
        public string OperatorLastName { get; set; }
        public string ManufacturerID { get; set; } = string.Empty;
        public string Notes { get; set; }
        /// <summary>The machine's rotation, in degrees.</summary>
        public double Rotation { get; set; }
        public bool isContinuousFlightAuger { get; set; }
        public bool isHelper { get; set; }
        public PileResult HelperPile { get; set; }
        public Point3D StartPoint { get; set; } = Point3D.Undefined;
        public Point3D EndPoint { get; set; } = Point3D.Undefined;
        public Point3D StartDrillingPoint { get; set; } = Point3D.Undefined;
        public Point3D EndDrillingPoint { get; set; } = Point3D.Undefined;
        public Point3D DisplayStartPoint { get; set; } = Point3D.Undefined;
        public Point3D DisplayEndPoint { get; set; } = Point3D.Undefined;
        public DateTime StartPilingTime { get; set; }
        public DateTime EndPilingTime { get; set; }
        public DateTime StartDrillTime { get; set; }
        public DateTime EndDrillTime { get; set; }
        public int MaxBlows { get; set; }
        public double IntervalDistance { get; set; }
        public double InitialLength { get; set; }
        public double HelperEmbeddedLength { get; set; }
        public List<DateTime> BlowTimes { get; } = new List<DateTime>();
        public List<double> BlowDepths { get; } = new List<double>();

        /// <summary>Set where a later recording replaced this one: the discard's id and the pile's place in it.</summary>
        public uint DiscardedId { get; private set; }
        public int DiscardedIndex { get; private set; }
        public bool IsDiscarded => DiscardedId != 0;

        public void Discard(uint discardId, int index)
        {
            DiscardedId = discardId;
            DiscardedIndex = index;
        }

        public void SetBlows(List<DateTime> times, List<double> depths)
        {
            BlowTimes.Clear();
            BlowTimes.AddRange(times);
            BlowDepths.Clear();
            BlowDepths.AddRange(depths);
        }

        /// <summary>The unit vector from the pile's start down to its end.</summary>
        public Vector3D DownwardVector()
        {
            var v = new Vector3D(StartPoint, EndPoint);
            v.Normalize();
            return v;
        }
    }
}
