/*
 * Grades measured displacements against configured thresholds and returns a severity for each
 * component plus the highest one. Both public methods follow the same path. A component is graded
 * only when a threshold is set for it, through the private Evaluate, which passes non-null
 * readings to the injected threshold evaluator. Components without a threshold keep the DTO's
 * default severity. The overall Max is found by casting each severity to short, so it relies on
 * the enum's numeric ordering. Each result is stamped with the current UTC time.
 */
using System;
using System.Linq;
using Brimeto.MonSol.ClientLib.Constants;
using Brimeto.MonSol.ClientLib.Contracts;
using Brimeto.MonSol.ClientLib.DTO;

namespace Brimeto.MonSol.ClientLib.Implementation
{
	class DisplacementEvaluator : IDisplacementEvaluator
	{
		private readonly IThresholdEvaluator _ThresholdEvaluator;

		public DisplacementEvaluator(IThresholdEvaluator thresholdEvaluator)
		{
			_ThresholdEvaluator = thresholdEvaluator;
		}

		public ReadStationDisplacementSeverityDto EvaluateStation(ReadStationDisplacementDto displacement, ReadStationPointThresholdsDto thresholds)
		{
			var dto= new ReadStationDisplacementSeverityDto();
			if (thresholds.Vertical != null)
			{
				dto.Vertical = Evaluate(displacement.Vertical, thresholds.Vertical);
			}

			if (thresholds.Station!= null)
			{
				dto.Station = Evaluate(displacement.Station, thresholds.Station);
			}

			if (thresholds.Offset != null)
			{
				dto.Offset = Evaluate(displacement.Offset, thresholds.Offset);
			}

			// The component whose severity has the largest underlying short value wins. Components
			// that were never graded still take part with their default value.
			dto.Max = (SeverityLevel) new short[] {(short) dto.Station, (short) dto.Vertical, (short) dto.Offset}
				.Max();

			dto.StationId = displacement.StationId;

			dto.EvaluationTimestamp = DateTime.UtcNow;
			return dto;
		}

		public ReadDisplacementSeverityDto Evaluate(ReadDisplacementDto displacement, ReadPointThresholdsDto thresholds)
		{
			var dto= new ReadDisplacementSeverityDto();
			if (thresholds._2D != null)
			{
				dto._2D = Evaluate(displacement.Delta2D, thresholds._2D);
			}

			if (thresholds._3D != null)
			{
				dto._3D = Evaluate(displacement.Delta3D, thresholds._3D);
			}

			if (thresholds.Northing != null)
			{
				dto.Northing = Evaluate(displacement.DeltaNorthing, thresholds.Northing);
			}

			if (thresholds.Elevation != null)
			{
				dto.Elevation = Evaluate(displacement.DeltaElevation, thresholds.Elevation);
			}

			if (thresholds.Easting != null)
			{
				dto.Easting = Evaluate(displacement.DeltaEasting, thresholds.Easting);
			}

			dto.Max = (SeverityLevel)new short[]
				{(short) dto._2D, (short) dto._3D, (short) dto.Northing, (short) dto.Elevation, (short) dto.Easting}
				.Max();

			dto.PointId = displacement.PointId;

			dto.EvaluationTimestamp = DateTime.UtcNow;
			return dto;
		}


		private SeverityLevel Evaluate(double? displacement, ReadThresholdDto threshold)
		{
			// A missing reading or a missing threshold yields None rather than calling the
			// evaluator. An absent measurement is therefore never graded Green.
			if (displacement == null || threshold == null)
			{
				return SeverityLevel.None;
			}

			return _ThresholdEvaluator.Evaluate(displacement.Value, threshold.CompareExpression, threshold.Yellow,
				threshold.Red, threshold.LowerYellow, threshold.LowerRed);
		}
	}
}
