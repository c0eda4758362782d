/*
 * Wraps a native texture that is created from an image, created from a file with a world width and
 * height, or adopted from a handle. The Image getter fetches the image rep lazily, caches it, and
 * saves it to a temp file on the first fetch. GetTextureImageData must run before PixelData,
 * Width, Height, SScale and TScale hold anything. It sizes the buffer, fills it and reads the
 * dimensions, and fails if any step fails.
 */
using System;
using System.Drawing;
using System.Text;
using System.Diagnostics.CodeAnalysis;

namespace Brimeto.Vce.Data.Skp.SkpLib
{
	class Texture : SKPObject
	{
		private Image m_Image = null;
		uint m_nSize;
		byte[] m_pData;
		uint m_nLength;
		uint m_nWidth;
		uint m_nHeight;
		uint m_angleInDegrees;
		double m_sScale;
		double m_tScale;
		string fileName;
		public double SScale
		{
			get{return m_sScale;}
		}
		public double TScale
		{
			get{return m_tScale;}
		}
		public byte[] PixelData
		{
			get	{return m_pData;}
		}
		public uint Width
		{
			get	{return m_nWidth;}
		}
		public uint Height
		{
			get	{return m_nHeight;}
		}
		internal Texture(System.IntPtr Handle)
		{
			m_Handle = Handle;
			// Goes through the Image getter, so adopting a handle fetches the image rep at once
			// and writes it to a temporary file.
			m_Image = Image;
		}
		public Texture(Image value)
		{
			SkpLib.TextureAPI.Create(out m_Handle, value.Handle);
		}
		public Texture(string file, double width, double height)
		{
			SkpLib.TextureAPI.CreateFromFile(out m_Handle, Encoding.UTF8.GetBytes(file + "\0"), width, height);
		}
		public Image Image
		{
			get
			{
				if (m_Image == null)
				{
					Image image = new Image(System.IntPtr.Zero);
					System.IntPtr pImageRep = image.Handle;
					if (SkpLib.TextureAPI.GetImageRepFromTexture(this.m_Handle, out pImageRep) == SkpLib.ResultCodes.SKP_SUCCESS)
					{
						m_Image = new Image(pImageRep);
						m_Image.SaveFile(System.IO.Path.GetTempFileName());
					}
				}
				return m_Image;
			}
			set
			{
				m_Image = value;
			}
		}
		private bool Update()
		{
			if (SkpLib.TextureAPI.GetTextureImageDataSize(m_Handle, ref m_nSize, ref m_nLength) == SkpLib.ResultCodes.SKP_SUCCESS)
			{
				// The buffer takes the reported size in bytes, and GetTextureImageData then fills
				// it from the same handle.
				m_pData = new byte[m_nSize];
				return true;
			}
			return false;
		}
		public bool GetTextureImageData()
		{
			if (this.Update())
			{
				if (SkpLib.TextureAPI.GetTextureImageData(this.m_Handle, m_nSize, m_pData) == SkpLib.ResultCodes.SKP_SUCCESS)
				{
					if (SkpLib.TextureAPI.GetTextureDimensions(this.m_Handle, out m_nWidth, out m_nHeight, out m_sScale, out m_tScale) == SkpLib.ResultCodes.SKP_SUCCESS)
					{
						return true;
					}
				}
			}
			return false;
		}
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly")]
		public bool GetTextureFileName()
		{
			System.IntPtr pString = new SkpString().Handle;
			if (SkpLib.TextureAPI.GetTextureFileName(this.m_Handle, ref pString) == SkpLib.ResultCodes.SKP_SUCCESS)
			{
				// The name is kept only in the private field fileName, and the return value
				// reports whether the native call succeeded.
				fileName = new SkpLib.SkpString(pString).Value;
				return true;
			}
			return false;
		}
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly")]
		public override void Dispose()
		{
			m_Handle = System.IntPtr.Zero;
		}
	}
}
