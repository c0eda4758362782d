using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using Brimeto.Rw.Core.Devices.Scanners.Calibration;
using Brimeto.Rw.Core.VectorMath;
using Brimeto.Rw.Core.VectorMath.Geometry;

namespace Brimeto.Rw.Core.Devices.Scanners
{
    /// <summary>
    /// Provides a model of how a scanner is mounted on the FARO Trolley.
    /// </summary>
    [DataContract(Namespace = "urn:Brimeto.Rw.Core")]
    public sealed class ScanGeometry : IEquatable<ScanGeometry>, ICloneable
    {
        /// <summary>
        /// The maximum angular deviation (3 degrees) for a scanner to count as leveled.
        /// </summary>
        private const double MaxAngleDeviation = 0.05235987755982988;

        /// <summary>
        /// Date and time of file creation - Format: DateTime (ISO 8601), mandatory
        /// </summary>
        private DateTime fileCreationDate;

        /// <summary>
        /// The stored hash to check for consistency after de- and serialization.
        /// </summary>
        private int storedHashCode;

        /// <summary>
        /// The scanner devices.
        /// </summary>
        [DataMember(Name = "Devices")]
        private ScanGeometryDevice[] _devices;

        /// <summary>
        /// Position of the tower on trolley (center, fixed side), mandatory
        /// </summary>
        private TowerPosition towerPositionOnTrolley;

        /// <summary>
        /// Horizontal distance of the tower mount axis w.r.t. rotation axis (generally in parallel to FARO's ZF=ZC axis)
        /// </summary>
        private double towerDq;

        /// <summary>
        /// Perpendicular distance of the tower mount axis w.r.t. rotation axis (generally in parallel to FARO's ZF=ZC axis) in centre position
        /// </summary>
        private double towerDs;

        /// <summary>
        /// Height of the tower mount axis w.r.t. rotation axis (FARO's ZF/ZC axis, theoretically equal to FARO's YF/YC axis) in fixed side position, mandatory
        /// </summary>
        private double towerDh;

        /// <summary>
        /// Joint angle of a (normal or custom) RedWing tower. The default value, 0 degree, corresponds to a normal tower. A value of 90 defines a perpendicular scan in vertical direction. Format: Angle
        /// </summary>
        private double towerJointAngle;

        /// <summary>
        /// Horizontal rotation angle of a (normal or custom) RedWing tower. Angles (theta_h) from -180 deg till +180 deg. Applied in combination with tower_joint_angle. If the tower_joint_angle = 90 degree does define a perpendicular scan, this parameter defines the tilt in horizontal direction. Format: Angle
        /// </summary>
        private double towerHorizontalRotationAngle;

        /// <summary>
        /// Joint length of a (normal or custom) RedWing tower, correspond to the tower rod. Format: Length
        /// </summary>
        private double towerJointLength;

        /// <summary>
        /// Serial number of the 3D-Trolley that was used, mandatory with empty value if unknown
        /// </summary>
        private string trolleySerialNo;

        /// <summary>
        /// Firmware version of the 3D-Trolley that was used, mandatory with empty value if unknown
        /// </summary>
        private string trolleyFirmwareVersion;

        /// <summary>
        /// Parameter D_Q on the fixed side, only exported #! comment if the value is not given in the SOP
        /// </summary>
        private double trolleyFixedDq;

        /// <summary>
        /// Parameter D_S on the fixed side, only exported #! comment if the value is not given in the SOP
        /// </summary>
        private double trolleyFixedDs;

        /// <summary>
        /// Parameter D_H on the fixed side, only exported #! comment if the value is not given in the SOP
        /// </summary>
        private double trolleyFixedDh;

        /// <summary>
        /// Gauge adapter offset, only exported if a gauge adapter is added, #! comment if the value is not given in the SOP
        /// </summary>
        private double trolleyGaugeAdapterDq;

        /// <summary>
        /// Parameter D_Q in the center position, only exported #! comment if the value is not given in the SOP
        /// </summary>
        private double trolleyCenterDq;

        /// <summary>
        /// Parameter D_S in the center position, only exported #! comment if the value is not given in the SOP
        /// </summary>
        private double trolleyCenterDs;

        /// <summary>
        /// Parameter D_H in the center position, only exported #! comment if the value is not given in the SOP
        /// </summary>
        private double trolleyCenterDh;

        /// <summary>
        /// External scan parameter (e.g. Customer Scan Name), optional
        /// </summary>
        private string scanName;

        /// <summary>
        /// External scan parameter (e.g. scan mode like BaseScan, Detail Scan), optional
        /// </summary>
        private string scanMode;

        /// <summary>
        /// External scan parameter (e.g. scan quality like fast, employed), optional
        /// </summary>
        private string scanQuality;

        /// <summary>
        /// Scan direction of the 3D scanner, mandatory, Enum (1,2,3,4)
        /// </summary>
        private Direction scanDirection;

        /// <summary>
        /// Mechanical deviation of the ZF axis from the line of zero, optional, Format: Angle
        /// </summary>
        private double scannerMechanicalAngleZ;

        /// <summary>
        /// Intrinsic offset angle of the ZS axis w.r.t. ZF axis, parameter read from device configuration file (laser.ini). Format: Angle
        /// </summary>
        private double scannerIntrinsicAngleZ;

        /// <summary>
        /// Intrinsic offset angle of the ZS axis w.r.t. ZF axis, stored parameter read from laser.ini of active device. Format: Angle
        /// </summary>
        private double scannerIntrinsicCalibrationZ;

        /// <summary>
        /// The configurations, optional
        /// </summary>
        private ScanGeometryDevice[] configurations;

