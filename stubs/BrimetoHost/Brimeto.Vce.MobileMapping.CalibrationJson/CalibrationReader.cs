// Stand-in for Brimeto.Vce.MobileMapping.CalibrationJson.CalibrationReader of the host application: reads a calibration file
// into a mission's capture devices. The host's file layout is not known from the callers; the stand-in reads its own:
// a JSON object naming each capture device with its calibration (any JSON value), kept on the device as text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Interfaces.SnapIn;
using Newtonsoft.Json.Linq;

namespace Brimeto.Vce.MobileMapping.CalibrationJson
{
    public class CalibrationReader
    {
        private readonly MobileMappingMission mission;

        public CalibrationReader(MobileMappingMission mission, string path)
        {
            this.mission = mission;
        }

        /// <summary>Gives each of the mission's capture devices the file names its calibration; false, with the reason, when
        /// there is no mission, the file can't be read or names none of the mission's devices.</summary>
        public bool ImportCalibration(string path, out string error)
        {
            error = null;
            if (mission == null)
            {
                error = "No mission to import the calibration into.";
                return false;
            }

            JObject file;
            try
            {
                file = JObject.Parse(File.ReadAllText(path));
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is Newtonsoft.Json.JsonException)
            {
                error = "The calibration file " + path + " can't be read: " + e.Message;
                return false;
            }

            var devices = Devices(mission).ToList();
            var read = 0;
            foreach (var entry in file.Properties())
            {
                foreach (var device in devices.Where(d => d.Name == entry.Name))
                {
                    device.Calibration = entry.Value.ToString(Newtonsoft.Json.Formatting.None);
                    read++;
                }
            }

            if (read == 0)
            {
                error = "The calibration file " + path + " names none of the capture devices of " + mission.Name + ".";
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
