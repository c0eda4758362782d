using System;
using System.ComponentModel.DataAnnotations;

namespace BRAVIBEX.Database.TriDB.Tables
{
    /// <summary>
    /// Each new instance takes the next process-wide id. Loaded ids push the counter forward so
    /// later new devices do not reuse them.
    /// </summary>
    public class Device : DBTableObjectNoId
    {
        private static int _deviceIdCounter;

        private int _deviceId;

        public Device()
        {
            _deviceId = _deviceIdCounter++;
        }

        [Key]
        public string Device_GUID { get; set; }

        public int Device_ID
        {
            get { return _deviceId; }
            set
            {
                _deviceId = value;
                // After Math.Max the counter is one past the highest id seen. A device
                // constructed next gets a fresh id, then the counter moves on.
                _deviceIdCounter = Math.Max(_deviceId + 1, _deviceIdCounter);
            }
        }

        public string Brand { get; set; }
        public string Model { get; set; }
        public string SWSN { get; set; }
        public int SensorType { get; set; }
        public int CompType { get; set; }
        public string IP_GUID { get; set; }
        public string AdditionalInfo { get; set; }
    }
}
