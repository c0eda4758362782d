using MXDBInterface;
using MXDBInterfaces.Interfaces;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Media.Media3D;
using BRAVIBEX.Database.MxDB;
using BRAVIBEX.Database.MxDB.EventDatas;
using BRAVIBEX.Database.MxDB.POSPac;
using BRAVIBEX.Database.MxDB.Tables;

namespace BRAVIBEX.Database.MxDBModelImplementation.AidingSensors
{
    /// <summary>
    /// Information related <see cref="IAidingSensor"/>.  GAMS stands for Ground Automotive Measurement System, it is a sensor attached to a vehicle to measure
    /// vehicle applied distance.
    /// </summary>
    public class GamsDevice : IAidingSensor, IHaveValidationLog
    {
        /// <summary>
        /// Stays false until the enabled flag parses, or is copied from the parameter set.
        /// </summary>
        private bool m_Enabled = false;
        /// <summary>
        /// Set by the database constructor from parsing; the parameter constructor sets it true.
        /// </summary>
        private bool m_Valid = false;

        /// <summary>
        /// Zero until parsed; a failed parse leaves later components at zero.
        /// </summary>
        private double m_GAMSVectorX;
        /// <summary>
        /// Zero until parsed.
        /// </summary>
        private double m_GAMSVectorY;
        /// <summary>
        /// Zero until parsed.
        /// </summary>
        private double m_GAMSVectorZ;


        /// <summary>
        /// vector provided to calaculate ground distance in generic Aiding Sensors.
        /// Theory of the GAMS mode, when no DMI information is provided.
        /// POSpac Help says "Due to a lack of an odometer, the user can provide an x, y, and z components to a vector in
        /// the body frame (vehicle frame). POSPac will use these components to calculate the ground distance traveled by
        /// projecting the navigation velocities along the input vector.The Vector components will also adjust if the
        /// navigation solution does not propagate due to a data gap in GNSS or if the IMU is no longer calibrated."
        /// </summary>
        private Vector3D m_Vector;
        /// <summary>
        /// Error log that generated during paring Json string stored in database Event table.
        /// </summary>
        public Dictionary<string, string> ErrorLog { get; } = new Dictionary<string, string>();
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dbContext">Database context</param>
        public GamsDevice(MxDBContext dbContext)
        {
            // Takes the first SelectUserConfiguration event in the database, the same entry the
            // DMI reader uses.
            Event dmiMeetingEntry = dbContext.Set<Event>().FirstOrDefault(e => e.Type.Id == (int)EventTypes.SelectUserConfiguration);
            // Only a missing event throws; parse failures are logged and leave the object invalid.
            if (dmiMeetingEntry != null)
            {
                // VehiclePresets must be present, or the reads below throw.
                var sensorInformation = JsonConvert.DeserializeObject<SelectUserConfigurationData>(dmiMeetingEntry.Data);
                // Only "True" or "False" in any case parse; anything else is logged and stops
                // parsing.
                m_Valid = bool.TryParse(sensorInformation.VehiclePresets.GAMSEnabled, out m_Enabled);

                // Stops at the first failure, so ErrorLog holds at most one entry.
                if (!m_Valid)
                {
                    // push error message to error log
                    ErrorLog.Add($@"sensorInformation.VehiclePresets.GAMSEnabled: {sensorInformation.VehiclePresets.GAMSEnabled}", @"Can't parse GAMSEnabled field");
                    // Returns with Enabled false.
                    return;
                }

                // Read with InvariantCulture so the decimal point does not depend on the machine
                // settings.
                m_Valid = double.TryParse(sensorInformation.VehiclePresets.GAMSVectorX, NumberStyles.Float, CultureInfo.InvariantCulture, out this.m_GAMSVectorX);

                // Stops before the Y component is read.
                if (!m_Valid)
                {
                    // push error message to error log
                    ErrorLog.Add($@"sensorInformation.VehiclePresets.GAMSVectorX: {sensorInformation.VehiclePresets.GAMSVectorX}", @"Can't parse GAMSVectorX");
                    // Stops before the Y component is read.
                    return;
                }

                // Same invariant-culture parse as X.
                m_Valid = double.TryParse(sensorInformation.VehiclePresets.GAMSVectorY, NumberStyles.Float, CultureInfo.InvariantCulture, out this.m_GAMSVectorY);

                // Stops before the Z component is read.
                if (!m_Valid)
                {
                    // push error message to error log
                    ErrorLog.Add($@"sensorInformation.VehiclePresets.GAMSVectorY: {sensorInformation.VehiclePresets.GAMSVectorY}", @"Can't parse GAMSVectorY");
                    // Stops before the Z component is read.
                    return;
                }

                // Same invariant-culture parse as X and Y.
                m_Valid = double.TryParse(sensorInformation.VehiclePresets.GAMSVectorZ, NumberStyles.Float, CultureInfo.InvariantCulture, out this.m_GAMSVectorZ);

                // A failure leaves Vector at zero.
                if (!m_Valid)
                {
                    // push error message to error log
                    ErrorLog.Add($@"sensorInformation.VehiclePresets.GAMSVectorZ: {sensorInformation.VehiclePresets.GAMSVectorZ}", @"Can't parse GAMSVectorZ");
                    // Returns before the vector is built.
                    return;
                }

                // Identify that this mission does work with no SDMI
                m_Vector = new Vector3D(m_GAMSVectorX, m_GAMSVectorY, m_GAMSVectorZ);
            }
            else
                throw new KeyNotFoundException("Can't find user configuration entry Id = " + EventTypes.SelectUserConfiguration.ToString());

        }

