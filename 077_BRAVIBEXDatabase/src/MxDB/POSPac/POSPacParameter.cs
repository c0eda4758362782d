/*
 * Builds the POS installation parameters from the database: it takes the configuration dictionary
 * of the first parseable configuration event aimed at POS_1, checks that a POS model is recorded,
 * then parses lever arms, rotations, GAMS and DMI settings from dotted keys. XYZComponent supplies
 * the immutable vectors and the addition and negation used to combine offsets. Reading is ordered
 * because later values reuse earlier ones: the reference-to-base lever feeds the GAMS baseline and
 * the DMI lever arm, and the reference-to-GPS lever feeds the GAMS baseline. Missing mandatory
 * values give null, optional blocks fall back to disabled or zero, and a bad mount height throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using Newtonsoft.Json;
using BRAVIBEX.Database.MxDB.EventDatas;


#pragma warning disable 1591
namespace BRAVIBEX.Database.MxDB.POSPac
{
    /// <summary>
    /// Setters are private, so instances are only filled in by GetPosPacParameter.
    /// </summary>
    public class PosPacParameter
    {
        public XYZComponent REF2VEHRotation { get; private set; }
        public XYZComponent IMU2REFRotation { get; private set; }
        public XYZComponent REF2IMULeverArm { get; private set; }
        public XYZComponent REF2GPSLeverArm { get; private set; }
        public bool GAMSInUse { get; private set; }
        public XYZComponent GAMSBaselineVector { get; private set; }
        public bool DMIInUse { get; private set; }
        public XYZComponent DMILeverArm { get; private set; }
        public double DMIScaleFactor { get; private set; }
        public UInt32 DMIPosition { get; private set; }
        public double DMIWheelDiameter { get; private set; }
        public double SystemMountHeightAboveGround { get; private set; }

        /// <summary>
        /// Returns null when the context is null, no usable POS_1 configuration or POS model is
        /// found, or a mandatory lever or angle cannot be parsed; GAMS and DMI failures only switch
        /// those features off.
        /// </summary>
        public static PosPacParameter GetPosPacParameter( MxDBContext dbContext )
        {
            if( dbContext == null )
            {
                return null;
            }

            Dictionary<string, string> configData = null;

            // Events with type id 640 are read as SetDeviceConfigurationData; one that fails to
            // deserialize, including a null result whose TargetDevice access throws, is skipped by
            // the empty catch.
            foreach( Tables.Event todEvent in dbContext.Events.Where( evt => evt.Type.Id == 640 ) )
            {
                try {
                    SetDeviceConfigurationData data = JsonConvert.DeserializeObject<SetDeviceConfigurationData>( todEvent.Data );
                    if( data.TargetDevice != "POS_1" )
                    {
                        continue;
                    }
                    configData = data.ConfigData;
                    break; // Found the configuration data, that should be all we need
                }
                catch {}
            }

            // Only the first POS_1 match is used, so if its dictionary is empty the method returns
            // null without trying later events.
            if( ( configData == null ) || ( configData.Count == 0 ) )
            {
                return null;
            }

            /* Handle POS model */
            SensorInformationData posModelInfo = null;
            // The model comes from the first type 800 event of device POS_1 that deserializes
            // without throwing; a null result also ends the search and leads to null below.
            foreach( Tables.Event todEvent in dbContext.Events.Where( evt => (evt.Type.Id == 800) && 
                                                                             (evt.Device.Signature == "POS_1") ) )
            {
                try
                {
                    posModelInfo = JsonConvert.DeserializeObject<SensorInformationData>(todEvent.Data);
                    break; // Found the sensor information, that should be all we need
                }
                catch { }
            }

            if( ( posModelInfo == null ) || string.IsNullOrEmpty(posModelInfo.Model) )
            {
                return null;
            }

            // Case-insensitive substring test on the model text; it only decides which DMI
            // position reverses the sign of the scale factor.
            bool isPosAp = posModelInfo.Model.IndexOf("AP+", StringComparison.InvariantCultureIgnoreCase) >= 0;

            PosPacParameter param = new PosPacParameter();
            bool systemRevertInstallation;
            try {
                // A missing key or a text other than true or false leaves the installation not
                // reverted.
                systemRevertInstallation = bool.Parse(configData["System.RevertInstallation"]);
            }
            catch {
                systemRevertInstallation = false;
            }

            XYZComponent lever_REF2BASE = null;
            try {
                // Doubles are parsed with the invariant culture throughout, so the stored text
                // must use a dot for decimals, e.g. 0.25.
                lever_REF2BASE = new XYZComponent(
                                        double.Parse(configData["Install.Lever_REF2Base_X"], CultureInfo.InvariantCulture),
                                        double.Parse(configData["Install.Lever_REF2Base_Y"], CultureInfo.InvariantCulture),
                                        double.Parse(configData["Install.Lever_REF2Base_Z"], CultureInfo.InvariantCulture));
                // Reverting flips X and Y of the reference-to-base lever but keeps Z, e.g. (0.5,
                // 0.2, 1.0) becomes (-0.5, -0.2, 1.0); the GAMS and DMI blocks below use this
                // flipped value.
                if( systemRevertInstallation )
                {
                    lever_REF2BASE = lever_REF2BASE.NegatedXY();
                }
            }
            catch {
                return null; // This is a mandatory parameter, return null if not found / invalid 
            }

            // A reverted installation is expressed as a rotation of 180 about Z; otherwise there
            // is no rotation.
            param.REF2VEHRotation = systemRevertInstallation ? new XYZComponent(0.0, 0.0, 180.0) : new XYZComponent(0.0, 0.0, 0.0);
            try {
                // The IMU angles and the reference-to-IMU lever are mandatory and, unlike the GPS
                // lever, are not flipped when the installation is reverted.
                param.IMU2REFRotation = new XYZComponent(
                                            double.Parse(configData["Install.Angle_IMU2REF_X"], CultureInfo.InvariantCulture),
                                            double.Parse(configData["Install.Angle_IMU2REF_Y"], CultureInfo.InvariantCulture),
                                            double.Parse(configData["Install.Angle_IMU2REF_Z"], CultureInfo.InvariantCulture));

                param.REF2IMULeverArm = new XYZComponent(
                                            double.Parse(configData["Install.Lever_REF2IMU_X"], CultureInfo.InvariantCulture),
                                            double.Parse(configData["Install.Lever_REF2IMU_Y"], CultureInfo.InvariantCulture),
                                            double.Parse(configData["Install.Lever_REF2IMU_Z"], CultureInfo.InvariantCulture));
            }
            catch {
                return null; // This is a mandatory parameter, return null if not found / invalid 
            }

            XYZComponent gpsApc = null;
            try {
                // The antenna offset is used only to shift the GPS lever below.
                gpsApc = new XYZComponent(
                                                double.Parse(configData["Install.GNSSAntenna.APC_X"], CultureInfo.InvariantCulture),
                                                double.Parse(configData["Install.GNSSAntenna.APC_Y"], CultureInfo.InvariantCulture),
                                                double.Parse(configData["Install.GNSSAntenna.APC_Z"], CultureInfo.InvariantCulture));
            }
            catch {
                gpsApc = new XYZComponent(0.0, 0.0, 0.0); // This is an optional parameter, set to default value of 0.0 if not found / invalid 
            }

            XYZComponent lever_REF2GPS = null;
            try {
                lever_REF2GPS = new XYZComponent(
                                                double.Parse(configData["Install.Lever_REF2GPS_X"], CultureInfo.InvariantCulture),
                                                double.Parse(configData["Install.Lever_REF2GPS_Y"], CultureInfo.InvariantCulture),
                                                double.Parse(configData["Install.Lever_REF2GPS_Z"], CultureInfo.InvariantCulture));

                lever_REF2GPS = lever_REF2GPS + gpsApc; // GPS lever arm given by Phase Center -> therefor we have to add the offset given by the APC here 

                // The offset is added before the revert, so both parts flip together: lever (1, 2,
                // 3) plus offset (0, 0, 0.1) gives (1, 2, 3.1), which a revert turns into (-1, -2,
                // 3.1).
                if( systemRevertInstallation )
                {
                    lever_REF2GPS = lever_REF2GPS.NegatedXY();
                }

                // Assigned only after the revert, so the stored value matches what the GAMS block
                // reads from lever_REF2GPS.
                param.REF2GPSLeverArm = lever_REF2GPS;
            }
            catch {
                return null; // This is a mandatory parameter, return null if not found / invalid 
            }

            try {
                param.GAMSInUse = bool.Parse(configData["GAMS.Enabled"]);
                if( !param.GAMSInUse )
                {
                    // Throwing here sends a disabled GAMS to the catch, which stores the same
                    // defaults as a parse failure.
                    throw new Exception("GAMS not in use");
                }
                XYZComponent lever_BASE2GPS = lever_REF2GPS.Negated();
                XYZComponent lever_BASE2REF = lever_REF2BASE;
                XYZComponent gams = new XYZComponent(
                                        double.Parse(configData["GAMS.Vector.X"], CultureInfo.InvariantCulture),
                                        double.Parse(configData["GAMS.Vector.Y"], CultureInfo.InvariantCulture),
                                        double.Parse(configData["GAMS.Vector.Z"], CultureInfo.InvariantCulture));
                // Negated GPS lever plus base lever plus configured vector; with GPS (1, 0, 2),
                // base (0.5, 0, 0) and vector (1, 0, 0) the result is (-1, 0, -2) + (0.5, 0, 0) +
                // (1, 0, 0) = (0.5, 0, -2).
                param.GAMSBaselineVector = lever_BASE2GPS + lever_BASE2REF + gams;
            }
            catch {
                param.GAMSInUse = false;
                param.GAMSBaselineVector = new XYZComponent(); // Set to default for consistency reasons
            }

            try
            {
                param.SystemMountHeightAboveGround = double.Parse(configData["System.MountHeightAboveGround"], CultureInfo.InvariantCulture);
            }
            catch
            {
                // Unlike the other blocks this value has no default: a missing or unparsable entry
                // throws out of the method instead of returning null.
                throw new Exception("Invalid DMI parameter: System.MountHeightAboveGround");
            }

            try {
                param.DMIInUse = bool.Parse(configData["DMI.Enabled"]);
                if( !param.DMIInUse )
                {
                    // As with GAMS, a disabled DMI becomes an exception so the outer catch resets
                    // the DMI values.
                    throw new Exception("DMI not in use");
                }
                XYZComponent leverArm = new XYZComponent(
                                        double.Parse(configData["DMI.LeverArm.X"], CultureInfo.InvariantCulture),
                                        double.Parse(configData["DMI.LeverArm.Y"], CultureInfo.InvariantCulture),
                                        double.Parse(configData["DMI.LeverArm.Z"], CultureInfo.InvariantCulture));
                // The DMI lever is offset by the reference-to-base lever, which is already flipped
                // when reverted; the DMI lever's own values are not flipped.
                param.DMILeverArm = leverArm + lever_REF2BASE;

                uint wheelType;
                try
                {
                    wheelType = UInt32.Parse(configData["DMI.Type"], CultureInfo.InvariantCulture);
                }
                catch
                {
                    wheelType = 2; // Quad Encoder
                }

                int ticksPerRevolution;
                try
                {
                    ticksPerRevolution = Int32.Parse(configData["DMI.PulsesPerRevolution"], CultureInfo.InvariantCulture);
                }
                catch
                {
                    // Without a pulse count, 1024 pulses per revolution are assumed.
                    ticksPerRevolution = 1024;
                }

                try
                {
                    // These throws stay inside the DMI block, so a bad position or diameter
                    // disables DMI rather than failing the whole call.
                    param.DMIPosition = UInt32.Parse(configData["DMI.Position"], CultureInfo.InvariantCulture);
                }
                catch
                {
                    throw new Exception("Invalid DMI parameter: DMI.Position");
                }

                try
                {
                    param.DMIWheelDiameter = double.Parse(configData["DMI.WheelDiameter"], CultureInfo.InvariantCulture);
                }
                catch
                {
                    throw new Exception("Invalid DMI parameter: DMI.WheelDiameter");
                }

                double ticksPerMeter = 0.0;
                // Type 1 uses the pulse count as is and type 2 multiplies it by four: for 1024
                // pulses and a diameter of 0.5, type 1 gives 1024 / (π × 0.5) ≈ 651.9 and type 2 ≈
                // 2607.6; a zero diameter gives infinity without an exception, and any other type
                // disables DMI through the catch.
                switch( wheelType )
                {
                    case 1:
                    {
                        ticksPerMeter = ticksPerRevolution / (Math.PI * param.DMIWheelDiameter);
                        break;
                    }
                    case 2:
                    {
                        ticksPerMeter = 4.0 * ticksPerRevolution / (Math.PI * param.DMIWheelDiameter);
                        break;
                    }
                    default:
                    {
                        throw new Exception("Invalid DMI parameter: DMI.Type");
                    }
                }

                // The sign flips for position 1 on models containing AP+ and for position 2 on all
                // others, so the same position can give opposite signs depending on the model.
                if( isPosAp )
                {
                    if( param.DMIPosition == 1 )
                    {
                        ticksPerMeter = -ticksPerMeter;
                    }
                }
                else if( param.DMIPosition == 2 )
                {
                    ticksPerMeter = -ticksPerMeter;
                }

                param.DMIScaleFactor = ticksPerMeter;
            }
            catch {
                // Any failure in the block, including a disabled DMI, leaves DMIInUse false with a
                // zero lever and scale; DMIPosition and DMIWheelDiameter keep whatever was parsed
                // before the failure.
                param.DMIInUse = false;
                param.DMILeverArm = new XYZComponent(); // Set to default for consistency reasons
                param.DMIScaleFactor = 0.0; // Set to default for consistency reasons
            }

            return param;
        }



    }

    /// <summary>
    /// Immutable three-component vector; every operation returns a new instance and leaves its
    /// operands unchanged.
    /// </summary>
    public class XYZComponent
    {
        public double X { get; private set; }
        public double Y { get; private set; }
        public double Z { get; private set; }

        public XYZComponent()
        {
            X = Y = Z = 0.0;
        }

        public XYZComponent( double x, double y, double z )
        {
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>
        /// NegatedXY mirrors only X and Y, as used for a reverted installation, while Negated also
        /// flips Z, as used to turn the GPS lever around for the GAMS baseline.
        /// </summary>
        public XYZComponent NegatedXY() { return new XYZComponent( -X, -Y, Z ); }
        public XYZComponent Negated() { return new XYZComponent( -X, -Y, -Z ); }

        /// <summary>
        /// Component-wise sum, e.g. (1, 2, 3) + (0.5, 0, -1) = (1.5, 2, 2).
        /// </summary>
        public static XYZComponent operator+( XYZComponent a, XYZComponent b )
        {
            return new XYZComponent( a.X + b.X, a.Y + b.Y, a.Z + b.Z );
        }
    }
} // namespace BRAVIBEX.Database.MxDB.POSPac
#pragma warning restore 1591
