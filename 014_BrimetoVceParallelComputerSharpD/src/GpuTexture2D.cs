/*
 * Creates one Direct3D 11 texture from a description's image and exposes it to shaders through a
 * shader resource view. The constructor takes the size and format from the description, uploads
 * the image as initial data, and then builds the view over the new texture. Dispose releases the
 * view, then the texture, then the base element.
 */
using SharpDX;
using SharpDX.Direct3D;
using SharpDX.Direct3D11;
using SharpDX.DXGI;
using Brimeto.Vce.ParallelComputer.Api;
using Brimeto.Vce.ParallelComputer.Shared;
using Device = SharpDX.Direct3D11.Device;

namespace Brimeto.Vce.ParallelComputer.SharpDX
{
    internal class GpuTexture2D : PcElement<IPcTexture2DDescription>, IPcTexture2D, IGpuElementTexture
    {
        private Texture2D m_texture2D;

		public ShaderResourceView ShaderResourceView { get; private set; }

        public GpuTexture2D(IPcTexture2DDescription description, Device device) : base(description)
        {
            // Width, height and pixel format from the image description set both the texture
            // layout and the row pitch of the initial data.
            int width = Description.ImageDescription.Width;
            int height = Description.ImageDescription.Height;
            PcPixelFormat pixelFormat = Description.ImageDescription.PixelFormat;

            var texture2DDescription = new Texture2DDescription
            {
                ArraySize = 1,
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
            // The row pitch is width times bytes per pixel, so the image is read as tightly packed
            // rows. For example, a 256-pixel-wide image at 4 bytes per pixel is read as rows of
            // 1024 bytes, with height rows in all.
            m_texture2D = new Texture2D(device, texture2DDescription, new[] { new DataRectangle(description.Image, width * pixelFormat.GetBytesPerPixel()) });

            // The view uses the array dimension even for this single texture, covering its one
            // slice and its one mip level.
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
            // The view is released before the texture it was created on, and each field is cleared
            // after its release.
            ShaderResourceView.Dispose();
            ShaderResourceView = null;
            m_texture2D.Dispose();
            m_texture2D = null;

            base.Dispose();
        }
    }
}
