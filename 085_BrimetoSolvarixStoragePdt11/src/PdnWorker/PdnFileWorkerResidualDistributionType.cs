/*
 * Stores a ResidualDistributionType as a single byte by casting in both directions. The enum
 * values must fit in a byte to survive a round trip.
 */
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Pdt11.PdnWorker
{
	public class PdnFileWorkerResidualDistributionType
	{
		public ResidualDistributionType ReadResidualDistributionType(PdnBinaryReader readStream)
		{
			return (ResidualDistributionType)readStream.ReadByte();
		}

		public void WriteResidualDistributionType(PdnBinaryWriter writeStream,
			ResidualDistributionType residualDistributionType)
		{
			writeStream.Write((byte)residualDistributionType);
		}
	}
}
