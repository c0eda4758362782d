/*
 * Row type for a run, keyed by the string Run_GUID, that also hands out sequential integer Run_IDs
 * from a static counter shared by every Run. Creating a run with newRun true restarts RunGraph
 * point numbering, so point ids count from zero again within each new run. ResetRunId restarts
 * both counters.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace BRAVIBEX.Database.TriDB.Tables
{
    public class Run : DBTableObjectNoId
    {
        /// <summary>
        /// Shared by all instances; the constructors never lower it, and the Run_ID setter only
        /// raises it.
        /// </summary>
        private static int _runIdCounter;

        private int _runId;

        /// <summary>
        /// Passing true to Obsolete makes any direct call a compile error, while code that creates
        /// instances by reflection can still use this constructor; it sets nothing, so Run_GUID
        /// stays null and Run_ID stays 0 until properties are assigned.
        /// </summary>
        [Obsolete("This is for (de)serialization only", true)]
        public Run()
        {}

        /// <summary>
        /// A new GUID is assigned every time; with newRun false, Run_ID stays 0 and neither counter
        /// changes. With true and the counter at 3, the run gets id 3 and the counter becomes 4,
        /// which the setter's Math.Max then keeps.
        /// </summary>
        public Run(bool newRun)
        {
            Run_GUID = Guid.NewGuid().ToString("B").ToUpper(); //B the value will include the hyphens and enclosing braces.
            if (newRun)
            {
                RunGraph.ResetPointCounter();
                Run_ID = _runIdCounter++;
                CoveredDist = 0;
            }
        }

        [Key]
        public string Run_GUID { get; set; }

        public int Run_ID
        {
            get { return _runId; }
            set
            {
                _runId = value;
                // Setting the id moves the counter past the highest seen id, so the next new run
                // gets a higher one.
                _runIdCounter = Math.Max(_runId + 1, _runIdCounter);
            }
        }

        public int G3D_Reserved { get; set; }
        public string RunName { get; set; }
        public int Status { get; set; }
        public double CoveredDist { get; set; }
        public string Path { get; set; }
        public DateTime TimestampStart { get; set; }
        public DateTime TimestampStop { get; set; }
        public double UTCTimeStart { get; set; }
        public double UTCTimeStop { get; set; }
        public string SystemMissionID { get; set; }

        /// <summary>
        /// After this reset, ids of runs loaded later push the counter back up through the setter.
        /// </summary>
        public static void ResetRunId()
        {
            _runIdCounter = 0;
            RunGraph.ResetPointCounter();
        }
    }
}
