using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GARTEBEX.Imaging.Model.MachineLearning
{
	/// <summary>
	/// Holds several raw images of equal size, packed end to end and deflate-compressed.
	/// </summary>
	public class ImageWrapper
	{
		public int Width { get; set; }

		public int Height { get; set; }

		public int Bands { get; set; }

		public byte[] CompressedBytes { get; set; }

		public List<byte[]> GetDecompressedImages()
		{
			var images = new List<byte[]>();

			using (var resultStream = new MemoryStream())
			{
				using (var ms = new MemoryStream(CompressedBytes))
				using (var dStream = new DeflateStream(ms, CompressionMode.Decompress))
				{
					dStream.CopyTo(resultStream);

					var raw = resultStream.ToArray();

					// The stride is Width*Height*Bands bytes; for example 256×256×3 gives 196608
					// bytes per image. A trailing partial image makes BlockCopy throw, and a zero
					// stride never advances, so the loop does not end.
					for (int cur = 0; cur < raw.Length; cur += Width * Height * Bands)
					{
						var image = new byte[Width * Height * Bands];

						Buffer.BlockCopy(raw, cur, image, 0, Width * Height * Bands);
						images.Add(image);
					}
				}
			}
			return images;
		}


		/// <summary>
		/// Compress a bunch of images into a single stream. The images must be all the same length (the expectation is that that lenght ==  width * height * bands)
		/// </summary>
		/// <param name="images">The unencoded image byte arrays.</param>
		/// <returns></returns>
		public static byte[] CompressImages(List<byte[]> images)
		{
			// All arrays are concatenated without lengths or headers, so the reader must already
			// know the per-image size.
			byte[] outbuffer = new byte[images.Sum(x => x.Length)];

			int curePosition = 0;

			foreach (var img in images)
			{
				Buffer.BlockCopy(img, 0, outbuffer, curePosition, img.Length);
				curePosition += img.Length;
			}

			var result = new byte[0];

			using (var resultStream = new MemoryStream())
			{
				using (var dStream = new DeflateStream(resultStream, CompressionLevel.Optimal))
				{
					dStream.Write(outbuffer, 0, outbuffer.Length);
					// The deflate stream is closed before ToArray so that the final compressed
					// block is written.
					dStream.Close();

					result = resultStream.ToArray();
				}
			}

			return result;
		}
	}
}