        /// <summary>
        /// GAMS Constructor
        /// </summary>
        /// <param name="parameter">contain Gams information</param>
        public GamsDevice(PosPacParameter parameter)
        {
            // The enabled flag comes from GAMSInUse in the parameter set.
            this.m_Enabled = parameter.GAMSInUse;
            // The components are copied from the baseline vector.
            this.m_GAMSVectorX = parameter.GAMSBaselineVector.X;
            // Copied from the baseline vector.
            this.m_GAMSVectorY = parameter.GAMSBaselineVector.Y;
            // Copied from the baseline vector.
            this.m_GAMSVectorZ = parameter.GAMSBaselineVector.Z;
            // Values come straight from the parameter set, so the sensor is valid.
            m_Vector = new Vector3D(m_GAMSVectorX, m_GAMSVectorY, m_GAMSVectorZ);
            m_Valid = true;
        }
 
        /// <summary>
        /// vector provided to calaculate ground distance in generic Aiding Sensors.
        /// Theory of the GAMS mode, when no DMI information is provided.
        /// POSpac Help says "Due to a lack of an odometer, the user can provide an x, y, and z components to a vector in
        /// the body frame (vehicle frame). POSPac will use these components to calculate the ground distance traveled by
        /// projecting the navigation velocities along the input vector.The Vector components will also adjust if the
        /// navigation solution does not propagate due to a data gap in GNSS or if the IMU is no longer calibrated."
        /// </summary>
        public Vector3D Vector => m_Vector;

        /// <summary>
        /// <see cref="IMxDbObject.Id"/> (this property not been set)
        /// </summary>
        public long Id { get; }

        /// <summary>
        /// <see cref="IMxDbObject.Name"/> (this property not been set)
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// <see cref="IMxDbObject.Brand"/> (this property not been set)
        /// </summary>
        public string Brand { get; }

        /// <summary>
        /// <see cref="IMxDbObject.Model"/> (this property not been set)
        /// </summary>
        public string Model { get; }

        /// <summary>
        /// <see cref="IMxDbObject.Properties"/> (this property not been set)
        /// </summary>
        public Dictionary<string, string> Properties { get; }

        /// <summary>
        /// <see cref="IMxDbObject.TimeOffset"/> (this property not been set)
        /// </summary>
        public double TimeOffset { get; }
        /// <summary>
        /// <see cref="IAidingSensor.Enabled"/>. (see base)
        /// </summary>
        public bool Enabled => m_Enabled;
        /// <summary>
        /// This object is valid or not
        /// </summary>
        public bool IsValid => m_Valid;
    }
}
