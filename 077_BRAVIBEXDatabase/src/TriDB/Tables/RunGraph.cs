/*
 * Row type for one point on a run's path, with x, y and z coordinates, keyed by ObjId plus PtId.
 * New points take their PtId from a static counter, which Run restarts whenever a new run begins.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BRAVIBEX.Database.TriDB.Tables
{
    public class RunGraph : DBTableObjectNoId
    {
        private static long _pointIdCounter;

        private long _pointId;

        [Obsolete("This is for (de)serialization only", true)]
        public RunGraph()
        { }

        public RunGraph(bool newRunGraph)
        {
            if (newRunGraph)
            {
                _pointId = _pointIdCounter++;
            }
        }

        [Key]
        [Column(Order = 1)]
        public long ObjId { get; set; }

        [Key]
        [Column(Order = 2)]
        public long PtId
        {
            get { return _pointId; }
            // Unlike Run_ID, setting PtId does not move the counter, so loading existing points
            // leaves the numbering of new points unchanged.
            set
            {
                _pointId = value;
            }
        }

        public double x { get; set; }
        public double y { get; set; }
        public double z { get; set; }

        public static void ResetPointCounter()
        {
            _pointIdCounter = 0;
        }

        /// <summary>
        /// Double.Epsilon is the smallest positive double, so any nonzero difference in one
        /// coordinate returns true, for example x of 1.0 against 1.0000001. A NaN coordinate makes
        /// its comparison false, and a null argument throws.
        /// </summary>
        public bool RepresentsDifferentPosition(RunGraph currentRunGraph)
        {
            return Math.Abs(x - currentRunGraph.x) > Double.Epsilon
                   || Math.Abs(y - currentRunGraph.y) > Double.Epsilon
                   || Math.Abs(z - currentRunGraph.z) > Double.Epsilon;
        }
    }
}
