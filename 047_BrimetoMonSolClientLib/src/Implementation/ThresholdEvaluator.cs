/*
 * Classifies a value as Red, Yellow or Green by testing it first against the red limits and then
 * against the yellow limits. The comparison is chosen by name. The expression string is mapped to
 * the CompareExpression enum through EnumMapper, so matching ignores case and spaces. An unknown
 * or empty name throws ArgumentException.
 */
using System;
using Brimeto.MonSol.ClientLib.Constants;
using Brimeto.MonSol.ClientLib.Helpers;
using Brimeto.MonSol.ClientLib.Contracts;

namespace Brimeto.MonSol.ClientLib.Implementation
{
	class ThresholdEvaluator : IThresholdEvaluator
	{
		public SeverityLevel Evaluate(double value, string compareExpression, double yellow, double red, double? lowerYellow, double? lowerRed)
		{
			var severity = SeverityLevel.Green;
			// Red is tested first, so a value past both limits is Red. Example with Gt, yellow 5
			// and red 10: 12 gives Red, 7 gives Yellow and 3 gives Green.
			if (IsExceedThresholds(value, compareExpression, red, lowerRed))
			{
				severity = SeverityLevel.Red;
			}
			else if(IsExceedThresholds(value, compareExpression, yellow, lowerYellow))
			{
				severity = SeverityLevel.Yellow;
			}

			return severity;
		}

		private bool IsExceedThresholds(double value, string compareExpression, double threshold, double? lowerThreshold)
		{
			// The string is parsed on every call, so it is parsed twice per Evaluate whenever the
			// red test fails.
			var compareExpressionEnum = MapCompareExpression(compareExpression);
			switch (compareExpressionEnum)
			{
				case CompareExpression.Lt:
					return value < threshold;
				case CompareExpression.Lte:
					return value <= threshold;
				case CompareExpression.Gt:
					return value > threshold;
				case CompareExpression.Gte:
					return value >= threshold;
				case CompareExpression.AbsLt:
					return Math.Abs(value) < threshold;
				case CompareExpression.AbsLte:
					return Math.Abs(value) <= threshold;
				case CompareExpression.AbsGt:
					return Math.Abs(value) > threshold;
				case CompareExpression.AbsGte:
					return Math.Abs(value) >= threshold;
				// The Asym cases use the nullable lower limit. When it is null, the lifted
				// comparisons are false, so AsymLt and AsymLte return false, while AsymGt and
				// AsymGte reduce to the upper test alone.
				case CompareExpression.AsymLt:
					return lowerThreshold < value && value < threshold;
				case CompareExpression.AsymLte:
					return lowerThreshold <= value && value <= threshold;
				case CompareExpression.AsymGt:
					return value < lowerThreshold || value > threshold;
				case CompareExpression.AsymGte:
					return value <= lowerThreshold || value >= threshold;
				// Reached for a parsed enum value that has no case here; unrecognised text has
				// already thrown in MapCompareExpression.
				default:
					throw new InvalidOperationException($"Unsupported compare expression {compareExpression}");
			}
		}

		private static CompareExpression MapCompareExpression(string compareExpression)
		{
			var compareExpressionEnum = EnumMapper.Map<CompareExpression>(compareExpression);
			if (compareExpressionEnum == null)
			{
				throw new ArgumentException("Unknown compare expression!");
			}

			return compareExpressionEnum.Value;
		}
	}
}
