/*
 * Holds two fixed Guid identifiers for shared feature-extraction fields.
 */
using System;

namespace Brimeto.Vce.FeatureExtraction
{
	public sealed class InvariantFieldIds
	{
		public static readonly Guid PciScore;

		public static readonly Guid FillTransparency;
	}
}
