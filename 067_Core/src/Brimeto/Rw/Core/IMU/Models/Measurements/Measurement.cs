/*
 * Represents a named measurement holding an array of MeasurementLine values; equality and hashing
 * rest on the name alone.
 */
using System;
using System.Linq;

namespace Brimeto.Rw.Core.IMU.Models.Measurements
{
	public sealed class Measurement : IEquatable<Measurement>
	{
		private string name;

		private MeasurementLine[] lines;

		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		public MeasurementLine[] Lines
		{
			get
			{
				return lines;
			}
			set
			{
				lines = value;
			}
		}

		[Obsolete("CTOR for deserialization only.")]
		public Measurement()
		{
		}

		public Measurement(string name)
		{
			// Also rejects names made only of white space, such as three spaces, since Trim
			// reduces them to empty.
			if (string.IsNullOrEmpty(name) || name.Trim() == string.Empty)
			{
				throw new ArgumentException("Measurement name cannot be null, empty, or white space.");
			}
			Name = name;
		}

		public Measurement(string name, System.Collections.Generic.IEnumerable<MeasurementLine> lines)
			: this(name)
		{
			if (lines == null)
			{
				// Thrown without a parameter name; ToArray copies the sequence, so later changes
				// to it do not reach Lines.
				throw new ArgumentNullException();
			}
			Lines = lines.ToArray();
		}

		public bool Equals(Measurement other)
		{
			if (ReferenceEquals(null, other))
			{
				return false;
			}
			if (ReferenceEquals(this, other))
			{
				return true;
			}
			// Ordinal, case-sensitive comparison; Lines is ignored, so two measurements with the
			// same name but different lines are equal.
			return string.Equals(Name, other.Name);
		}

		public override bool Equals(object obj)
		{
			return Equals(obj as Measurement);
		}

		public override int GetHashCode()
		{
			if (Name == null)
			{
				return 0;
			}
			return Name.GetHashCode();
		}

		public override string ToString()
		{
			// A null Lines array prints as 0 lines.
			return $"{Name} {(Lines?.Length ?? 0)} lines";
		}
	}
}
