// Stand-in for Brimeto.Vce.MobileMapping.CalibrationJson.CalibrationWriter of the host application: writes a mission's
// calibration in the stand-in reader's own layout (a JSON object naming each capture device with its calibration): the
// default calibration file's devices, with the calibration the mission's devices hold in their place.
using System;
using System.Collections.Generic;
using System.IO;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Interfaces.SnapIn;
using Newtonsoft.Json.Linq;

namespace Brimeto.Vce.MobileMapping.CalibrationJson
{
    public class CalibrationWriter
    {
        private readonly MobileMappingMission mission;
        private readonly string defaultCalibrationFile;

        public CalibrationWriter(MobileMappingMission mission, string defaultCalibrationFile)
        {
            this.mission = mission;
            this.defaultCalibrationFile = defaultCalibrationFile;
        }

        /// <summary>Writes the calibration to the file; false, with the reason, when the default calibration can't be read
        /// or the file can't be written.</summary>
        public bool ExportCalibration(string path, out string error)
        {
            error = null;
            JObject calibration;
            try
            {
                calibration = JObject.Parse(File.ReadAllText(defaultCalibrationFile));
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is Newtonsoft.Json.JsonException)
            {
                error = "The default calibration " + defaultCalibrationFile + " can't be read: " + e.Message;
                return false;
            }

            if (mission != null)
                foreach (var device in Devices(mission))
                    if (!string.IsNullOrEmpty(device.Calibration))
                        calibration[device.Name] = JToken.Parse(device.Calibration);

            try
            {
                File.WriteAllText(path, calibration.ToString());
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                error = "The calibration can't be written to " + path + ": " + e.Message;
                return false;
            }
            return true;
        }

        private static IEnumerable<MobileMappingCaptureDevice> Devices(IEnumerable<ISnapIn> container)
        {
            foreach (var member in container)
            {
                if (member is MobileMappingCaptureDevice device)
                    yield return device;
                if (member is IEnumerable<ISnapIn> children)
                    foreach (var child in Devices(children))
                        yield return child;
            }
        }
    }
}
