/*
 * Wraps a 2D texture that a compute shader reads and writes through an unordered access view. It
 * is paired with a staging texture of the same size and format, which lets the CPU exchange pixel
 * data with it. Write copies tightly packed host rows into the mapped staging texture, then copies
 * staging into the GPU texture. Read runs in reverse: it copies the GPU texture into staging, then
 * copies the mapped rows out to host memory. Both first check that the byte length equals width
 * times height times bytes per pixel.
 */
using SharpDX;
using SharpDX.Direct3D11;
using System;
using System.Threading.Tasks;
using SharpDX.DXGI;
using Brimeto.Vce.ParallelComputer.Api;
using Brimeto.Vce.ParallelComputer.Shared;
using Device = SharpDX.Direct3D11.Device;
using MapFlags = SharpDX.Direct3D11.MapFlags;

namespace Brimeto.Vce.ParallelComputer.SharpDX
{
	internal class GpuReadWriteTexture2D<T> : PcResource<IPcReadWriteTexture2DDescription<T>>, IPcReadWriteTexture2D<T>, IGpuElementUnorderedAccess
		where T : struct
	{
		private Texture2D stagingTexture
		{
			get; set;
		}

		private Texture2D resourceTexture
		{
			get; set;
		}

		public UnorderedAccessView UnorderedAccessView
		{
			get; private set;
		}

		public GpuReadWriteTexture2D(IPcReadWriteTexture2DDescription<T> description, Device device) : base(description)
		{
			Texture2DDescription desc = new Texture2DDescription()
			{
				ArraySize = 1,
				BindFlags = BindFlags.UnorderedAccess,
				CpuAccessFlags = CpuAccessFlags.None,
				Format = description.ImageDescription.PixelFormat.ToFormat(),
				Height = description.ImageDescription.Height,
				MipLevels = 1,
				SampleDescription = new SampleDescription(1, 0),
				Usage = ResourceUsage.Default,
				Width = description.ImageDescription.Width
			};

			resourceTexture = new Texture2D(device, desc);

			// The staging copy reuses the description with no bind flags and with CPU read and
			// write access, because Direct3D 11 staging resources cannot be bound to the pipeline.
			desc.BindFlags = BindFlags.None;
			desc.CpuAccessFlags = CpuAccessFlags.Write | CpuAccessFlags.Read;
			desc.Usage = ResourceUsage.Staging;

			stagingTexture = new Texture2D(device, desc);
			UnorderedAccessView = new UnorderedAccessView(device, resourceTexture);
		}

		public override void Dispose()
		{
			UnorderedAccessView.Dispose();
			stagingTexture.Dispose();
			stagingTexture = null;
			resourceTexture.Dispose();
			resourceTexture = null;
			base.Dispose();
			UnorderedAccessView = null;
		}

		private static void CopySrcIntoDest(Texture2D src, Texture2D dest, nint source)
		{
			var dataBox = dest.Device.ImmediateContext.MapSubresource(dest, 0, MapMode.Write, MapFlags.None, out var dataStream);
			var width = dest.Description.Width;
			var bytesPerPixel = dest.Description.Format.ToPixelFormat().GetBytesPerPixel();
			// Host rows are packed, so row i starts at width * bytesPerPixel * i, while mapped
			// rows start at RowPitch * i, which may be larger. For example, a 100-pixel row at 4
			// bytes per pixel copies 400 bytes whatever the pitch is.
			var bytesPerRectangleRow = width * bytesPerPixel;
			var height = dest.Description.Height;
			
			using (dataStream)
			{
				// Rows are copied in parallel; each iteration touches only its own row in both
				// buffers, so iterations never overlap.
				Parallel.For(0, height, new ParallelOptions
				{
					MaxDegreeOfParallelism = Environment.ProcessorCount
				}, (index) =>
				{
					var pSource = source + width * index * bytesPerPixel;
					var pDest = dataBox.DataPointer + dataBox.RowPitch * index;
					unsafe
					{
						System.Buffer.MemoryCopy((void*)pSource, (void*)pDest, bytesPerRectangleRow, bytesPerRectangleRow);
					}
				});
			}
			
			dest.Device.ImmediateContext.UnmapSubresource(dest, 0);

			// Once the staging texture is unmapped, its contents are copied on the GPU into the
			// unordered access texture.
			src.Device.ImmediateContext.CopyResource(dest, src);
		}

		private static void CopyDestIntoSrc(Texture2D src, Texture2D dest, nint destination)
		{
			// The GPU texture is copied into staging before staging is mapped for reading, so the
			// mapped bytes hold the texture's current contents.
			src.Device.ImmediateContext.CopyResource(src, dest);
			var dataBox = dest.Device.ImmediateContext.MapSubresource(dest, 0, MapMode.Read, MapFlags.None, out var dataStream);
			var width = dest.Description.Width;
			var bytesPerPixel = dest.Description.Format.ToPixelFormat().GetBytesPerPixel();
			var bytesPerRectangleRow = width * bytesPerPixel;
			var height = dest.Description.Height;


			using (dataStream)
			{
				Parallel.For(0, height, new ParallelOptions
				{
					MaxDegreeOfParallelism = Environment.ProcessorCount
				}, (index) =>
				{
					var pSource = dataBox.DataPointer + dataBox.RowPitch * index;
					var pDest = destination + width * index * bytesPerPixel;
					unsafe
					{
						System.Buffer.MemoryCopy((void*)pSource, (void*)pDest, bytesPerRectangleRow, bytesPerRectangleRow);
					}
				});
			}
			
			dest.Device.ImmediateContext.UnmapSubresource(dest, 0);
		}

		public override void Write(nint source, int length)
		{
			// A 100 by 50 texture at 4 bytes per pixel requires a length of 20000; any other
			// length throws before anything is copied.
			if (resourceTexture.Description.Width * resourceTexture.Description.Height * resourceTexture.Description.Format.ToPixelFormat().GetBytesPerPixel() != length)
				throw new System.ArgumentException(nameof(length));

			CopySrcIntoDest(resourceTexture, stagingTexture, source);
		}

		public override void Read(nint destination, int length)
		{
			if (resourceTexture.Description.Width * resourceTexture.Description.Height * resourceTexture.Description.Format.ToPixelFormat().GetBytesPerPixel() != length)
				throw new System.ArgumentException(nameof(length));

			CopyDestIntoSrc(resourceTexture, stagingTexture, destination);
		}
	}
}
