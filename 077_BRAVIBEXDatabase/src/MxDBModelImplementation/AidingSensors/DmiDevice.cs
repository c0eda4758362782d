using MXDBInterface;
using MXDBInterfaces.Interfaces;
using Newtonsoft.Json;
using System;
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
    /// Information related <see cref="IAidingSensor"/>.  DMI stands for distance measuring instrument, it is a sensor attached to a vehicle wheel to provide additional
    /// measurement that can be used to help to eleminate position drift error.
    /// </summary>
    public class DmiDevice : IAidingSensor, IHaveValidationLog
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
        /// These hold parsed values only after the database constructor runs; a failed parse leaves
        /// the rest at zero.
        /// </summary>
        private double m_DMILeverArmX;
        private double m_DMILeverArmY;
        private double m_DMILeverArmZ;
        /// <summary>
        /// Set from either constructor; zero until parsed or copied.
        /// </summary>
        private double m_DMIWheelDiameter;
        /// <summary>
        /// Filled only by the parameter constructor; the database constructor never reads a scale
        /// factor, so it stays 0 there.
        /// </summary>
        private double m_DMIScaleFactor;
        /// <summary>
        /// Zero until parsed or copied.
        /// </summary>
        private double m_SystemMountHeightAboveGround;

        /// <summary>
        /// Unsigned, so a negative position in the configuration fails to parse and is logged.
        /// </summary>
        private uint m_DMIPosition;

        /// <summary>
        /// Built only after every field parses; any earlier failure leaves it as the zero vector.
        /// </summary>
        private Vector3D m_LevelArm;
        /// <summary>
        /// Error log that generated during paring Json string stored in database Event table.
        /// </summary>
        public Dictionary<string, string> ErrorLog { get; } = new Dictionary<string, string>();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dbContext">Database context</param>
        public DmiDevice(MxDBContext dbContext)
        {

            // Uses the first SelectUserConfiguration event in the database, with no device filter.
            Event dmiMeetingEntry = dbContext.Set<Event>().FirstOrDefault(e =>e.Type.Id == (int)EventTypes.SelectUserConfiguration);
            // A missing configuration event throws KeyNotFoundException in the else branch below;
            // a parse failure does not throw and is only logged.
            if (dmiMeetingEntry != null)
            {
                // VehiclePresets must be present in the JSON, or the reads below throw
                // NullReferenceException.
                var sensorInformation = JsonConvert.DeserializeObject<SelectUserConfigurationData>(dmiMeetingEntry.Data);

                // bool.TryParse accepts only "True" or "False" ignoring case and surrounding
                // spaces; anything else is logged and stops parsing.
                m_Valid = bool.TryParse(sensorInformation.VehiclePresets.DMIEnabled, out m_Enabled);

                // Each parse stops at the first failure, leaving m_Valid false and later fields at
                // their defaults; the ErrorLog then holds just that one entry.
                if (!m_Valid)
                {
                    // push error message to error log
                    ErrorLog.Add($@"sensorInformation.VehiclePresets.DMIEnabled: {sensorInformation.VehiclePresets.DMIEnabled}", @"Can't parse");
                    // Returns with Enabled false.
                    return;
                }

                // InvariantCulture keeps "0.5" readable regardless of the machine's decimal
                // separator.
                m_Valid = double.TryParse(sensorInformation.VehiclePresets.DMILeverArmX, NumberStyles.Float, CultureInfo.InvariantCulture, out this.m_DMILeverArmX);

                if (!m_Valid)
                {
                    // push error message to error log
                    ErrorLog.Add($@"sensorInformation.VehiclePresets.DMILeverArmX: {sensorInformation.VehiclePresets.DMILeverArmX}", @"Can't parse");
                    // Stops at the first bad lever arm component.
                    return;
                }

                // Same invariant-culture parse as the X component.
                m_Valid = double.TryParse(sensorInformation.VehiclePresets.DMILeverArmY, NumberStyles.Float, CultureInfo.InvariantCulture, out this.m_DMILeverArmY);

                if (!m_Valid)
                {
                    // push error message to error log
                    ErrorLog.Add($@"sensorInformation.VehiclePresets.DMILeverArmY {sensorInformation.VehiclePresets.DMILeverArmY}", @"Can't parse");
                    // Stops before the Z component is read.
                    return;
                }

                // Same invariant-culture parse as X and Y.
                m_Valid = double.TryParse(sensorInformation.VehiclePresets.DMILeverArmZ, NumberStyles.Float, CultureInfo.InvariantCulture, out this.m_DMILeverArmZ);

                if (!m_Valid)
                {
                    // push error message to error log
                    ErrorLog.Add($@"sensorInformation.VehiclePresets.DMILeverArmZ: {sensorInformation.VehiclePresets.DMILeverArmZ}", @"Can't parse");
                    // Stops before the position is read.
                    return;
                }


                // Integer style with InvariantCulture; a decimal or negative value fails.
                m_Valid =
                    uint.TryParse(sensorInformation.VehiclePresets.DMIPosition, NumberStyles.Integer,
                        CultureInfo.InvariantCulture, out m_DMIPosition);

                // Stops before the wheel diameter is read.
                if (!m_Valid)
                {
                    // push error message to error log
                    ErrorLog.Add($@"sensorInformation.VehiclePresets.DMIPosition: {sensorInformation.VehiclePresets.DMIPosition}",
                        @"Can't parse");
                    // Stops before the wheel diameter is read.
                    return;
                }


                // Same invariant-culture parse as the lever arm components.
                m_Valid = double.TryParse(sensorInformation.VehiclePresets.DMIWheelDiameter, NumberStyles.Float, CultureInfo.InvariantCulture, out m_DMIWheelDiameter);

                // Stops before the mount height is read.
                if (!m_Valid)
                {
                    // push error message to error log
                    ErrorLog.Add($@"sensorInformation.VehiclePresets.DMIWheelDiameter {sensorInformation.VehiclePresets.DMIWheelDiameter}", @"Can't parse");
                    // Stops before the mount height is read.
                    return;
                }

                // Last field read; only when it parses is the lever arm vector built.
                m_Valid = double.TryParse(sensorInformation.VehiclePresets.SystemMountHeightAboveGround, NumberStyles.Float, CultureInfo.InvariantCulture, out m_SystemMountHeightAboveGround);

                // A failure here still leaves the lever arm vector at zero.
                if (!m_Valid)
                {
                    // push error message to error log
                    ErrorLog.Add($@"sensorInformation.VehiclePresets.System.MountHeightAboveGround {sensorInformation.VehiclePresets.SystemMountHeightAboveGround}", @"Can't parse");
                    // Stops before the lever arm vector is built.
                    return;
                }

                // Built only when every field above parsed, for example X=0.1, Y=-0.5, Z=0.3 gives
                // (0.1, -0.5, 0.3).
                m_LevelArm = new Vector3D(m_DMILeverArmX, m_DMILeverArmY, m_DMILeverArmZ);
            }
            else
                throw new KeyNotFoundException("Can't find user configuration entry Id = " + EventTypes.SelectUserConfiguration.ToString());

        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parameter">the lever arm for DMI configured for this mission</param>
        public DmiDevice(PosPacParameter parameter)
        {
            // Copies the components into a new vector taken from the parameter set.
            this.m_LevelArm = new Vector3D(parameter.DMILeverArm.X, parameter.DMILeverArm.Y, parameter.DMILeverArm.Z);
            // The enabled flag comes from DMIInUse in the parameter set.
            this.m_Enabled = parameter.DMIInUse;
            // Only this constructor sets the scale factor.
            this.m_DMIScaleFactor = parameter.DMIScaleFactor;
            // Position is copied straight from the parameter set.
            this.m_DMIPosition = parameter.DMIPosition;
            // Wheel diameter is copied straight from the parameter set.
            this.m_DMIWheelDiameter = parameter.DMIWheelDiameter;
            // Values come straight from the parameter set, so the sensor is valid.
            this.m_SystemMountHeightAboveGround = parameter.SystemMountHeightAboveGround;
            this.m_Valid = true;
        }
        /// <summary>
        /// DMI LeverArm
        /// </summary>
        public Vector3D LevelArm => m_LevelArm;
        /// <summary>
        /// DMI WheelDiameter
        /// </summary>
        public double WheelDiameter => m_DMIWheelDiameter;
        /// <summary>
        /// DMI Position on vehicle
        /// </summary>
        public uint Position => m_DMIPosition;
        /// <summary>
        /// DMI Scale Factor 
        /// </summary>
        public double ScaleFactor => m_DMIScaleFactor;

        /// <summary>
        /// System configured mount Height Above Ground
        /// </summary>
        public double SystemMountHeightAboveGround => m_SystemMountHeightAboveGround;
        /// <summary>
        /// <see cref="IMxDbObject.Id"/>. (see base)
        /// </summary>
        public long Id => 0;

        /// <summary>
        /// <see cref="IMxDbObject.Name"/>. (see base)
        /// </summary>
        public string Name => "DMI";

        /// <summary>
        /// <see cref="IMxDbObject.Id"/>. (see base)
        /// </summary>
        public string Brand { get; }

        /// <summary>
        /// <see cref="IMxDbObject.Model"/>. (see base)
        /// </summary>
        public string Model { get; }

        /// <summary>
        /// <see cref="IMxDbObject.Properties"/>. (see base)
        /// </summary>
        public Dictionary<string, string> Properties { get; }

        /// <summary>
        /// <see cref="IMxDbObject.TimeOffset"/>. (see base)
        /// </summary>
        public double TimeOffset { get; }

        /// <summary>
        ///  <see cref="IAidingSensor.Enabled"/>. (see base)
        /// </summary>
        public bool Enabled => m_Enabled;

        /// <summary>
        /// This object is valid or not
        /// </summary>
        public bool IsValid => m_Valid;
    }
}
