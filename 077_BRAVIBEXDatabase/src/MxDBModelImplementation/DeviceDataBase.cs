/*
 * Base for device data classes that fills the capture device's calibration lists from calibration
 * events in the database. ReadCalibrationData rebuilds the external calibrations from a device's
 * type 660 events, tagging each with the system version taken from the first type 680 event
 * through GetSystemCalibrationInfo, and for a camera device also rebuilds the internal
 * calibrations from type 670 events. Payloads are nested: the event JSON holds a Value string that
 * is itself JSON and is parsed a second time. CaptureDevice must be set first, as
 * ReadCalibrationData does nothing while it is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MXDBInterface;
using BRAVIBEX.Database.Helpers;
using BRAVIBEX.Database.MxDB;
using BRAVIBEX.Database.MxDBModelImplementation.SystemInfo;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using BRAVIBEX.Database.MxDB.EventDatas;

namespace BRAVIBEX.Database.MxDBModelImplementation
{
    /// <summary>
    /// derived classed need to implement the Json<->Properties conversion of the capture data
    /// </summary>
    public abstract class DeviceDataBase
    {
        /// <summary>
        /// Protected setter: only derived classes assign the device whose calibration lists are
        /// replaced below.
        /// </summary>
        public ICaptureDevice CaptureDevice { get; protected set; }

        protected void ReadCalibrationData(MxDBContext dbContext, long deviceId)
        {
            // Returns without touching the existing lists when the context, its Devices or Events
            // set, or the device is missing.
            if (dbContext?.Devices == null || dbContext.Events == null || CaptureDevice == null)
            {
                return;
            }

            var systemCalibrationInfo = GetSystemCalibrationInfo(dbContext);

            // Reset before reading, so each call replaces earlier external calibrations; with no
            // matching events the list stays empty.
            CaptureDevice.CalibrationExternals = new List<CalibrationExternal>();

            // Only type 660 events of the given device id are loaded, materialised into an array
            // before the loop.
            var externalCalibrations =
               ((IEnumerable<MxDB.Tables.Event>)
                     dbContext.Set<MxDB.Tables.Event>().Where(e =>
                        e.Device.Id == deviceId &&
                        e.Type.Id == 660))
               .ToArray();

            foreach (var eventData in externalCalibrations)
            {
               if (eventData == null)
               {
                  continue;
               }

               try
               {
                  // The event JSON has a Value string that holds a JSON list of entries, so the
                  // payload is decoded twice: first the wrapper, then the list.
                  var calDataStr = JsonConvert.DeserializeObject<DeviceCalibrationExternalData>( eventData.Data ).Value;
                  var calDataObj = JsonConvert.DeserializeObject<List<DeviceCalibrationExternalEntry>>( calDataStr );

                  foreach( var calData in calDataObj )
                  {
                     var calib = new CalibrationExternal
                     {
                        Description = calData.Description,
                        TimeStamp = calData.TimeStamp,
                        InstallationMatrix = MatrixHelper.MatrixStringToDoubleArray( calData.InstallationMatrix ),
                        RefinementMatrix = MatrixHelper.MatrixStringToDoubleArray( calData.RefinementMatrix ),
                     };

                     // The same system version is stamped on every entry; without a type 680 event
                     // Version stays unset.
                     if( systemCalibrationInfo != null )
                     {
                        calib.Version = systemCalibrationInfo.System.Version;
                     }

                     // An entry is kept only when both matrices are non-null; otherwise it is
                     // dropped without an error.
                     if( ( calib.InstallationMatrix != null ) && ( calib.RefinementMatrix != null ) )
                     {
                        ( CaptureDevice.CalibrationExternals as List<CalibrationExternal> )?.Add( calib );
                     }
                  }
               }
               catch (Exception e)
               {
                  // A malformed event is written to the console and skipped; entries it added
                  // before the failure stay in the list.
                  Console.WriteLine(e);
               }
            }


            // Only camera devices get internal calibrations, and their list is reset in the same
            // way.
            if (CaptureDevice is ICameraDevice cameraDevice)
            {
               cameraDevice.CameraCalibrationInternals = new List<CameraCalibrationInternal>();

               var internalCalibrations =
                  ((IEnumerable<MxDB.Tables.Event>)
                        dbContext.Set<MxDB.Tables.Event>().Where(e =>
                           e.Device.Id == deviceId &&
                           e.Type.Id == 670))
                  .ToArray();
               foreach (var eventData in internalCalibrations.Where(e => e != null))
               {
                  // There is no try-catch on this path, so a missing Value or Parameters property
                  // or bad JSON throws out of ReadCalibrationData after the external calibrations
                  // are already set.
                  var jsonCalData = JObject.Parse($"{eventData.Data}");
                  var jsonValue = jsonCalData.Property("Value").Value.ToString();
                  var jsonObj = JObject.Parse(jsonCalData.Property("Value").Value.ToString());
                  var jsonParameters = jsonObj.Property("Parameters").Value.ToString();
                   
                  // Json keeps the whole decoded Value text, while only its Parameters part is
                  // deserialized into the values object.
                  var calib = new CameraCalibrationInternal
                  {
                     CameraCalibrationInternalValues = JsonConvert.DeserializeObject<MxdbCameraCalibrationInternalValues>(jsonParameters),
                     Json = jsonValue
                  };

                  ((List<CameraCalibrationInternal>)cameraDevice.CameraCalibrationInternals).Add(calib);
               }
            }
        }

        /// <summary>
        /// Returns the first type 680 event's payload as SystemCalibrationInfo, or null when no
        /// such event exists or any step fails, logging the error to the console.
        /// </summary>
        internal SystemCalibrationInfo GetSystemCalibrationInfo(MxDBContext dbContext)
        {
            try
            {
                var calibrationEvent = dbContext.Set<MxDB.Tables.Event>().FirstOrDefault( e => e.Type.Id == 680 );

                if (calibrationEvent == null)
                {
                    return null;
                }

                // Same double decoding as the external entries: the wrapper's Value string is
                // parsed again as the info object.
                return JsonConvert.DeserializeObject<SystemCalibrationInfo>( JsonConvert.DeserializeObject<DeviceCalibrationExternalData>( calibrationEvent.Data ).Value );
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return null;
            }
        }
    }
}
