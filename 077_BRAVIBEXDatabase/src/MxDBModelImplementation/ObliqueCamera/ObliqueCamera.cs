/*
 * Loads a camera's identity from its Devices row and its first sensor-information event, giving
 * name, brand, a properties dictionary and a clock offset. It throws KeyNotFoundException when the
 * device row is absent, and First throws when no sensor-information event exists.
 */
using System.Collections.Generic;
using System.Linq;
using MXDBInterface;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using BRAVIBEX.Database.MxDB;
using BRAVIBEX.Database.MxDB.EventDatas;
using BRAVIBEX.Database.MxDB.Tables;

namespace BRAVIBEX.Database.MxDBModelImplementation.ObliqueCamera
{
    public class ObliqueCamera : ISingleSensorCameraDevice
    {
        public ObliqueCamera(MxDBContext dbContext, long cameraId)
        {
            var data = dbContext.Devices.FirstOrDefault(device => device.Id == cameraId);

            if (data == null)
            {
                throw new KeyNotFoundException("Camera data not found in database");
            }

            this.Id = cameraId;
            this.Name = data.Name;
            this.Version = data.Version;

            var sensorData = JsonConvert.DeserializeObject<SensorInformationData>(dbContext.Set<MxDB.Tables.Event>()
                .First(e => e.Device.Id == cameraId && e.Type.Id == (long) ComponentType.SensorInformation).Data);
            // When AdditionalInfo is present, its DeviceName entry replaces the name from the
            // Devices table.
            var json = sensorData.AdditionalInfo == null ? null :
                JsonConvert.DeserializeObject<JObject>(sensorData.AdditionalInfo);
            if (json != null)
                this.Name = json["DeviceName"].ToString();
            this.Brand = sensorData.Brand;
            this.Properties = new Dictionary<string, string>
            {
                {"Signature", data.Signature},
                {"AdditionalInformation", data.AdditionalInformation},
                {"Version", data.Version},
                {"Brand", sensorData.Brand},
            };

            // The time offset is looked up by the device signature, not by its id.
            this.TimeOffset = MxDBHelper.GetDeviceTimeOffset(dbContext, data.Signature);
        }

        public long Id { get; }
        public string Name { get; }
        public string Brand { get; }
        public string Model { get; }
        public Dictionary<string, string> Properties { get;  }
        public double TimeOffset { get; }

        public IEnumerable<CalibrationExternal> CalibrationExternals { get; set; }
        public string Version { get; }
        public IEnumerable<CameraCalibrationInternal> CameraCalibrationInternals { get; set; }
    }
}
