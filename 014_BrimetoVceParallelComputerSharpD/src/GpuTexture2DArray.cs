/*
 * Builds a Direct3D 11 texture array with one slice per image in a description and exposes all
 * slices to shaders through one shader resource view. The constructor accepts only the
 * render-target and depth-stencil pixel formats and sizes every slice from the shared image
 * description. It passes each image's pointer to Direct3D as that slice's initial data. Dispose
 * releases the view, then the texture, then the base element.
 */
using System;
using SharpDX;
using SharpDX.Direct3D;
using SharpDX.Direct3D11;
using SharpDX.DXGI;
using Brimeto.Vce.ParallelComputer.Api;
using Brimeto.Vce.ParallelComputer.Shared;
using Device = SharpDX.Direct3D11.Device;

namespace Brimeto.Vce.ParallelComputer.SharpDX
{
    internal class GpuTexture2DArray : PcElement<IPcTexture2DArrayDescription>, IPcTexture2DArray, IGpuElementTexture
    {
        private Texture2D m_texture2D;

		public ShaderResourceView ShaderResourceView { get; private set; }

        public GpuTexture2DArray(IPcTexture2DArrayDescription description, Device device)
            : base(description)
        {
            // Any other pixel format is refused with NotSupportedException before any Direct3D
            // object is created.
            if (description.ImageDescription.PixelFormat != PcPixelFormat.RenderTarget && description.ImageDescription.PixelFormat != PcPixelFormat.DepthStencil)
            {
                throw new NotSupportedException();
            }

            // The length of Images sets the array size, so each entry becomes exactly one slice of
            // the texture.
            int imageArrayLength = description.Images.Length;
            int width = description.ImageDescription.Width;
            int height = description.ImageDescription.Height;
            PcPixelFormat pixelFormat = description.ImageDescription.PixelFormat;
            var texture2DDescription = new Texture2DDescription
            {
                ArraySize = imageArrayLength,
                BindFlags = BindFlags.RenderTarget | BindFlags.ShaderResource | BindFlags.UnorderedAccess,
                CpuAccessFlags = CpuAccessFlags.None,
                Format = pixelFormat.ToFormat(),
                Height = height,
                MipLevels = 1,
                OptionFlags = ResourceOptionFlags.None,
                SampleDescription = new SampleDescription(1, 0),
                Usage = ResourceUsage.Default,
                Width = width
            };

			// Slice i is filled from Images[i], and all slices share one row pitch of width times
			// bytes per pixel. Each image must therefore hold height tightly packed rows; for
			// example, a width of 128 at 8 bytes per pixel gives 1024-byte rows.
			var dataRectangleArray = new DataRectangle[imageArrayLength];
            for (int i = 0; i < imageArrayLength; ++i)
            {
                dataRectangleArray[i] = new DataRectangle(description.Images[i].Pointer, width * pixelFormat.GetBytesPerPixel());
            }

			m_texture2D = new Texture2D(device, texture2DDescription, dataRectangleArray);

            // The view starts at slice 0 and spans every slice and the single mip level, so
            // shaders see the whole array.
            var shaderResourceViewDescription = new ShaderResourceViewDescription
            {
                Format = texture2DDescription.Format,
                Dimension = ShaderResourceViewDimension.Texture2DArray,
                Texture2DArray = new ShaderResourceViewDescription.Texture2DArrayResource
                {
                    ArraySize = texture2DDescription.ArraySize,
                    FirstArraySlice = 0,
                    MipLevels = texture2DDescription.MipLevels,
                    MostDetailedMip = 0
                }
            };

			ShaderResourceView = new ShaderResourceView(device, m_texture2D, shaderResourceViewDescription);
        }

        public override void Dispose()
        {
            // The view goes first because it was created on the texture, and both fields are set
            // to null once released.
            ShaderResourceView.Dispose();
            ShaderResourceView = null;
            m_texture2D.Dispose();
            m_texture2D = null;
            
            base.Dispose();
        }
    }
}