        /// <summary>
        /// Initializes a new instance of the <see cref="ScanGeometry"/> class.
        /// </summary>
        [Obsolete("Call ctor overload with number of devices")]
        public ScanGeometry()
        {
            this.Devices = new[] { new ScanGeometryDevice() };
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScanGeometry"/> class.
        /// </summary>
        /// <param name="devices">The scanner devices.</param>
        public ScanGeometry(params ScanGeometryDevice[] devices)
        {
            // Every geometry needs at least one non-null device. ScannerType and the indexer rely
            // on this.
            if (devices == null || devices.Length == 0 || devices.Any(d => d == null))
            {
                throw new ArgumentException();
            }

            this.Devices = devices;
        }

        /// <summary>
        /// Creates a template <see cref="ScanGeometry"/> model for the given scanner type with model parameters in default positions.
        /// </summary>
        /// <param name="scannerType">The scanner type.</param>
        /// <returns>A template model for the given <paramref name="scannerType"/>.</returns>
        public static ScanGeometry FromTemplate(ScannerType scannerType)
        {
            switch (scannerType)
            {
                case ScannerType.FaroX310:
                    return ScanGeometryTemplates.FromTemplateFaroX();

                case ScannerType.BrimetoTX8:
                    return ScanGeometryTemplates.FromTemplateTx8();

                case ScannerType.BrimetoGX50:
                    return ScanGeometryTemplates.FromTemplateGx50();

                default:
                    throw new NotSupportedException(scannerType.ToString());
            }
        }

        /// <summary>
        /// Gets or sets the date and time of file creation.
        /// </summary>
        /// <value>
        /// The file creation date.
        /// </value>
        [DataMember(Name = "FileCreationDate")]
        public DateTime FileCreationDate
        {
            get { return this.fileCreationDate; }
            set { this.fileCreationDate = value; }
        }

        /// <summary>
        /// Gets or sets the hash computed during serialization to check for consistency after de- and serialization.
        /// </summary>
        [DataMember(Name = "StoredHashCode")]
        public int StoredHashCode
        {
            get { return this.storedHashCode; }
            set { this.storedHashCode = value; }
        }

        /// <summary>
        /// Gets the number of <see cref="Devices"/>.
        /// </summary>
        /// <value>The number of devices.</value>
        [IgnoreDataMember]
        public int NumberOfDevices
        {
            get { return this._devices?.Length ?? 0; }
        }

        /// <summary>
        /// Gets single scanner geometry or related device calibration configuration.
        /// </summary>
        /// <value>The device configuration.</value>
        public IEnumerable<ScanGeometryDevice> Devices
        {
            get { return this._devices; }
            set { this._devices = value?.ToArray(); }
        }

        /// <summary>
        /// Gets the device configuration with the given device ID.
        /// </summary>
        /// <param name="id">The device identifier.</param>
        /// <returns>The device.</returns>
        [IgnoreDataMember]
        public ScanGeometryDevice this[int id]
        {
            get
            {
                // Device IDs must be unique; a duplicate ID makes SingleOrDefault throw
                // InvalidOperationException.
                ScanGeometryDevice device = Devices.SingleOrDefault(d => d.DeviceId == id);
                if (device != null)
                {
                    return device;
                }

                throw new IndexOutOfRangeException(id.ToString());
            }
        }

        /// <summary>
        /// Gets the scanner type of the first device, or <see cref="Scanners.ScannerType.Unknown"/> if there is no device.
        /// </summary>
        /// <value>The scanner type.</value>
        [IgnoreDataMember]
        public ScannerType ScannerType
        {
            get
            {
                if (this._devices != null && this._devices.Length > 0)
                {
                    return this._devices[0].ScannerType;
                }

                return ScannerType.Unknown;
            }
        }

        /// <summary>
        /// Position of the tower on trolley (center, fixed side), mandatory.
        /// </summary>
        [DataMember(Name = "TowerPositionOnTrolley")]
        public TowerPosition TowerPositionOnTrolley
        {
            get { return this.towerPositionOnTrolley; }
            set { this.towerPositionOnTrolley = value; }
        }

        /// <summary>
        /// Horizontal distance of the tower mount axis w.r.t. rotation axis (generally in parallel to FARO's ZF=ZC axis)
        /// Format: Length
        /// </summary>
        [DataMember(Name = "TowerDq")]
        public double TowerDq
        {
            get { return this.towerDq; }
            set { this.towerDq = value; }
        }

        /// <summary>
        /// Perpendicular distance of the tower mount axis w.r.t. rotation axis (generally in parallel to FARO's ZF=ZC axis) in centre position.
        /// Format: Length
        /// </summary>
        [DataMember(Name = "TowerDs")]
        public double TowerDs
        {
            get { return this.towerDs; }
            set { this.towerDs = value; }
        }

        /// <summary>
        /// Height of the tower mount axis w.r.t. rotation axis (FARO's ZF/ZC axis, theoretically equal to FARO's YF/YC axis) in fixed side position, mandatory.
        /// Format: Length
        /// </summary>
        [DataMember(Name = "TowerDh")]
        public double TowerDh
        {
            get { return this.towerDh; }
            set { this.towerDh = value; }
        }

        [DataMember(Name = "TowerJointAngle")]
        public double TowerJointAngle
        {
            get { return this.towerJointAngle; }
            set { this.towerJointAngle = value; }
        }

        [DataMember(Name = "TowerHorizontalRotationAngle")]
        public double TowerHorizontalRotationAngle
        {
            get { return this.towerHorizontalRotationAngle; }
            set { this.towerHorizontalRotationAngle = value; }
        }

        [DataMember(Name = "TowerJointLength")]
        public double TowerJointLength
        {
            get { return this.towerJointLength; }
            set { this.towerJointLength = value; }
        }

        [DataMember(Name = "TrolleySerialNo", EmitDefaultValue = false)]
        public string TrolleySerialNo
        {
            get { return this.trolleySerialNo; }
            set { this.trolleySerialNo = value; }
        }

        [DataMember(Name = "TrolleyFirmwareVersion", EmitDefaultValue = false)]
        public string TrolleyFirmwareVersion
        {
            get { return this.trolleyFirmwareVersion; }
            set { this.trolleyFirmwareVersion = value; }
        }

        [DataMember(Name = "TrolleyFixedDq", EmitDefaultValue = false)]
        public double TrolleyFixedDq
        {
            get { return this.trolleyFixedDq; }
            set { this.trolleyFixedDq = value; }
        }

        [DataMember(Name = "TrolleyFixedDs", EmitDefaultValue = false)]
        public double TrolleyFixedDs
        {
            get { return this.trolleyFixedDs; }
            set { this.trolleyFixedDs = value; }
        }

        [DataMember(Name = "TrolleyFixedDh", EmitDefaultValue = false)]
        public double TrolleyFixedDh
        {
            get { return this.trolleyFixedDh; }
            set { this.trolleyFixedDh = value; }
        }

        [DataMember(Name = "TrolleyGaugeAdapterDq", EmitDefaultValue = false)]
        public double TrolleyGaugeAdapterDq
        {
            get { return this.trolleyGaugeAdapterDq; }
            set { this.trolleyGaugeAdapterDq = value; }
        }

        [DataMember(Name = "TrolleyCenterDq", EmitDefaultValue = false)]
        public double TrolleyCenterDq
        {
            get { return this.trolleyCenterDq; }
            set { this.trolleyCenterDq = value; }
        }

        [DataMember(Name = "TrolleyCenterDs", EmitDefaultValue = false)]
        public double TrolleyCenterDs
        {
            get { return this.trolleyCenterDs; }
            set { this.trolleyCenterDs = value; }
        }

        [DataMember(Name = "TrolleyCenterDh", EmitDefaultValue = false)]
        public double TrolleyCenterDh
        {
            get { return this.trolleyCenterDh; }
            set { this.trolleyCenterDh = value; }
        }

        /// <summary>
        /// External scan parameter (e.g. Customer Scan Name), optional.
        /// </summary>
        [DataMember(Name = "ScanName", EmitDefaultValue = false)]
        public string ScanName
        {
            get { return this.scanName; }
            set { this.scanName = value; }
        }

        /// <summary>
        /// External scan parameter (e.g. scan mode like BaseScan, Detail Scan), optional.
        /// </summary>
        [DataMember(Name = "ScanMode", EmitDefaultValue = false)]
        public string ScanMode
        {
            get { return this.scanMode; }
            set { this.scanMode = value; }
        }

        /// <summary>
        /// External scan parameter (e.g. scan quality like fast, employed), optional.
        /// </summary>
        [DataMember(Name = "ScanQuality", EmitDefaultValue = false)]
        public string ScanQuality
        {
            get { return this.scanQuality; }
            set { this.scanQuality = value; }
        }

        /// <summary>
        /// Scan direction of the 3D scanner, mandatory, Enum (1,2,3,4)
        /// </summary>
        [DataMember(Name = "ScanDirection", EmitDefaultValue = false)]
        public Direction ScanDirection
        {
            get { return this.scanDirection; }
            set { this.scanDirection = value; }
        }

        /// <summary>
        /// Mechanical deviation (offset) of the ZF axis from the line of zero measured via the 3D-TB bubble level, optional.
        /// Format: Angle
        /// </summary>
        [DataMember(Name = "ScannerMechanicalAngleZ", EmitDefaultValue = false)]
        public double ScannerMechanicalAngleZ
        {
            get { return this.scannerMechanicalAngleZ; }
            set { this.scannerMechanicalAngleZ = value; }
        }

        /// <summary>
        /// Intrinsic offset angle of the ZS axis w.r.t. ZF axis. Format: Angle
        /// </summary>
        [DataMember(Name = "ScannerIntrinsicAngleZ", EmitDefaultValue = false)]
        public double ScannerIntrinsicAngleZ
        {
            get { return this.scannerIntrinsicAngleZ; }
            set { this.scannerIntrinsicAngleZ = value; }
        }

        /// <summary>
        /// Intrinsic offset angle of the ZS axis w.r.t. ZF axis, stored parameter read from laser.ini of active device. Format: Angle.
        /// </summary>
        [DataMember(Name = "ScannerIntrinsicCalibrationZ", EmitDefaultValue = true)]
        public double ScannerIntrinsicCalibrationZ
        {
            get { return this.scannerIntrinsicCalibrationZ; }
            set { this.scannerIntrinsicCalibrationZ = value; }
        }

        /// <summary>
        /// Additional support geometries that can be used with this scan geometry. Otherwise empty.
        /// </summary>
        [IgnoreDataMember]
        public ScanGeometryDevice[] Configurations
        {
            get { return this.configurations; }
            set { this.configurations = value; }
        }

        /// <summary>
        /// Checks whether the instance contains valid parameters.
        /// </summary>
        /// <exception cref="InvalidDataException">A parameter is invalid.</exception>
        public void Validate()
        {
            // The fixed-side offset must not be zero even when the tower sits at the center. The
            // center check leaves out the gauge adapter offset, so a gauge adapter cannot make up
            // for a zero center vector.
            if (this.GetFixedSideTrolleyOffset().SquaredLength() <= 0)
            {
                throw new InvalidDataException("Trolley fixed vector must not be zero: " + this.GetFixedSideTrolleyOffset());
            }

            if (this.GetCenterTrolleyOffset(false).SquaredLength() <= 0)
            {
                throw new InvalidDataException("Trolley center vector must not be zero: " + this.GetCenterTrolleyOffset(false));
            }

            if (this.TowerPositionOnTrolley == TowerPosition.Undefined)
            {
                throw new InvalidDataException("Tower position must be defined: " + this.TowerPositionOnTrolley);
            }

            if (this.ScannerType == ScannerType.Unknown)
            {
                throw new InvalidDataException("Scanner type must be defined: " + this.ScannerType);
            }

            if (this._devices == null || this._devices.Length == 0)
            {
                throw new InvalidDataException("There must be at least one device.");
            }

            // Each device's mount coordinate must be non-zero. The message lists all coordinates
            // so the failing one can be identified.
            if (this.Devices.Any(d => d.ScanGeometryDeviceCoordinate().SquaredLength() <= 0))
            {
                throw new InvalidDataException($"Scanner coordinates must not be zero: {string.Join(", ", this.Devices.Select(d => d.ScanGeometryDeviceCoordinate()))}");
            }
        }

        /// <summary>
        /// Checks for modifications by comparing the last known, i.e. <see cref="StoredHashCode"/> to <see cref="GetHashCode"/>.
        /// Note that this scheme does not work with correct with Clone, see <see cref="Clone()"/>.
        /// </summary>
        /// <returns>
        /// A value indicating whether the scan geometry has been modified since last de- or serialization.
        /// </returns>
        public bool CheckForModifications()
        {
            // Clone(false) leaves session fields at their defaults and never copies
            // StoredHashCode. A clone therefore always reports itself as modified until it is
            // serialized.
            return GetHashCode() != this.StoredHashCode;
        }

        /// <summary>
        /// Determines whether the model belongs to a perpendicular scan or not, i.e. the scanner is leveled horizontally.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if the scan is perpendicular; otherwise, <c>false</c>.
        /// </returns>
        public bool IsPerpendicularScan()
        {
            // A perpendicular scan needs exactly zero joint and rotation angles. The intrinsic and
            // mechanical Z angles only need to stay below 3 degrees (0.0524 rad), and every device
            // must also be leveled.
            if (this.TowerJointAngle.Equals(0)
                && this.TowerHorizontalRotationAngle.Equals(0)
                && Math.Abs(this.ScannerIntrinsicAngleZ) < MaxAngleDeviation
                && Math.Abs(this.ScannerMechanicalAngleZ) < MaxAngleDeviation)
            {
                return this.Devices.All(d => d.CheckThatScannerIsLeveled(MaxAngleDeviation));
            }

            return false;
        }

        /// <summary>
        /// Determines whether the model belongs to a scan with any tower modification, i.e. not FARO's standard tower.
        /// </summary>
        /// <returns>
        /// <c>true</c> if the scan uses a modified tower; otherwise, <c>false</c>.
        /// </returns>
        public bool HasCustomJointTower()
        {
            if (this.TowerJointAngle.Equals(0))
            {
                return !this.TowerHorizontalRotationAngle.Equals(0);
            }

            return true;
        }

        /// <summary>
        /// Returns the affine transform that maps a relative scanner coordinate into the point cloud coordinate using this <see cref="ScanGeometry"/> model.
        /// </summary>
        /// <param name="includingIntrinsicRotation">If set to <c>true</c>, the result will include the intrinsic rotation of the scanner from <see cref="ScannerIntrinsicCalibrationZ"/>.</param>
        /// <param name="deviceId">The device identifier.</param>
        /// <returns>Transform that maps a relative scanner coordinate into the point cloud coordinate.</returns>
        public AffineTransform3D ForwardTransform(bool includingIntrinsicRotation, int deviceId)
        {
            var trolleyFixed = -this.GetTowerTrolleyOffset();
            var towerRelativeToTrolley = -this.GetTowerOffset();
            var towerRotation = this.TowerRotationMatrix();
            var jointOffset = -this.GetJointOffset();
            var scannerRelativeToTowerAfterRotation = -this[deviceId].ScanGeometryDeviceCoordinate();
            var scannerRotationsIntern = this.ScannerRotationMatrix(includingIntrinsicRotation, deviceId);

            var towerToTrolleyFixed = new AffineTransform3D(trolleyFixed + towerRelativeToTrolley);
            var scannerToTower = new AffineTransform3D(towerRotation, jointOffset + scannerRelativeToTowerAfterRotation);
            var scannerRotationIntern = new AffineTransform3D(scannerRotationsIntern);

            // The factors apply right to left: first the trolley and tower translation, then the
            // tower rotation with the joint and scanner offsets, and finally the scanner's own
            // rotations. InverseTransform applies the same steps in reverse order with the signs
            // flipped.
            return scannerRotationIntern * scannerToTower * towerToTrolleyFixed;
        }

        /// <summary>
        /// Returns the affine transform that maps a point cloud coordinate into a relative scanner coordinate using this <see cref="ScanGeometry"/> model.
        /// </summary>
        /// <param name="includingIntrinsicRotation">If set to <c>true</c>, the result will include the intrinsic rotation of the scanner from <see cref="ScannerIntrinsicCalibrationZ"/>.</param>
        /// <param name="deviceId">The device identifier.</param>
        /// <returns>Transform that maps a point cloud coordinate into a relative scanner coordinate.</returns>
        public AffineTransform3D InverseTransform(bool includingIntrinsicRotation, int deviceId)
        {
            var scannerRotationIntern = this.InverseScannerRotationMatrix(includingIntrinsicRotation, deviceId);
            var scannerRelativeToTowerBeforeRotation = +this[deviceId].ScanGeometryDeviceCoordinate();
            var jointOffset = +this.GetJointOffset();
            var towerRotation = this.TowerRotationInverse();
            var towerRelativeToTrolley = +this.GetTowerOffset();
            var trolleyFixedToTower = +this.GetTowerTrolleyOffset();

            // The translation is added after the inverse rotation, so the steps mirror
            // ForwardTransform. Changing the order of the terms in either method breaks the round
            // trip.
            var scannerToTower = new AffineTransform3D(scannerRotationIntern, scannerRelativeToTowerBeforeRotation + jointOffset);
            var towerToTrolleyFixed = new AffineTransform3D(towerRotation, towerRelativeToTrolley + trolleyFixedToTower);

            return towerToTrolleyFixed * scannerToTower;
        }

        /// <summary>
        /// Computes a plane that goes through the scanner's origin and has the scanner's Y axis as normal.
        /// One can use <see cref="AffineTransform3D.TransformNormalVector(Brimeto.Rw.Core.VectorMath.Vector3D)"/> to provide normal w.r.t. to the global coordinate space.
        /// </summary>
        /// <param name="deviceId">The device identifier.</param>
        /// <returns>The plane of the scanner.</returns>
        public Plane3D ComputeRelativeScannerPlane(int deviceId)
        {
            var inv = this.InverseTransform(true, deviceId);
            var center = inv * new Point3D(0, 0, 0);
            var normal = inv.Transformation * Vector3D.YAxis;
            return new Plane3D(center, normal);
        }

        /// <summary>
        /// This function computes the entire translation of the scan, taking scanner, tower and FARO geometry into account.
        /// </summary>
        /// <param name="deviceId">The device identifier.</param>
        public Vector3D GetScanTranslation(int deviceId)
        {
            var scannerTranslation = +this[deviceId].ScanGeometryDeviceCoordinate();
            var jointTranslation = +this.GetJointOffset();
            var towerTranslation = +this.GetTowerOffset();
            var faroTranslation = +this.GetTowerTrolleyOffset();

            return scannerTranslation + jointTranslation + towerTranslation + faroTranslation;
        }

        /// <summary>
        /// This function computes the rotation angle of the scan using the scanner rotation and scanner calibration parameters of the device.
        /// <para>Remark 1: It expects either <see cref="TowerJointAngle"/> and <see cref="TowerHorizontalRotationAngle"/> as both 0,
        /// or the scanner rotation and scanner calibration both 0 to give valid information.</para>
        /// <para>Remark 2: It does not take FARO's scanner geometry into account as no such information is available.</para>
        /// </summary>
        /// <param name="includingIntrinsicRotation"></param>
        /// <param name="az"></param>
        /// <param name="ay"></param>
        /// <param name="ax"></param>
        /// <param name="deviceId"></param>
        public void GetScanRotation(bool includingIntrinsicRotation, out double az, out double ay, out double ax, int deviceId)
        {
            var device = this[deviceId];

            if (this.TowerJointAngle.Equals(0) && this.TowerHorizontalRotationAngle.Equals(0)
                && device.CheckThatScannerIsLeveled(MaxAngleDeviation))
            {
                ax = device.ScannerRotationX + device.ScannerCalibrationX;
                ay = device.ScannerRotationY + device.ScannerCalibrationY;
                az = device.ScannerRotationZ + this.ScannerMechanicalAngleZ + device.ScannerCalibrationZ;
                if (includingIntrinsicRotation)
                {
                    az = az + this.ScannerIntrinsicAngleZ;
                    // A NaN intrinsic calibration means the value was never read. In that case the
                    // device Z calibration added above is taken out again, so az holds only the
                    // mechanical and intrinsic offsets.
                    az = az + (double.IsNaN(this.ScannerIntrinsicCalibrationZ) ? -device.ScannerCalibrationZ : this.ScannerIntrinsicCalibrationZ);
                }

                return;
            }

            // For a jointed tower or a tilted scanner, the angles cannot simply be summed, so they
            // are extracted in X-Z-Y order from the full inverse transform. Tower offsets do not
            // affect the extracted rotation.
            var sp = this.InverseTransform(includingIntrinsicRotation, deviceId);
            ScanGeometry.EulerAnglesXzy(sp.Transformation, out ax, out ay, out az);
        }

        /// <summary>
        /// Applies (adds to the offset) scanner calibration for parameters for the device with <see cref="ScannerCalibration.DeviceId"/>
        /// calculated by the scanner alignment service.
        /// If no device with a matching device ID and (non-null) <see cref="ScanGeometryDevice.ConfigName"/> configuration is found
        /// it will be added as additional device of the device.
        /// </summary>
        /// <param name="calibration">The calibration.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="calibration"/> is null.</exception>
        /// <exception cref="System.InvalidOperationException">The calibration is invalid or scan geometry does not match.</exception>
        public void ApplyScannerCalibrationForDevice(ScannerCalibration calibration)
        {
            if (calibration == null)
            {
                throw new ArgumentNullException("calibration");
            }

            if (!calibration.IsValid)
            {
                throw new InvalidOperationException("The calibration is not valid: " + calibration.Status);
            }

            var isGeometryMatching = calibration.ScanGeometry.IsSimilarTo(this);
            if (!isGeometryMatching)
            {
                throw new InvalidOperationException("The scan geometry does not match the new scanner alignment.");
            }

            var deviceId = calibration.DeviceId;
            var configName = calibration.ConfigName;

            DateTime time = DateTime.Now;
            ScanGeometryDevice toUpdate = null;
            // With a config name, exactly one device must match both the ID and the name; two
            // matches make SingleOrDefault throw. Without a name, only a single-device geometry
            // can be updated.
            if (configName != null)
            {
                toUpdate =
                    Devices.SingleOrDefault(
                        d =>
                        d.DeviceId == deviceId &&
                        d.ConfigName == configName);
            }
            else if (this._devices.Length == 1)
            {
                toUpdate = this.Devices.Single();
            }

            // The device is looked up in Configurations by ID and name, and config names may be
            // null. A matching entry there is updated as well as the active device.
            ScanGeometryDevice deviceInConfigurations = this.Configurations?.SingleOrDefault(d => d.DeviceId == deviceId && d.ConfigName == configName);

            if (toUpdate == null && deviceInConfigurations == null)
            {
                string nameStr = configName != null || deviceId != 0 ? configName + " with device id " + deviceId : "default";
                throw new InvalidOperationException("No device with matching device id and configuration " + nameStr + " found.");
            }

            // The calibration is added as Euler increments in the same X-Z-Y convention that
            // RotationMatrixXzy uses. This only matches a combined rotation while the angles are
            // small.
            ScanGeometry.EulerAnglesXzy(calibration.Rotation, out var rx, out var ry, out var rz);

            if (toUpdate != null)
            {
                toUpdate.ScannerCalibrationX += rx;
                toUpdate.ScannerCalibrationY += ry;
                toUpdate.ScannerCalibrationZ += rz;
                toUpdate.ScannerCalibrationDate = time;
            }

            if (deviceInConfigurations != null)
            {
                deviceInConfigurations.ScannerCalibrationX += rx;
                deviceInConfigurations.ScannerCalibrationY += ry;
                deviceInConfigurations.ScannerCalibrationZ += rz;
                deviceInConfigurations.ScannerCalibrationDate = time;
            }
            else if (!string.IsNullOrWhiteSpace(configName))
            {
                if (this.Configurations == null)
                {
                    this.Configurations = new[] { (ScanGeometryDevice)toUpdate.Clone() };
                }
                else
                {
                    this.Configurations = this.Configurations.Append((ScanGeometryDevice)toUpdate.Clone()).ToArray();
                }
            }
        }

        /// <summary>
        /// Applies (adds to the offset) the scanner calibration of the given scan geometry.
        /// If <paramref name="activeDevicesOnly"/> is false, the calibrated configurations of the given scan geometry are applied as well.
        /// </summary>
        /// <param name="other">The other.</param>
        /// <param name="activeDevicesOnly"></param>
        /// <exception cref="System.ArgumentNullException"><paramref name="other"/> is null.</exception>
        /// <exception cref="System.InvalidOperationException">No calibration was applied. The provided calibrations are invalid.</exception>
        public void ApplyScannerCalibration(ScanGeometry other, bool activeDevicesOnly)
        {
            if (other == null)
            {
                throw new ArgumentNullException("other");
            }

            var devices = other.GetCalibratedDevices(activeDevicesOnly).ToArray();

            if (devices.Length < 1)
            {
                throw new InvalidOperationException("The provided calibrations are invalid.");
            }

            // Keep support for the old style calibrations.
            if (devices.Any(d => d.ConfigName == null))
            {
                if (devices.Length > 1)
                {
                    throw new InvalidOperationException("Unable to apply multiple device calibration configurations without device id information.");
                }

                if (this.NumberOfDevices != 1)
                {
                    throw new InvalidOperationException("Cannot applying a single scanner calibration to multiple device scan geometry without specifying the device id.");
                }

                var deviceToModify = this.Devices.Single();
                var device = devices[0];
                deviceToModify.ApplyCalibration(device);
                return;
            }

            int numberOfDevices = 0;
            foreach (var device in devices)
            {
                var config = device.ConfigName;
                var devicesWithConfig = this.Devices.Where(d => d.ConfigName == config).ToList();
                if (this.Configurations != null)
                {
                    devicesWithConfig.AddRange(this.Configurations.Where(d => d.ConfigName == config));
                }

                // A single calibration can apply to several targets, both active devices and
                // configurations sharing its name. Each match increases the count that the check
                // below requires to be non-zero.
                foreach (var match in devicesWithConfig)
                {
                    ++numberOfDevices;
                    match.ApplyCalibration(device);
                }
            }

            if (numberOfDevices == 0)
            {
                throw new InvalidOperationException("No scan geometry device configurations could be matched.");
            }
        }

        /// <summary>
        /// Copies tower modification geometry parameters from another scan geometry model.
        /// </summary>
        /// <param name="other">The scan geometry model from which the tower modification geometry parameters are copied.</param>
        /// <param name="replaceDeviceGeometry"></param>
        /// <exception cref="System.ArgumentNullException">The parameter <paramref name="other"/> is null.</exception>
        public void ApplyTowerModifications(ScanGeometry other, bool replaceDeviceGeometry)
        {
            if (other == null)
            {
                throw new ArgumentNullException("other");
            }

            this.TowerDq = other.TowerDq;
            this.TowerDs = other.TowerDs;
            this.TowerDh = other.TowerDh;

            this.TowerJointAngle = other.TowerJointAngle;
            this.TowerHorizontalRotationAngle = other.TowerHorizontalRotationAngle;
            this.TowerJointLength = other.TowerJointLength;
            this.TowerPositionOnTrolley = other.TowerPositionOnTrolley;

            // Copy device geometry for GX50.
            if (!replaceDeviceGeometry || other.Devices == null)
            {
                return;
            }

            // Device geometry is replaced only when both this geometry and the other one are GX50.
            // For all other types only the tower parameters are copied.
            if (this.ScannerType != ScannerType.BrimetoGX50 || other.ScannerType != ScannerType.BrimetoGX50)
            {
                return;
            }

            this.Devices = other.Devices.Select(d => (ScanGeometryDevice)d.Clone());
            // After the copy, any device whose config name is not yet in Configurations is added
            // there. These copies leave Configurations holding each name at least once.
            foreach (var config in this.Devices.Where(this.IsNotInConfigurations))
            {
                this.Configurations = (this.Configurations ?? new ScanGeometryDevice[0]).Append((ScanGeometryDevice)config.Clone()).ToArray();
            }
        }

        /// <summary>
        /// Returns the timestamp stored as external scan parameter in <see cref="ScanName"/>.
        /// </summary>
        /// <param name="measurementTime">The time parsed from the scan name.</param>
        /// <returns>True if the timestamp had been determined from <see cref="ScanName"/>.</returns>
        public bool TryGetMeasurementTime(out DateTime measurementTime)
        {
            // measurementTime is DateTime.Now whenever the method returns false before parsing. If
            // parsing itself fails, TryParseExact sets it to default instead.
            measurementTime = DateTime.Now;
            if (ScanName == null)
            {
                return false;
            }

            // RightToLeft makes the last timestamp in the name win when the name contains more
            // than one. For example, "a_2020-01-01_10-00-00" matches "2020-01-01_10-00-00".
            var match = Regex.Match(ScanName, "(\\d{4}-\\d{2}-\\d{2}_\\d{2}-\\d{2}-\\d{2})", RegexOptions.RightToLeft);
            if (!match.Success)
            {
                return false;
            }

            return DateTime.TryParseExact(match.Value, "yyyy-MM-dd_HH-mm-ss", CultureInfo.InvariantCulture.DateTimeFormat, DateTimeStyles.AssumeLocal, out measurementTime);
        }

        /// <summary>
        /// Determines whether the specified <see cref="object"/>, is equal to this <see cref="ScanGeometry"/> instance.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="object"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            return this.Equals(obj as ScanGeometry);
        }

