using System;
using System.Collections.Generic;
using System.Linq;
using MXDBInterface;
using BRAVIBEX.Database.MxDB;
using Newtonsoft.Json;
using BRAVIBEX.Database.MxDB.EventDatas;
using Newtonsoft.Json.Linq;
using MXDBInterfaces.Interfaces;
using BRAVIBEX.Database.Helpers;

namespace BRAVIBEX.Database.MxDBModelImplementation.Ladybug
{
    /// <summary>
    /// All information that define a Ladybug camera.  A camera has a set of property, we use properties to retrieve
    /// the information that we need.  Only support Ladybug5 and Ladybug6.
    /// </summary>
    public class LadybugCamera : IMultiSensorCameraDevice
    {
        /// <summary>
        /// Constructor, it retrieves information related to cameraId
        /// </summary>
        /// <param name="dbContext">Database context</param>
        /// <param name="cameraId">Camera ID that use to identify a specific Ladybug5 or Ladybug6</param>
        public LadybugCamera(MxDBContext dbContext, long cameraId)
        {
            // retrieve camera information from device table, key to table is its PK Id
            MxDB.Tables.Device ladybugCameraDevice = dbContext.Devices.FirstOrDefault(device => device.Id == cameraId);
            // A missing device row throws with an empty message; a missing sensor information
            // event throws further down with the id in the message.
            if (ladybugCameraDevice == null)
                throw new KeyNotFoundException("");

            // Stays null only on the path that throws, so Brand below is taken from it whenever
            // the constructor completes.
            SensorInformationData sensorInformation = null; 
            string deviceName = null;
            // this probably will be a single event-table entry with EventType 800 (EventTypes.SensorInformation), the information
            // related is stored in Data column as a Json string
            MxDB.Tables.Event e = dbContext.Set<MxDB.Tables.Event>().FirstOrDefault(e1 => e1.Type.Id == (int)EventTypes.SensorInformation && e1.Device.Id == cameraId);
            // Unlike the laser base class, a missing event is checked before use and reported with
            // the camera id.
            if (e != null)
            {
                // An invalid payload only marks the tracked Event entity invalid; the change is
                // not saved here and loading carries on.
                sensorInformation = JsonConvert.DeserializeObject<SensorInformationData>(e.Data);

                if (!sensorInformation.IsValid)
                    e.IsValid = false;

                // A null AdditionalInfo gives a null JObject and the name falls back to the Device
                // row; a present object without DeviceName still throws on ToString.
                JObject jsonObject = sensorInformation.AdditionalInfo == null ? null :
                    JsonConvert.DeserializeObject<JObject>(sensorInformation.AdditionalInfo);
                if (jsonObject !=null)
                    deviceName = jsonObject["DeviceName"].ToString();
            }
            else 
                throw new KeyNotFoundException("Can't find camera information Id = " + cameraId);

            // need to prase JSon string to retrieve device name, there are a few other things that also need to retrieve/prapre,
            // like: 
            //   property key/value pair dictionary.  Key are table column name.
            //   sensor brand
            Id = cameraId;
            // Prefers the name from sensor information over the Device table name.
            Name = deviceName?? ladybugCameraDevice.Name;
            Brand = sensorInformation.Brand;
            Version = ladybugCameraDevice.Version;
            Properties = new Dictionary<string, string>()
            {
               { "Signature", ladybugCameraDevice.Signature},
                { "AdditionalInformation" ,ladybugCameraDevice.AdditionalInformation},
                { "Version", ladybugCameraDevice.Version},
                { "Brand" ,sensorInformation != null ? sensorInformation.Brand : ""},
            };
            // Offset is keyed by Signature, as for lasers.
            TimeOffset = MxDBHelper.GetDeviceTimeOffset(dbContext, ladybugCameraDevice.Signature);
        }

        /// <summary>
        /// <see cref="IMxDbObject.Id"/>. (see base)
        /// </summary>
        public long Id { get;  }

        /// <summary>
        /// <see cref="IMxDbObject.Name"/>. (see base)
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// <see cref="ICaptureDevice.Brand"/>. (see base)
        /// </summary>
        public string Brand { get; }

        /// <summary>
        /// <see cref="ICaptureDevice.Model"/>. (see base)
        /// </summary>
        public string Model { get; }

        /// <summary>
        /// <see cref="ICaptureDevice.Properties"/>. (see base)
        /// </summary>
        public Dictionary<string, string> Properties { get; }
        /// <summary>
        /// <see cref="ICaptureDevice.TimeOffset"/>. (see base)
        /// </summary>
        public double TimeOffset { get; }
        /// <summary>
        /// not implement yet
        /// </summary>
        public IEnumerable<CalibrationExternal> CalibrationExternals { get; set ; }
        /// <summary>
        /// Serial number of this Ladybug camera
        /// </summary>
        public string Version { get;  internal set; }

        /// <summary>
        /// Never assigned here; stays null unless a caller sets it.
        /// </summary>
        public IEnumerable<CameraCalibrationInternal> CameraCalibrationInternals { get; set; }
    }
}
