/*
 * Models a GNSS antenna mounted on a pick-up point. It converts between that point's origin and
 * the antenna's phase center by a z shift of the sum of the antenna height offset and the phase
 * center offset. The PickUpPoint setter keeps a two-way link with the point, and every transform
 * and offset call reads that point, so it must be set first. The displayed height looks up the
 * first trolley device and that trolley's pick-up point for this antenna, and gives NaN when
 * either is missing.
 */
namespace Brimeto.Rw.Core.Devices.GNSS
{
    using System.Globalization;
    using System.Linq;
    using Brimeto.Rw.Core.Devices.Trolleys;
    using Brimeto.Rw.Core.VectorMath;

    public class GNSSAntenna : IPickUpee, IDevice
    {
        private PickUpPoint pickUpPoint;
        private string antennaType;

        // the distance between antenna thread and phase center, added to antenna height:
        private double antennaHeightOffset;

        // Distance between "Puk" (pick-up point) and phase center
        private double phaseCenterOffset;

        public GNSSAntenna(string antennaType, double antennaHeightOffset, double phaseCenterOffset)
        {
            this.AntennaHeightOffset = antennaHeightOffset;
            this.AntennaType = antennaType;
            this.PhaseCenterOffset = phaseCenterOffset;
        }

        /// <summary>
        /// Leaves both offsets at NaN, so every sum built from them, such as the shift in the
        /// transforms or the total in ToString, stays NaN until they are set.
        /// </summary>
        protected GNSSAntenna()
        {
            this.AntennaType = string.Empty;
            this.AntennaHeightOffset = double.NaN;
            this.PhaseCenterOffset = double.NaN;
        }

        public PickUpPoint PickUpPoint
        {
            get
            {
                return this.pickUpPoint;
            }

            set
            {
                // Reassigning the same point does nothing. Otherwise the field is cleared before
                // the old point's PickUpee is reset, so during that call this antenna no longer
                // refers to it, and only then is the new point linked back to this antenna.
                if (!ReferenceEquals(this.pickUpPoint, value))
                {
                    var pup = this.pickUpPoint;
                    this.pickUpPoint = null;
                    if (pup != null)
                    {
                        pup.PickUpee = null;
                    }

                    this.pickUpPoint = value;

                    if (this.pickUpPoint != null)
                    {
                        this.pickUpPoint.PickUpee = this;
                    }
                }
            }
        }

        /// <summary>
        /// Applies the composed transform to (0,0,0) to get an offset. PickUpPoint must be set,
        /// since a null point makes the matrix call throw NullReferenceException.
        /// </summary>
        public Point3D CalculateOffsetFromPhaseCenterToOrigin()
        {
            var m = this.CreateTransformationMatrixFromPhaseCenterToOrigin();

            return m * new Point3D(0, 0, 0);
        }

        public Point3D CalculateOffsetFromOriginToPhaseCenter()
        {
            var m = this.CreateTransformationMatrixFromOriginToPhaseCenter();

            // strange origin -> phasenCenter transformation:
            return m * new Point3D(0, 0, 0);
        }

        public AffineTransform3D CreateTransformationMatrixFromPhaseCenterToOrigin()
        {
            // The shift is the negated total offset: with AntennaHeightOffset 0.1 and
            // PhaseCenterOffset 0.05 the z translation is -0.15, multiplied on the right of the
            // pick-up point's transform from its origin.
            return this.PickUpPoint.CreateTransformationMatrixFromOrigin() * new AffineTransform3D(new Vector3D(0, 0, -(this.AntennaHeightOffset + this.PhaseCenterOffset)));
        }

        public AffineTransform3D CreateTransformationMatrixFromOriginToPhaseCenter()
        {
            // Mirror of the other direction: a +z shift by the same total, here placed on the left
            // of the product with the pick-up point's transform to its origin.
            return new AffineTransform3D(new Vector3D(0, 0, this.AntennaHeightOffset + this.PhaseCenterOffset)) * this.PickUpPoint.CreateTransformationMatrixToOrigin();
        }

        public double GetAntennaHeightToDisplay()
        {
            var trolleyDevice = this.FindDevicesByType<ITrolley>().FirstOrDefault();

            if (trolleyDevice == null)
            {
                return double.NaN;
            }

            // A trolley was found but it may hold no pick-up point for this antenna, which also
            // gives NaN.
            var tryPup = trolleyDevice.FindPupByDevice(this);

            if (tryPup == null)
            {
                return double.NaN;
            }

            // antennaHeight = pickUpPointHeight + distance(phaseCenter, fromPickUpPoint) - phaseCenterOffset
            var antennaHeight =
                tryPup.CalculateFromOrigin(this.CalculateOffsetFromOriginToPhaseCenter())
                - new Point3D(0, 0, this.PhaseCenterOffset);

            // Only the phase center offset is taken back off, so the antenna height offset stays
            // in the result: if the transformed point has Z 1.25 and PhaseCenterOffset is 0.05,
            // 1.20 is returned.
            return antennaHeight.Z;
        }

        public string AntennaType
        {
            get
            {
                return this.antennaType;
            }

            protected set
            {
                this.antennaType = value;
            }
        }

        public double AntennaHeightOffset
        {
            get
            {
                return this.antennaHeightOffset;
            }

            set
            {
                this.antennaHeightOffset = value;
            }
        }

        public double PhaseCenterOffset
        {
            get
            {
                return this.phaseCenterOffset;
            }

            set
            {
                this.phaseCenterOffset = value;
            }
        }

        public override string ToString()
        {
            // Formats with the invariant culture, passing the type, then the total offset, then
            // its two parts as the format arguments.
            return string.Format(
                CultureInfo.InvariantCulture,
                LocalizedStrings.GetString(10993),
                this.AntennaType,
                this.AntennaHeightOffset + this.PhaseCenterOffset,
                this.AntennaHeightOffset,
                this.PhaseCenterOffset);
        }
    }
}
