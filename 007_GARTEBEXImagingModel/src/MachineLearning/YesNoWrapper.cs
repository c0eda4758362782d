/*
 * Holds raw bytes and per-stride float arrays with stride counts, block size and width; it has no
 * behaviour.
 */
namespace GARTEBEX.Imaging.Model.MachineLearning
{
	public class YesNoWrapper
	{
		public byte[] RawBytes { get; set; }

		public float[][] BoolStrideValues { get; set; }

		public int WidthStride { get; set; }

		public int HeightStride { get; set; }

		public int BlockSize { get; set; }

		public int Width { get; set; }
	}
}