        /// <summary>
        /// Determines whether the specified <see cref="ScanGeometry"/>, is equal to this <see cref="ScanGeometry"/> instance.
        /// </summary>
        /// <param name="other">The scan geometry to compare with the current object.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="ScanGeometry"/> instance contains equivalent values such that a conversion between PLY to CSV could be bypassed; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(ScanGeometry other)
        {
            var localNumberOfDevices = this.NumberOfDevices;
            if (other == null)
            {
                return false;
            }

            var otherNumberOfDevices = other.NumberOfDevices;

            if (otherNumberOfDevices != localNumberOfDevices)
            {
                return false;
            }

            for (int i = 0; i < localNumberOfDevices; i++)
            {
                // Devices and configurations are compared by position, so the same set in a
                // different order is not equal.
                if (!_devices[i].Equals(other._devices[i]))
                {
                    return false;
                }
            }

            var configurationsOfThis = this.Configurations ?? new ScanGeometryDevice[0];
            var configurationsOfOther = other.Configurations ?? new ScanGeometryDevice[0];
            if (configurationsOfThis.Length != configurationsOfOther.Length)
            {
                return false;
            }

            for (int i = 0; i < configurationsOfThis.Length; i++)
            {
                if (!configurationsOfThis[i].Equals(configurationsOfOther[i]))
                {
                    return false;
                }
            }

            return this.TowerPositionOnTrolley == other.TowerPositionOnTrolley &&
                   this.TowerDq.Equals(other.TowerDq) &&
                   this.TowerDs.Equals(other.TowerDs) &&
                   this.TowerDh.Equals(other.TowerDh) &&
                   this.TowerJointAngle.Equals(other.TowerJointAngle) &&
                   this.TowerHorizontalRotationAngle.Equals(other.TowerHorizontalRotationAngle) &&
                   this.TowerJointLength.Equals(other.TowerJointLength) &&
                   string.Equals(this.TrolleySerialNo, other.TrolleySerialNo) &&
                   string.Equals(this.TrolleyFirmwareVersion, other.TrolleyFirmwareVersion) &&
                   this.TrolleyFixedDq.Equals(other.TrolleyFixedDq) &&
                   this.TrolleyFixedDs.Equals(other.TrolleyFixedDs) &&
                   this.TrolleyFixedDh.Equals(other.TrolleyFixedDh) &&
                   this.TrolleyGaugeAdapterDq.Equals(other.TrolleyGaugeAdapterDq) &&
                   this.TrolleyCenterDq.Equals(other.TrolleyCenterDq) &&
                   this.TrolleyCenterDs.Equals(other.TrolleyCenterDs) &&
                   this.TrolleyCenterDh.Equals(other.TrolleyCenterDh) &&
                   string.Equals(this.ScanName, other.ScanName) &&
                   string.Equals(this.ScanMode, other.ScanMode) &&
                   string.Equals(this.ScanQuality, other.ScanQuality) &&
                   this.ScanDirection == other.ScanDirection &&
                   this.ScannerMechanicalAngleZ.Equals(other.ScannerMechanicalAngleZ) &&
                   this.ScannerIntrinsicAngleZ.Equals(other.ScannerIntrinsicAngleZ) &&
                   this.ScannerIntrinsicCalibrationZ.Equals(other.ScannerIntrinsicCalibrationZ);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
        /// </returns>
        public override int GetHashCode()
        {
            var hash = this.NumberOfDevices;
            foreach (var device in this.Devices)
            {
                // Device order affects the hash because each step multiplies by 397 before XOR.
                // Swapping two devices therefore changes the hash, which matches the index-wise
                // comparison in Equals.
                hash = (hash * 397) ^ device.GetHashCode();
            }

            hash = (hash * 397) ^ (int)this.TowerPositionOnTrolley;
            hash = (hash * 397) ^ this.TowerDq.GetHashCode();
            hash = (hash * 397) ^ this.TowerDs.GetHashCode();
            hash = (hash * 397) ^ this.TowerDh.GetHashCode();
            hash = (hash * 397) ^ this.TowerJointAngle.GetHashCode();
            hash = (hash * 397) ^ this.TowerHorizontalRotationAngle.GetHashCode();
            hash = (hash * 397) ^ this.TowerJointLength.GetHashCode();
            // Strings use GetPersistentHashCode rather than string.GetHashCode, because the
            // runtime string hash can differ between processes and StoredHashCode has to survive
            // serialization. Null strings reach this call as-is.
            hash = (hash * 397) ^ this.TrolleySerialNo.GetPersistentHashCode();
            hash = (hash * 397) ^ this.TrolleyFirmwareVersion.GetPersistentHashCode();
            hash = (hash * 397) ^ this.TrolleyFixedDq.GetHashCode();
            hash = (hash * 397) ^ this.TrolleyFixedDs.GetHashCode();
            hash = (hash * 397) ^ this.TrolleyFixedDh.GetHashCode();
            hash = (hash * 397) ^ this.TrolleyGaugeAdapterDq.GetHashCode();
            hash = (hash * 397) ^ this.TrolleyCenterDq.GetHashCode();
            hash = (hash * 397) ^ this.TrolleyCenterDs.GetHashCode();
            hash = (hash * 397) ^ this.TrolleyCenterDh.GetHashCode();
            hash = (hash * 397) ^ this.ScanName.GetPersistentHashCode();
            hash = (hash * 397) ^ this.ScanMode.GetPersistentHashCode();
            hash = (hash * 397) ^ this.ScanQuality.GetPersistentHashCode();
            hash = (hash * 397) ^ (int)this.ScanDirection;
            hash = (hash * 397) ^ this.ScannerMechanicalAngleZ.GetHashCode();
            hash = (hash * 397) ^ this.ScannerIntrinsicAngleZ.GetHashCode();

            // only include this property if it has been set to a valid value
            if (!double.IsNaN(this.ScannerIntrinsicCalibrationZ))
            {
                // NaN is skipped because NaN.GetHashCode is not a meaningful value to persist. The
                // +10 shift keeps a stored value of 0 from hashing the same as an unset value
                // would without it; for example, 0 hashes as 10.0.
                hash = (hash * 397) ^ (this.ScannerIntrinsicCalibrationZ + 10).GetHashCode();
            }

            var configurations = this.Configurations ?? new ScanGeometryDevice[0];
            for (int i = 0; i < configurations.Length; i++)
            {
                var config = configurations[i];
                hash = (hash * 397) ^ config.GetHashCode();
            }

            return hash;
        }

        /// <summary>
        /// Returns a value indicating whether this instance is similar to the specified scan geometry with respect to angles.
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns></returns>
        public bool IsSimilarTo(ScanGeometry other)
        {
            return this.IsSimilarTo(other, true, true);
        }

        /// <summary>
        /// Returns a value indicating whether this instance is similar to the specified scan geometry.
        /// </summary>
        /// <param name="other">The other scan geometry instance.</param>
        /// <param name="checkScanRotation">if set to <c>true</c>, the scanner offset angles must match too.</param>
        /// <param name="compareDevices"></param>
        /// <returns>
        ///   <c>true</c> if the instances are similar; otherwise, <c>false</c>.
        /// </returns>
        public bool IsSimilarTo(ScanGeometry other, bool checkScanRotation, bool compareDevices = true)
        {
            if (other == null)
            {
                return false;
            }

            var localNumberOfDevices = this.NumberOfDevices;
            var otherNumberOfDevices = other.NumberOfDevices;
            if (otherNumberOfDevices != localNumberOfDevices)
            {
                return false;
            }

            // The device count is checked before the reference check, so comparing an instance
            // with itself still passes through that count test first.
            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Session fields such as scan name and direction are ignored here, unlike in Equals.
            // Only the scanner Z angles can be excluded, by passing checkScanRotation as false.
            if (checkScanRotation
                && !(this.ScannerMechanicalAngleZ.Equals(other.ScannerMechanicalAngleZ)
                    && this.ScannerIntrinsicAngleZ.Equals(other.ScannerIntrinsicAngleZ)
                    && this.ScannerIntrinsicCalibrationZ.Equals(other.ScannerIntrinsicCalibrationZ)))
            {
                return false;
            }

            for (int i = 0; i < this.NumberOfDevices; i++)
            {
                if (compareDevices && !_devices[i].IsSimilarTo(other._devices[i]))
                {
                    return false;
                }
            }

            return this.TowerPositionOnTrolley == other.TowerPositionOnTrolley &&
                   this.TowerDq.Equals(other.TowerDq) &&
                   this.TowerDs.Equals(other.TowerDs) &&
                   this.TowerDh.Equals(other.TowerDh) &&
                   this.TowerJointAngle.Equals(other.TowerJointAngle) &&
                   this.TowerHorizontalRotationAngle.Equals(other.TowerHorizontalRotationAngle) &&
                   this.TowerJointLength.Equals(other.TowerJointLength) &&
                   string.Equals(this.TrolleySerialNo, other.TrolleySerialNo) &&
                   string.Equals(this.TrolleyFirmwareVersion, other.TrolleyFirmwareVersion) &&
                   this.TrolleyFixedDq.Equals(other.TrolleyFixedDq) &&
                   this.TrolleyFixedDs.Equals(other.TrolleyFixedDs) &&
                   this.TrolleyFixedDh.Equals(other.TrolleyFixedDh) &&
                   this.TrolleyGaugeAdapterDq.Equals(other.TrolleyGaugeAdapterDq) &&
                   this.TrolleyCenterDq.Equals(other.TrolleyCenterDq) &&
                   this.TrolleyCenterDs.Equals(other.TrolleyCenterDs) &&
                   this.TrolleyCenterDh.Equals(other.TrolleyCenterDh);
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            var isPerpendicular = this.IsPerpendicularScan();
            if (isPerpendicular)
            {
                return string.Format(
                    CultureInfo.InvariantCulture,
                    "{0}, {1}",
                    this.ScannerType,
                    this.TowerPositionOnTrolley);
            }

            // The two angles are in radians and are summed before rounding. For example, 0.03 +
            // 0.02 rad = 0.05 rad, which is about 2.86°, shown as 3.
            int scannerMechanicalAngleZRounded = (int)Math.Round((this.ScannerMechanicalAngleZ + this.ScannerIntrinsicAngleZ) * 180 / Math.PI);
            int towerJointAngleRounded = (int)Math.Round(this.TowerJointAngle * 180 / Math.PI);
            int towerRotationAngleRounded = (int)Math.Round(this.TowerHorizontalRotationAngle * 180 / Math.PI);

            if (towerJointAngleRounded == 0)
            {
                // Default joint angle for upright tower.
                if (towerRotationAngleRounded == 0)
                {
                    return string.Format(
                        CultureInfo.InvariantCulture,
                        "{0}, angle from horizontal scan {1}°, {2}",
                        this.ScannerType,
                        scannerMechanicalAngleZRounded,
                        this.TowerPositionOnTrolley);
                }
            }

            // Has custom modifications
            return string.Format(
                CultureInfo.InvariantCulture,
                "RedWing {0}, scannerTilt {1}° from horizontal scan, {2}, Joint angle {3}, horizontal rotation {4}",
                this.ScannerType,
                scannerMechanicalAngleZRounded,
                this.TowerPositionOnTrolley,
                towerJointAngleRounded,
                towerRotationAngleRounded);
        }

        /// <summary>
        /// Creates a new <see cref="ScanGeometry"/> object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new <see cref="T:System.Object"/> that is a copy of this instance.
        /// </returns>
        public object Clone()
        {
            return this.Clone(true);
        }

        /// <summary>
        /// Creates a copy of <see cref="ScanGeometry"/> performing a deep copy and copying the properties of <see cref="Configurations"/>.
        /// </summary>
        /// <param name="cloneSessionSpecificParameters">Whether to copy additional session specific parameters for the scan.</param>
        /// <returns>A copy (deep copy) of the object.</returns>
        public ScanGeometry Clone(bool cloneSessionSpecificParameters)
        {
            // Clone requires the devices array to be non-null. That always holds after either
            // constructor or after deserialization.
            int numberOfDevices = this._devices.Length;

            ScanGeometryDevice[] devices = new ScanGeometryDevice[numberOfDevices];
            for (int i = 0; i < numberOfDevices; i++)
            {
                devices[i] = (ScanGeometryDevice)this._devices[i].Clone();
            }

            var s = new ScanGeometry(devices)
            {
                TowerPositionOnTrolley = this.TowerPositionOnTrolley,
                TowerDq = this.TowerDq,
                TowerDs = this.TowerDs,
                TowerDh = this.TowerDh,
                TowerJointAngle = this.TowerJointAngle,
                TowerHorizontalRotationAngle = this.TowerHorizontalRotationAngle,
                TowerJointLength = this.TowerJointLength
            };

            if (cloneSessionSpecificParameters)
            {
                s.TrolleySerialNo = this.TrolleySerialNo;
                s.TrolleyFirmwareVersion = this.TrolleyFirmwareVersion;
                s.TrolleyFixedDq = this.TrolleyFixedDq;
                s.TrolleyFixedDs = this.TrolleyFixedDs;
                s.TrolleyFixedDh = this.TrolleyFixedDh;
                s.TrolleyGaugeAdapterDq = this.TrolleyGaugeAdapterDq;
                s.TrolleyCenterDq = this.TrolleyCenterDq;
                s.TrolleyCenterDs = this.TrolleyCenterDs;
                s.TrolleyCenterDh = this.TrolleyCenterDh;
                s.ScanName = this.ScanName;
                s.ScanMode = this.ScanMode;
                s.ScanQuality = this.ScanQuality;
                s.ScanDirection = this.ScanDirection;
                s.ScannerMechanicalAngleZ = this.ScannerMechanicalAngleZ;
                s.ScannerIntrinsicAngleZ = this.ScannerIntrinsicAngleZ;
                s.ScannerIntrinsicCalibrationZ = this.ScannerIntrinsicCalibrationZ;
            }

            if (this.Configurations == null)
            {
                return s;
            }

            var cloneConfigurationsLength = this.Configurations.Length;
            s.Configurations = new ScanGeometryDevice[cloneConfigurationsLength];
            for (int i = 0; i < cloneConfigurationsLength; i++)
            {
                s.Configurations[i] = (ScanGeometryDevice)this.Configurations[i].Clone();
            }

            return s;
        }

        /// <summary>
        /// Computes the scanner rotation matrix.
        /// </summary>
        /// <param name="includingIntrinsicRotation">The inclusion of intrinsic rotation a parameter.</param>
        /// <param name="deviceId">The device identifier.</param>
        /// <returns></returns>
        private Matrix3D ScannerRotationMatrix(bool includingIntrinsicRotation, int deviceId)
        {
            var device = this[deviceId];
            var scannerIntrinsicAngleZ = this.ScannerIntrinsicAngleZEffective(includingIntrinsicRotation, deviceId);
            var rotationIntrinsic = Matrix3D.Rotate(Vector3D.ZAxis, -scannerIntrinsicAngleZ);
            var rotationCalibrated = ScanGeometry.RotationMatrixXzy(false, device.ScannerRotationX, device.ScannerRotationY, device.ScannerRotationZ);
            var calibration = ScanGeometry.RotationMatrixXzy(false, device.ScannerCalibrationX, device.ScannerCalibrationY, device.ScannerCalibrationZ);
            var correction = calibration * rotationCalibrated * rotationIntrinsic;

            return correction;
        }

        /// <summary>
        /// Computes the inverse scanner rotation matrix.
        /// </summary>
        /// <param name="includingIntrinsicRotation"></param>
        /// <param name="deviceId"></param>
        private Matrix3D InverseScannerRotationMatrix(bool includingIntrinsicRotation, int deviceId)
        {
            var device = this[deviceId];
            var inverseScannerCalibration = ScanGeometry.RotationMatrixXzy(true, device.ScannerCalibrationX, device.ScannerCalibrationY, device.ScannerCalibrationZ);
            var inverseCalibratedScannerRotation = ScanGeometry.RotationMatrixXzy(true, device.ScannerRotationX, device.ScannerRotationY, device.ScannerRotationZ);
            var scannerIntrinsicAngleZ = this.ScannerIntrinsicAngleZEffective(includingIntrinsicRotation, deviceId);
            var inverseIntrinsicScannerRotation = Matrix3D.Rotate(Vector3D.ZAxis, scannerIntrinsicAngleZ);
            var inverse = inverseIntrinsicScannerRotation * inverseCalibratedScannerRotation * inverseScannerCalibration;
            return inverse;
        }

        private static Matrix3D RotationMatrixXzy(bool inverse, double x, double y, double z)
        {
            if (!inverse)
            {
                var Rx_ = Matrix3D.Rotate(Vector3D.XAxis, x);
                var Ry_ = Matrix3D.Rotate(Vector3D.YAxis, y);
                var Rz_ = Matrix3D.Rotate(Vector3D.ZAxis, z);
                // The forward order is X·Z·Y. The inverse therefore uses the negated angles in the
                // order Y·Z·X, so that the product of the two is the identity.
                return Rx_ * Rz_ * Ry_;
            }
            else
            {
                var Rx_ = Matrix3D.Rotate(Vector3D.XAxis, -x);
                var Ry_ = Matrix3D.Rotate(Vector3D.YAxis, -y);
                var Rz_ = Matrix3D.Rotate(Vector3D.ZAxis, -z);
                return Ry_ * Rz_ * Rx_;
            }
        }

        private static void EulerAnglesXzy(Matrix3D rotation, out double x, out double y, out double z)
        {
            var angles = rotation.EulerAnglesFromRotationMatrixXzy();
            x = angles[0];
            y = angles[1];
            z = angles[2];
        }

        private double ScannerIntrinsicAngleZEffective(bool includingIntrinsicRotation, int deviceId)
        {
            if (!includingIntrinsicRotation)
            {
                return this.ScannerMechanicalAngleZ;
            }

            if (!double.IsNaN(this.ScannerIntrinsicCalibrationZ))
            {
                return this.ScannerMechanicalAngleZ + this.ScannerIntrinsicAngleZ + this.ScannerIntrinsicCalibrationZ;
            }

            // When no intrinsic calibration is stored (NaN), only TX8 devices subtract their own Z
            // calibration, so that the calibration added later in ScannerRotationMatrix cancels
            // out for Z. Other scanner types keep the device calibration in full.
            var calibrationCorrection = this.ScannerType == ScannerType.BrimetoTX8 ? -this[deviceId].ScannerCalibrationZ : 0;
            return this.ScannerMechanicalAngleZ + this.ScannerIntrinsicAngleZ + calibrationCorrection;
        }

        /// <summary>
        /// Computes the tower rotation matrix.
        /// </summary>
        /// <returns></returns>
        private Matrix3D TowerRotationMatrix()
        {
            var towerJointAngle = Matrix3D.Rotate(Vector3D.YAxis, this.TowerJointAngle);
            var towerHorizontalRotation = Matrix3D.Rotate(Vector3D.ZAxis, this.TowerHorizontalRotationAngle);
            // The joint angle (about Y) is applied before the horizontal rotation (about Z).
            // TowerRotationInverse undoes them in the opposite order; its local names have the two
            // angles swapped, but the matrices it builds are correct.
            return towerHorizontalRotation * towerJointAngle;
        }

        /// <summary>
        /// Computes the tower rotation inverse matrix.
        /// </summary>
        /// <returns></returns>
        private Matrix3D TowerRotationInverse()
        {
            var towerJointAngleReverse = Matrix3D.Rotate(Vector3D.ZAxis, -this.TowerHorizontalRotationAngle);
            var towerHorizontalRotationReverse = Matrix3D.Rotate(Vector3D.YAxis, -this.TowerJointAngle);
            return towerHorizontalRotationReverse * towerJointAngleReverse;
        }

        /// <summary>
        /// Returns the FARO trolley coordinate according to the scan model.
        /// </summary>
        /// <returns></returns>
        /// <exception cref="NotSupportedException">The tower position is neither fixed side nor center.</exception>
        internal Vector3D GetTowerTrolleyOffset() => this.TowerPositionOnTrolley switch
        {
            // The tower coordinate is the fixed side parameters of the trolley.
            TowerPosition.FixedSide => GetFixedSideTrolleyOffset(),
            // The tower coordinate is the center parameters + the gauge adapter (if any).
            TowerPosition.Center => GetCenterTrolleyOffset(true),
            _ => throw new NotSupportedException("Position is not supported: " + this.TowerPositionOnTrolley),
        };

        /// <summary>
        /// Returns the FARO trolley fixed side coordinate according to the scan model.
        /// </summary>
        /// <returns></returns>
        internal Vector3D GetFixedSideTrolleyOffset() => new Vector3D(this.TrolleyFixedDq, this.TrolleyFixedDs, this.TrolleyFixedDh);

        /// <summary>
        /// Gets trolley center coordinate including gauge adapter offset if present.
        /// </summary>
        /// <param name="isGaugeAdapterPresent"></param>
        /// <returns></returns>
        internal Vector3D GetCenterTrolleyOffset(bool isGaugeAdapterPresent)
        {
            if (isGaugeAdapterPresent)
            {
                // levelling adapter - sum dq_c and dV.
                return new Vector3D(this.TrolleyCenterDq + this.TrolleyGaugeAdapterDq, this.TrolleyCenterDs, this.TrolleyCenterDh);
            }
            else
            {
                return new Vector3D(this.TrolleyCenterDq, this.TrolleyCenterDs, this.TrolleyCenterDh);
            }
        }

        /// <summary>
        /// Returns the tower coordinate according to the scan model.
        /// </summary>
        /// <returns></returns>
        internal Vector3D GetTowerOffset() => new Vector3D(this.TowerDq, this.TowerDs, this.TowerDh);

        /// <summary>
        /// Gets tower vs scanner mount offset.
        /// </summary>
        /// <returns></returns>
        internal Vector3D GetJointOffset() => new Vector3D(0, 0, this.TowerJointLength);

        /// <summary>
        /// Returns the calibrated devices and, unless only active devices are requested, the calibrated named configurations,
        /// each configuration name only once.
        /// </summary>
        /// <param name="activeDevicesOnly">Whether to skip the configurations.</param>
        /// <returns>The calibrated devices.</returns>
        private IEnumerable<ScanGeometryDevice> GetCalibratedDevices(bool activeDevicesOnly)
        {
            var devicesToProcess = new List<ScanGeometryDevice>(this.Devices.Where(d => d.IsCalibrated()));

            // also include support scans as there is no device selection in TS3 and the supporting
            // device calibrationconfigurations have to be validated
            if (this.Configurations != null && !activeDevicesOnly)
            {
                devicesToProcess.AddRange(this.Configurations.Where(d => d.ConfigName != null && d.IsCalibrated()));
            }

            var configNames = new HashSet<string>();
            foreach (var device in devicesToProcess)
            {
                var configName = device.ConfigName;
                // Devices are listed before configurations, so for duplicate names the first entry
                // wins. Unnamed devices are never de-duplicated.
                if (configName != null && !configNames.Add(configName))
                {
                    continue;
                }

                yield return device;
            }
        }

        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            // Devices missing from the stream get a single placeholder device of unknown type.
            // Validate then rejects it through the ScannerType check instead of failing later on a
            // null array.
            if (this.Devices == null || this._devices.Length == 0)
            {
                this.Devices = new ScanGeometryDevice[] { new ScanGeometryDevice { ScannerType = ScannerType.Unknown } };
            }

            if (this.Configurations == null)
            {
                this.Configurations = new ScanGeometryDevice[0];
            }
        }

