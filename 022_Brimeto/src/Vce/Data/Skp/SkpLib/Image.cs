/*
 * Wraps a native image handle that is either given, created empty, or created and loaded from a
 * file path. Raw pixel access goes through cached fields: GetDataSize sizes m_Buffer from the
 * reported length and stride, GetRowPadding and GetPixelDimensions store padding and size, and the
 * parameterless SetImageData sends those cached values back. Bmp and SaveFile keep a
 * System.Drawing bitmap of FilePath alongside the native image.
 */
using System;
using System.Drawing;
using System.Text;
using Path = System.IO.Path;

namespace Brimeto.Vce.Data.Skp.SkpLib
{
    internal class Image : SKPObject
    {
        public string FilePath { get; set; }

        private uint m_DataLength;

        private byte[] m_Buffer;

        private uint m_RowPadding;

        private uint m_Stride;

        private Bitmap m_Bitmap;

        private uint m_Width;
        private uint m_Height;

        internal Image(IntPtr handle)
        {
            // A zero handle is replaced by a newly created one, or stays zero if creation fails.
            m_Handle = handle == IntPtr.Zero ? CreateHandle(handle) : handle;
        }

        public Image(string filePath)
        {
            FilePath = filePath;
            ImageAPI.Create(out m_Handle);
            if (!string.IsNullOrEmpty(filePath))
            {
                FilePath = filePath;
                // The path is sent as UTF-8 bytes with a trailing NUL so the native side receives
                // a terminated string. An empty or null path leaves an empty native image.
                ImageAPI.LoadFile(m_Handle, Encoding.UTF8.GetBytes(FilePath + "\0"));
            }
        }

        public Bitmap Bmp
        {
            get
            {
                // The bitmap is loaded from FilePath on first read and cached until the setter or
                // SaveFile replaces it.
                if (m_Bitmap == null)
                {
                    m_Bitmap = new Bitmap(FilePath);
                }
                return m_Bitmap;
            }
            set
            {
                m_Bitmap = value;
            }
        }

        private IntPtr CreateHandle(IntPtr handle)
        {
            if (ImageAPI.Create(out handle) == SKPResult.SU_ERROR_NONE) return handle;

            return IntPtr.Zero;
        }

        private bool GetDataSize()
        {
            if (ImageAPI.GetImageDataSize(m_Handle, ref m_DataLength, ref m_Stride) == SKPResult.SU_ERROR_NONE)
            {
                m_Buffer = new byte[m_DataLength];
                return true;
            }

            return false;
        }

        private bool GetData()
        {
            // Because of the short-circuit, GetImageData runs only after the buffer has been
            // allocated with the reported length.
            return GetDataSize() && ImageAPI.GetImageData(m_Handle, ref m_DataLength, m_Buffer) == SKPResult.SU_ERROR_NONE;
        }

        public bool SaveFile(string path)
        {
            // The extension is forced to .png, so out/tex.jpg is written as out/tex.png. FilePath
            // changes even if the save then fails.
            path = Path.ChangeExtension(path, ".png");
            FilePath = path;
            if (ImageAPI.SaveFile(m_Handle, Encoding.UTF8.GetBytes(FilePath + "\0")) == SKPResult.SU_ERROR_NONE)
            {
                // The cached bitmap is replaced by the file just written.
                m_Bitmap = new Bitmap(FilePath);
                return true;
            }

            return false;
        }

        public bool GetRowPadding()
        {
            return ImageAPI.GetRowPadding(m_Handle, out m_RowPadding) == SKPResult.SU_ERROR_NONE;
        }

        public bool GetPixelDimensions()
        {
            return ImageAPI.GetPixelDimensions(m_Handle, out m_Width, out m_Height) == SKPResult.SU_ERROR_NONE;
        }

        public bool SetImageData()
        {
            return ImageAPI.SetImageData(m_Handle, m_Width, m_Height, m_Stride, m_RowPadding, m_Buffer) == SKPResult.SU_ERROR_NONE;
        }

        /// <summary>
        /// Caches the sizes for the parameterless overload but not the data array, so that overload
        /// keeps sending m_Buffer.
        /// </summary>
        public bool SetImageData(uint width, uint height, uint stride, uint rowPadding, byte[] data)
        {
            m_Width = width;
            m_Height = height;
            m_Stride = stride;
            m_RowPadding = rowPadding;
            return ImageAPI.SetImageData(m_Handle, width, height, stride, rowPadding, data) == SKPResult.SU_ERROR_NONE;
        }

        public override void Dispose()
        {
            m_Handle = IntPtr.Zero;
        }

        public IntPtr GetHandle()
        {
            return m_Handle;
        }
    }
}
