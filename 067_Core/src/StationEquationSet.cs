/*
 * Maps between plain stations and sum stations along a path, using plain stations paired with
 * deltas whose first and last entries are zero. Each sum station is its plain station plus the
 * running total of deltas up to and including that entry; these sums and the start and end bounds
 * are computed once in the constructor. Lookups in both directions walk the arrays with
 * FindSegment. A positive delta makes a span of sum values come out in overlength notation, and a
 * negative delta leaves a span of plain values that ConvertToPlainMeters rejects.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using Brimeto.Rw.Core.Units;
using Brimeto.Rw.Core.Track;
using Brimeto.Rw.Core.Serialization;
using Brimeto.Rw.Core.Utils;
using Brimeto.Rw.Core.Exceptions;
using Brimeto.Rw.Core.Track.Chainage;

internal class StationEquationSet: IEquatable<StationEquationSet>
{
	/// <summary>
	/// Requires at least two entries, arrays of equal length and zero deltas at both ends. The
	/// plain stations are checked for order before sums and bounds are derived, and
	/// UpdateBoundaries must run last because it reads SumStations. The caller's arrays are stored
	/// without copying.
	/// </summary>
	public StationEquationSet(double[] globalChainages, double[] deltas)
	{
		if (globalChainages == null) 
			throw new ArgumentNullException(LocalizedStrings.GetString(28175));
		if (deltas == null)
			throw new ArgumentNullException(LocalizedStrings.GetString(28190));
		int count = globalChainages.Length;
		if (count < 2)
			throw new ArgumentException(LocalizedStrings.GetString(28268));
		if (deltas.Length != count)
			throw new ArgumentException(string.Format(LocalizedStrings.GetString(28336), count, deltas.Length));
		if(!deltas[0].Equals(0) || !deltas[count - 1].Equals(0))
			throw new ArgumentException(LocalizedStrings.GetString(28401));

		StationEquationSet.ValidatePlainStations(globalChainages, deltas, count);
		this.PlainStations = globalChainages;
		this.Deltas = deltas;
		this.SumStations = StationEquationSet.ComputeSumStations(globalChainages, deltas, out this.hasNonZeroDeltas, out this.hasPositiveDeltas);
		this.UpdateBoundaries(count);
	}

	/// <summary>
	/// Interior plain stations must be finite and strictly above their predecessor, and the last
	/// must exceed the one before it. With two entries only the final check runs, so [0, 1000]
	/// passes and [0, 0] throws.
	/// </summary>
	private static void ValidatePlainStations(double[] plainStations, double[] deltas, int count)
	{
		for (int i = 1; i < count - 1; i++)
		{
			double previous = plainStations[i - 1];
			double current = plainStations[i];
			if (double.IsNaN(current) || double.IsInfinity(current) || current <= previous)
			{
				throw new AmbiguousStationEquationException(current + deltas[i], current);
			}
		}
		if (plainStations[count - 1] <= plainStations[count - 2])
		{
			throw new ArgumentException(string.Format(NumberFormatInfo.InvariantInfo, LocalizedStrings.GetString(27908), plainStations[count - 1], plainStations[count - 2]));
		}
	}

	public double PlainStart
	{
		get => this.plainStart;
		private set => this.plainStart = value;
	}

	public double PlainEnd
	{
		get => this.plainEnd;
		private set => this.plainEnd = value;
    }

	public double SumStart
	{
		get => this.sumStart;
		private set => this.sumStart = value;
    }

	public double SumEnd
    {
		get => this.sumEnd;
		private set => this.sumEnd = value;
    }

	public double[] PlainStations
	{
		get => this.plainStations;
		private set => this.plainStations = value;
	}

	public double[] Deltas
    {
		get => this.deltas;
		private set => this.deltas = value;
	}

	public double[] SumStations
    {
		get => this.sumStations;
		private set => this.sumStations = value;
	}

	public bool HasNonZeroDeltas => this.hasNonZeroDeltas;

	public bool HasPositiveDeltas => this.hasPositiveDeltas;

	/// <summary>
	/// Clamps within tolerance first, so values just outside SumStart or SumEnd snap to the bound;
	/// anything still outside throws. GetStation skips this check.
	/// </summary>
	public Station GetStationInRange(double globalPathStationInMeters)
	{
		globalPathStationInMeters = Station.ClampWithTolerance(globalPathStationInMeters, this.SumStart, this.SumEnd);
		if (globalPathStationInMeters < this.SumStart || globalPathStationInMeters > this.SumEnd)
			throw new ArgumentOutOfRangeException(LocalizedStrings.GetString(27988), string.Format(CultureInfo.InvariantCulture, LocalizedStrings.GetString(28004), globalPathStationInMeters, this.SumStart, this.SumEnd));
		return this.ToStation(globalPathStationInMeters);
	}

	public Station GetStation(double globalPathStationInMeters)
	{
		return this.ToStation(globalPathStationInMeters);
	}

	/// <summary>
	/// Keeping meters at or above PlainStart guarantees that FindSegment returns an index of 1 or
	/// more, which the overlength lookup of Deltas[index - 1] in ConvertToPlainMeters needs.
	/// </summary>
	public double GetPlainMeters(Station pathStation)
	{
		double meters = pathStation.GetSumInMeters();
		meters = Station.ClampWithTolerance(meters, this.PlainStart, this.PlainEnd);
		if (meters < this.PlainStart || meters > this.PlainEnd)
			throw new ArgumentOutOfRangeException(LocalizedStrings.GetString(28057), string.Format(CultureInfo.InvariantCulture, LocalizedStrings.GetString(28068), pathStation, this.PlainStart, this.PlainEnd));
		return this.ConvertToPlainMeters(meters, pathStation.IsOverlength);
	}

	public double GetPlainMetersUnchecked(Station pathStation)
	{
		double sumInMeters = pathStation.GetSumInMeters();
		return this.ConvertToPlainMeters(sumInMeters, pathStation.IsOverlength);
	}

	/// <summary>
	/// Applies the tests of ConvertToPlainMeters without throwing. It returns false outside the
	/// plain range and for values in [plain + delta, plain) before a negative delta, and true
	/// otherwise.
	/// </summary>
	public bool IsInEquationGap(Station pathStation)
	{
		double meters = Station.ClampWithTolerance(pathStation.GetSumInMeters(), this.PlainStart, this.PlainEnd);
		if (meters < this.PlainStart || meters > this.PlainEnd)
			return false;
		int index = this.FindSegment(this.PlainStations, meters, out _);
		if (pathStation.IsOverlength)
		{
			double previousDelta;
			if ((previousDelta = this.Deltas[index - 1]) > 0.0 && meters - previousDelta < this.PlainStations[index - 1])
				return true;
		}
		if ((this.Deltas[index] < 0.0) && ((this.PlainStations[index] + this.Deltas[index] <= meters) && (meters < this.PlainStations[index])))
			return false;
		return true;
	}

	/// <summary>
	/// Only allowed for a set with no equations, that is, two entries. Plain and sum bounds shift
	/// by the same amount, so the deltas stay zero. Because the arrays are edited in place, any
	/// other reference to them sees the change.
	/// </summary>
	public void OffsetBoundaries(double offset)
	{
		int count = this.Deltas.Length;
		int boundaryCount = 2;
		if (count != boundaryCount)
			throw new NotSupportedException(LocalizedStrings.GetString(28143));
		for (int i = 0; i < boundaryCount; i++)
		{
			ref double plainStation = ref this.PlainStations[i];
			plainStation += offset;
			this.SumStations[i] += offset;
		}
		this.UpdateBoundaries(2);
	}

	/// <summary>
	/// Yields one equation per interior entry. For plain 500, delta 20 and sum 520, it yields start
	/// 520, end 500 and sum 520.
	/// </summary>
	public IEnumerable<StationEquation> GetEquations()
	{
		int count = this.PlainStations.Length;
		for (int i = 1; i < count - 1; i++)
		{
			double plainStation = this.PlainStations[i];
			double plainStartStation = plainStation + this.Deltas[i];
			double sumStation = this.SumStations[i];
			yield return new StationEquation(plainStartStation, plainStation, sumStation);
		}
	}

	/// <summary>
	/// Copies both arrays and runs them through the constructor, so the copy recomputes its sums
	/// and shares no array with this set.
	/// </summary>
	internal StationEquationSet Clone()
	{
		double[] plainStationsCopy = new double[this.PlainStations.Length];
		int length = this.PlainStations.Length;
		Array.Copy(this.PlainStations, plainStationsCopy, length);
		double[] deltasCopy = new double[this.Deltas.Length];
		Array.Copy(this.Deltas, deltasCopy, this.Deltas.Length);
		return new StationEquationSet(plainStationsCopy, deltasCopy);
	}

	public bool Equals(StationEquationSet other)
	{
		if (other == null)
			return false;
		if (!this.PlainStart.Equals(other.PlainStart) || !this.PlainEnd.Equals(other.PlainEnd) || !this.SumStart.Equals(other.SumStart) || !this.SumEnd.Equals(other.SumEnd))
			return false;
		return ArrayUtils.EqualsExcatly(this.PlainStations, other.PlainStations) && ArrayUtils.EqualsExcatly(this.Deltas, other.Deltas) && ArrayUtils.EqualsExcatly(this.SumStations, other.SumStations);
	}

	/// <summary>
	/// Writes, inside brackets, the plain start, then each equation's end or start station (chosen
	/// by IsOverLength) followed by its delta, and finally the plain end, all in invariant
	/// formatting.
	/// </summary>
	public override string ToString()
	{
		StringBuilder stringBuilder = new StringBuilder();
		NumberFormatInfo invariantInfo = NumberFormatInfo.InvariantInfo;
		stringBuilder.Append('[');
		stringBuilder.Append(this.PlainStart.ToString(LocalizedStrings.GetString(28125), invariantInfo));
		foreach (StationEquation equation in this.GetEquations())
		{
			stringBuilder.Append(' ');
			stringBuilder.Append((equation.IsOverLength ? equation.PlainEndStation : equation.PlainStartStation).ToString(LocalizedStrings.GetString(28125), invariantInfo));
			stringBuilder.Append(equation.Delta.ToString(LocalizedStrings.GetString(28123), invariantInfo));
		}
		stringBuilder.Append(' ');
		stringBuilder.Append(this.PlainEnd.ToString(LocalizedStrings.GetString(28125), invariantInfo));
		stringBuilder.Append(']');
		return stringBuilder.ToString();
	}

	/// <summary>
	/// Plain [0, 500, 1000] with deltas [0, 20, 0] gives sums [0, 520, 1020]. The flags record
	/// whether any delta is nonzero and whether any delta is positive.
	/// </summary>
	private static double[] ComputeSumStations(double[] plainStations, double[] deltas, out bool hasNonZero, out bool hasPositive)
	{
		int count = plainStations.Length;
		double[] sumStations = new double[count];
		hasNonZero = false;
		hasPositive = false;
		double deltaSum = 0.0;
		for (int i = 0; i < count; i++)
		{
			double delta = deltas[i];
			if (delta > 0.0)
			{
				hasNonZero = true;
				hasPositive = true;
			}
			else
			{
				if (delta < 0.0)
				{
					hasNonZero = true;
				}
			}
			deltaSum += delta;
			sumStations[i] = plainStations[i] + deltaSum;
		}
		return sumStations;
	}

    private void UpdateBoundaries(int count)
	{
		this.PlainStart = this.PlainStations[0];
		this.PlainEnd = this.PlainStations[count - 1];
		this.SumStart = this.SumStations[0];
		this.SumEnd = this.SumStations[count - 1];
	}

	/// <summary>
	/// Returns the meters plus the deltas of every plain station at or below them. With plain [0,
	/// 500, 1000] and deltas [0, 20, 0], 510 gives 530. An overlength 510 instead drops the
	/// preceding delta, because 510 - 20 lies below 500, and gives 510.
	/// </summary>
	private double ConvertToPlainMeters(double globalPathStationInMeters, bool isOverlength)
	{
		int index = this.FindSegment(this.PlainStations, globalPathStationInMeters, out double deltaSum);
		if (isOverlength)
		{
			double previousDelta = this.Deltas[index - 1];
			if (previousDelta > 0 && globalPathStationInMeters - previousDelta < this.PlainStations[index - 1])
			{
				deltaSum -= previousDelta;
				return globalPathStationInMeters + deltaSum;
			}
		}
		// With plain 500 and delta -30, values from 470 up to 500 have no mapping, so 480 throws.
		if ((this.Deltas[index] < 0) && (globalPathStationInMeters >= this.PlainStations[index] + this.Deltas[index]) && (globalPathStationInMeters < this.PlainStations[index]))
			throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, LocalizedStrings.GetString(27690), globalPathStationInMeters, new Station(this.PlainStations[index]), this.Deltas[index]));
		return globalPathStationInMeters + deltaSum;
	}

    /// <summary>
    /// Adds Deltas[i] for each station at or below meters and returns the first index whose station
    /// is above them. If no station is above, it returns the last index with every delta summed. It
    /// uses Deltas even when searching SumStations. With sums [0, 520, 1020], 510 returns 1 with a
    /// total of 0, and 600 returns 2 with a total of 20.
    /// </summary>
    private int FindSegment(double[] stations, double meters, out double deltaSum)
	{
		int count = stations.Length;
		deltaSum = 0.0;
		for (int i = 0; i < count; i++)
		{
			if (meters >= stations[i])
			{
				deltaSum += this.Deltas[i];
				continue;
			}
			return i;
		}
		return count - 1;
	}

	/// <summary>
	/// Subtracts the summed deltas to get plain meters. A positive delta at the found index makes
	/// the span [sum - delta, sum) overlength. With sums [0, 520, 1020] and deltas [0, 20, 0], 510
	/// gives overlength 510 and 600 gives plain 580.
	/// </summary>
	private Station ToStation(double sumMeters)
	{
		int index = this.FindSegment(this.SumStations, sumMeters, out double deltaSum);
		double plainMeters = sumMeters - deltaSum;
		double delta = this.Deltas[index];
		if (delta <= 0)
		{
			return new Station(plainMeters);
		}
		double overlengthStart = this.SumStations[index] - delta;
		if (sumMeters >= overlengthStart)
		{
			return new Station(plainMeters).ToOverlengthNotation();
		}
		return new Station(plainMeters);
	}

	/// <summary>
	/// The layout is the tag, a version byte of 1, the plain stations and then the deltas. Sum
	/// stations are not written because the constructor derives them.
	/// </summary>
	public static byte[] Serialize(StationEquationSet set)
    {
		double[] plainStations = set.PlainStations;
		double[] deltas = set.Deltas;
		byte[] buffer = new byte[StationEquationSet.SerializerTag.Length + 1 + ByteConverter.SizeOf(plainStations) + ByteConverter.SizeOf(deltas)];
		int offset = 0;
		offset = ByteConverter.WriteSerializerTag(buffer, offset, StationEquationSet.SerializerTag, 1);
		offset = ByteConverter.Write(buffer, offset, plainStations);
		offset = ByteConverter.Write(buffer, offset, deltas);
		return buffer;
	}

	/// <summary>
	/// Rejects any version other than 1 and rebuilds the set through the constructor, so all
	/// validation runs again. Returns the offset just past the data that was read.
	/// </summary>
	public static int Deserialize(byte[] buffer, int offset, out StationEquationSet set)
	{
		offset = ByteConverter.ReadSerializerTag(buffer, offset, StationEquationSet.SerializerTag, out byte version);
		switch (version)
		{
			case 1:
				{
					offset = ByteConverter.Read(buffer, offset, out double[] plainStations);
					offset = ByteConverter.Read(buffer, offset, out double[] deltas);
					set = new StationEquationSet(plainStations, deltas);
					break;
				}
			default:
				throw new NotSupportedException(LocalizedStrings.GetString(27744) + version);
		}
		return offset;
	}

	private static readonly byte[] SerializerTag = ByteConverter.ConvertSerializerTag(LocalizedStrings.GetString(27819));

    private readonly bool hasNonZeroDeltas;

    private readonly bool hasPositiveDeltas;

    private double plainStart;

    private double plainEnd;

    private double sumStart;

    private double sumEnd;

    private double[] plainStations;

    private double[] deltas;

    private double[] sumStations;

    private const string TypeName = "GlobalInternalStationConverter";
}