        [OnSerializing]
        private void OnSerializing(StreamingContext context)
        {
            var time = DateTime.Now;
            this.FileCreationDate = time;

            // The hash is taken after FileCreationDate is set. FileCreationDate and StoredHashCode
            // are not part of GetHashCode, so the stamp does not disturb the stored value.
            this.StoredHashCode = this.GetHashCode();

            // Configurations is not a data member, so this only normalises the in-memory object.
            // Setting it to an empty array does not change the hash, because GetHashCode treats
            // null and empty alike.
            if (this.Configurations == null)
            {
                this.Configurations = new ScanGeometryDevice[0];
            }
        }

        /// <summary>
        /// Determines whether no configuration has the configuration name of the provided device.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <returns>
        ///   <c>true</c> if the target device is not in the configuration list; otherwise, <c>false</c>.
        /// </returns>
        private bool IsNotInConfigurations(ScanGeometryDevice device)
        {
            // A null Configurations counts as containing no names.
            return this.Configurations == null || this.Configurations.All(c => c.ConfigName != device.ConfigName);
        }

        public enum TowerPosition
        {
            /// <summary>
            /// No valid value has been provided.
            /// </summary>
            Undefined = 0,

            /// <summary>
            /// On trolley, CENTER position.
            /// </summary>
            Center = 1,

            /// <summary>
            /// On trolley, FIXED SIDE position.
            /// </summary>
            FixedSide = 2
        }
    }
}
