/*
 * Models one recorded measurement line: its name, id, local timestamp, alignment, calibration and
 * leveling data, and its array of MeasurementPoint. Equality and hashing use the same fields, so
 * equal lines hash equally. The points array is compared by reference, so two lines count as equal
 * only when they share one array instance.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Brimeto.Rw.Core.IMU.Models.Config;

namespace Brimeto.Rw.Core.IMU.Models.Measurements
{
	public sealed class MeasurementLine : IEquatable<MeasurementLine>
	{
		/// <summary>
		/// Properties stay null or default until a deserializer fills them.
		/// </summary>
		[Obsolete("CTOR for deserialization only")]
		public MeasurementLine()
		{
		}

		/// <summary>
		/// Forwards to the full constructor with CalibrationDataHp set to null.
		/// </summary>
		[Obsolete]
		public MeasurementLine(string measurementName, int id, DateTimeOffset dateTime, ImuAlignmentData alignmentData, CalibrationData calibrationData, LevelingData levelingData, MeasurementPoint[] points)
			: this(measurementName, id, dateTime, alignmentData, calibrationData, null, levelingData, points)
		{
		}

		public MeasurementLine(string measurementName, int id, DateTimeOffset dateTime, ImuAlignmentData alignmentData, CalibrationData calibrationData, CalibrationDataHp calibrationDataHp, LevelingData levelingData, MeasurementPoint[] points)
		{
			this.MeasurementName = measurementName;
			this.Id = id;
			// The instant is kept but the offset becomes the machine's local one.
			// DateTimeOffset.Equals compares instants, so equality is unaffected.
			this.DateTime = dateTime.ToLocalTime();
			this.AlignmentData = alignmentData;
			this.CalibrationData = calibrationData;
			this.CalibrationDataHp = calibrationDataHp;
			this.LevelingData = levelingData;
			this.Points = points;
		}

		public string MeasurementName { get; set; }

		public int Id { get; set; }

		public DateTimeOffset DateTime { get; set; }

		public ImuAlignmentData AlignmentData { get; set; }

		public CalibrationData CalibrationData { get; set; }

		public CalibrationDataHp CalibrationDataHp { get; set; }

		public LevelingData LevelingData { get; set; }

		public MeasurementPoint[] Points { get; set; }

		/// <summary>
		/// The same reference returns true at once. Otherwise every listed field must match.
		/// CalibrationDataHp is not compared, so lines differing only there are equal.
		/// </summary>
		public bool Equals(MeasurementLine other)
		{
			return
				(object) other != null
				&& ((object) this == (object) other
				|| string.Equals(this.MeasurementName, other.MeasurementName)
				&& this.Id == other.Id
				&& this.DateTime.Equals(other.DateTime)
				&& Equals(this.AlignmentData, other.AlignmentData)
				&& Equals(this.CalibrationData, other.CalibrationData)
				&& Equals(this.LevelingData, other.LevelingData)
				&& Equals(this.Points, other.Points));
		}

		/// <summary>
		/// Any object that is not a MeasurementLine, or is null, becomes null through "as" and
		/// compares unequal.
		/// </summary>
		public override bool Equals(object obj)
		{
			return this.Equals(obj as MeasurementLine);
		}

		public override int GetHashCode()
		{
			// Each field's hash is folded in by multiplying by 397 and XOR-ing, with null fields
			// counting as 0. CalibrationDataHp is left out, matching Equals.
			return (((((((this.MeasurementName != null ? this.MeasurementName.GetHashCode() : 0) * 397 ^ this.Id) * 397 ^ this.DateTime.GetHashCode()) * 397 ^ (this.AlignmentData != null ? this.AlignmentData.GetHashCode() : 0)) * 397 ^ (this.CalibrationData != null ? this.CalibrationData.GetHashCode() : 0)) * 397 ^ (this.LevelingData != null ? this.LevelingData.GetHashCode() : 0)) * 397 ^ (this.Points != null ? this.Points.GetHashCode() : 0));
		}

		[SuppressMessage("Microsoft.Globalization", "CA1303", Justification = "Invariant data only.")]
		[SuppressMessage("ReSharper", "LocalizableElement")]
		public override string ToString()
		{
			// A null Points array prints a count of 0.
			return string.Format(NumberFormatInfo.InvariantInfo, "{{ Name: [{0}], Id: [{1}], Points: [{2}] }}", this.MeasurementName, this.Id, this.Points?.Length ?? 0);
		}
	}
}
