/*
 * Models one recorded point of a measurement: its owning measurement name, id, raw timestamp and
 * odometer, type, point number and an optional inclination. The public constructors validate the
 * name and point number and chain toward the richest overload. Inclination starts as NaN unless it
 * is given explicitly. Equality and hashing cover the identifying fields but not Inclination.
 */
using System;

namespace Brimeto.Rw.Core.IMU.Models.Measurements
{
	public sealed class MeasurementPoint : IEquatable<MeasurementPoint>
	{
		/// <summary>
		/// Inclination is set to NaN here too, so deserialized points without one read as unset.
		/// </summary>
		[Obsolete("CTOR for deserialization only")]
		public MeasurementPoint()
		{
			this.Inclination = double.NaN;
		}

		public MeasurementPoint(string measurementName, MeasurementPointType type, string pointNo)
		{
			// Null or empty names throw, but a whitespace-only name such as "  " is accepted.
			if (string.IsNullOrEmpty(measurementName))
				throw new ArgumentException("Measurement name must not be empty");

			// Point numbers that are whitespace only, such as "   ", are rejected along with null
			// and empty ones.
			if (string.IsNullOrEmpty(pointNo) || pointNo.Trim() == string.Empty)
				throw new ArgumentException("Point Number must not be empty");

			this.MeasurementName = measurementName;
			this.Type = type;
			this.PointNo = pointNo;
			// NaN marks that no inclination was supplied.
			this.Inclination = double.NaN;
		}

		/// <summary>
		/// Validation runs first through the chained constructor, so bad names throw before any id
		/// is stored.
		/// </summary>
		public MeasurementPoint(string measurementName, int id, int timestampMs, int odometerRaw, MeasurementPointType type, string pointNo)
			: this(measurementName, type, pointNo)
		{
			this.Id = id;
			this.TimestampMs = timestampMs;
			this.OdometerRaw = odometerRaw;
		}

		/// <summary>
		/// Passing double.NaN here gives the same result as the overload without inclination.
		/// </summary>
		public MeasurementPoint(string measurementName, int id, int timestampMs, int odometerRaw, MeasurementPointType type, string pointNo, double inclination)
			: this(measurementName, id, timestampMs, odometerRaw, type, pointNo)
		{
			this.Inclination = inclination;
		}

		/// <summary>The name of the measurement this point belongs to.</summary>
		public string MeasurementName { get; set; }

		/// <summary>The point Id.</summary>
		public int Id { get; set; }

		/// <summary>Value representing the date and time when the point was recorded.</summary>
		public int TimestampMs { get; set; }

		/// <summary>The raw value of the odometer when the point was recorded.</summary>
		public int OdometerRaw { get; set; }

		/// <summary>The inclination when the measurement was taken.</summary>
		public double Inclination { get; set; }

		/// <summary>Value refering to the point type.</summary>
		public MeasurementPointType Type { get; set; }

		/// <summary>The point number.</summary>
		public string PointNo { get; set; }

		/// <summary>
		/// Inclination is excluded, so points that differ only in inclination, or that both hold
		/// NaN, compare equal.
		/// </summary>
		public bool Equals(MeasurementPoint other)
		{
			return
				(object) other != null
				&& ((object) this == (object) other
				|| string.Equals(this.MeasurementName, other.MeasurementName)
				&& this.Id == other.Id
				&& this.TimestampMs == other.TimestampMs
				&& this.OdometerRaw == other.OdometerRaw
				&& this.Type == other.Type
				&& string.Equals(this.PointNo, other.PointNo));
		}

		/// <summary>
		/// Non-MeasurementPoint or null arguments become null and compare unequal.
		/// </summary>
		public override bool Equals(object obj)
		{
			return this.Equals(obj as MeasurementPoint);
		}

		public override int GetHashCode()
		{
			// The fields match those in Equals, so equal points hash equally; Type is mixed in
			// through a byte cast.
			return ((((((this.MeasurementName != null ? this.MeasurementName.GetHashCode() : 0) * 397 ^ this.Id) * 397 ^ this.TimestampMs) * 397 ^ this.OdometerRaw) * 397 ^ (byte) this.Type) * 397 ^ (this.PointNo != null ? this.PointNo.GetHashCode() : 0));
		}

		public override string ToString()
		{
			// Only the name, id, type and point number are printed; the timestamp, odometer and
			// inclination are left out.
			return $"[measurement name: {this.MeasurementName}, id: {this.Id}, type: {this.Type}, point no: {this.PointNo}]";
		}
	}
}
