using System;

namespace Brimeto.Oblerex.FeatureExtraction
{
	public sealed class InvariantFieldIds
	{
		public static readonly Guid PciScore;
	}
}
