/*
 * Row type that links a run, a device and an install parameter set, by their GUID strings, to a
 * data file, keyed by RDD_GUID. Like Run, it numbers new instances from a static counter that
 * loaded ids push upward, but it has no reset method and touches no other counter.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace BRAVIBEX.Database.TriDB.Tables
{
    public class RunDeviceData : DBTableObjectNoId
    {
        private static int _rddIdCounter;

        private int _rddId;

        /// <summary>
        /// Direct calls fail to compile; this constructor leaves RDD_GUID null.
        /// </summary>
        [Obsolete("This is for (de)serialization only", true)]
        public RunDeviceData()
        {}

        /// <summary>
        /// After ids 0 and 7 have been loaded the counter is 8, so the next instance created with
        /// true gets id 8.
        /// </summary>
        public RunDeviceData(bool newRunDeviceData)
        {
            RDD_GUID = Guid.NewGuid().ToString("B").ToUpper(); //B the value will include the hyphens and enclosing braces.
            if (newRunDeviceData)
            {
                RDD_ID = _rddIdCounter++;
            }
        }

        [Key]
        public string RDD_GUID { get; set; }

        public int RDD_ID
        {
            get { return _rddId; }
            set
            {
                _rddId = value;
                // The counter moves one past the highest loaded id.
                _rddIdCounter = Math.Max(_rddId + 1, _rddIdCounter);
            }
        }

        public string Run_GUID { get; set; }
        public string Device_GUID { get; set; }
        public string IP_GUID { get; set; }
        public string FileName { get; set; }
        public int? Status { get; set; }
        public string Path { get; set; }
    }
}
