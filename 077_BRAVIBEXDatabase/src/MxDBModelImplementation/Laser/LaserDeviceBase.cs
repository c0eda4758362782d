using System;
using System.Collections.Generic;
using System.Linq;
using MXDBInterface;
using BRAVIBEX.Database.MxDB;
using BRAVIBEX.Database.MxDB.EventDatas;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace BRAVIBEX.Database.MxDBModelImplementation.Laser
{
    /// <summary>
    /// Methods and properties common to all lasers.  Laser product extract this class to minimize implements
    /// of methdos and properites.
    /// Note that only two properites in <see cref="MXDBInterface.ILaserDevice"/> interface are not common.
    /// <see cref="MXDBInterface.ILaserDevice.PulseRate"/> and 
    /// <see cref="MXDBInterface.ILaserDevice.SpinRate"/>.
    /// Each product should extra these two properties and two constant <see cref="PulseRateKey"/> and
    ///  <see cref="SpinRateKey"/> to their own classes that derive from this class.
    /// The keys are table column names that the properites can be retrieved out from database.
    /// </summary>
    public class LaserDeviceBase : ILaserDevice
    {


        /// <summary>
        /// Constructor will try to loading laser information related to parameter laserId.
        /// </summary>
        /// <param name="dbContext">Database context</param>
        /// <param name="laserId">laser that we are going to retrieve from database.  We use database primary key Id to identify a specific lasser</param>
        public LaserDeviceBase(MxDBContext dbContext, long laserId)
        {
            // Looks the device up by primary key; a missing row throws KeyNotFoundException with
            // an empty message, so callers cannot rely on the message text.
            MxDB.Tables.Device laserDevice = dbContext.Devices.FirstOrDefault(device => device.Id == laserId);

            if (laserDevice == null)
                throw new KeyNotFoundException("");
            
            // Name is first taken from the Device row and then overwritten below by the DeviceName
            // in the sensor information JSON.
            Id = laserId;
            Name = laserDevice.Name;

            // you can extract data from Event table COLUMN Data using EventType 800 (EventTypes.SensorInformation)
            // this column is a Json string. 
            // You can use Newton_Soft json nuget package to deserilize that Json data.
            Version = laserDevice.Version;
            // First (not FirstOrDefault) throws InvalidOperationException when the laser has no
            // sensor information event, so every laser must have one.
            var sensorInformation =
                    JsonConvert.DeserializeObject<SensorInformationData>(
                        dbContext.Set<MxDB.Tables.Event>().First(e => e.Device.Id == laserId && e.Type.Id == (int)EventTypes.SensorInformation).Data);

            // A null AdditionalInfo keeps the Device row's name; otherwise it must be a JSON object
            // with a DeviceName entry, as a missing key makes the indexer return null and ToString throws.
            var jsonObject = sensorInformation.AdditionalInfo == null ? null :
                JsonConvert.DeserializeObject<JObject>(sensorInformation.AdditionalInfo);
            if (jsonObject != null)
                Name = jsonObject["DeviceName"].ToString();
            Brand = sensorInformation.Brand;

            // Property keys are fixed names that callers look up; Brand here comes from the sensor
            // information, as the Brand property does.
            Properties = new Dictionary<string, string>()
            {
                                { "Signature", laserDevice.Signature},
                                { "AdditionalInformation" , laserDevice.AdditionalInformation},
                                { "Version" , laserDevice.Version},
                                { "Brand" , sensorInformation.Brand},
            };

            // The time offset is looked up by the device Signature, not by its Id.
            TimeOffset = MxDBHelper.GetDeviceTimeOffset(dbContext, laserDevice.Signature);
        }
        /// <summary>
        /// <see cref="IMxDbObject.Id"/>. (see base)
        /// </summary>
        public long Id { get; private set; }

        /// <summary>
        /// Name of this object
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Brand (manufacturer) of this log object.
        /// </summary>
        public string Brand { get; private set; }

        /// <summary>
        /// Model of this log object
        /// </summary>
        public string Model { get; private set; }

        /// <summary>
        /// List of attributes that any device can set and retrieve
        /// </summary>
        public Dictionary<string, string> Properties { get; private set; }
        /// <summary>
        /// Serial number of the CaptureLog device.
        /// </summary>
        public string Version { get; set; }
        /// <summary>
        /// Set only in the constructor from the offset lookup.
        /// </summary>
        public double TimeOffset { get;}
        /// <summary>
        /// Never assigned here; stays null unless a caller sets it.
        /// </summary>
        public IEnumerable<CalibrationExternal> CalibrationExternals { get;  set; }
    }
}
