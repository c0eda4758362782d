/*
 * Wraps a native image library through P/Invoke around one opaque handle per instance.
 * Constructors fill that handle by opening a file, building from a caller buffer, or computing a
 * mask against a file. Instance methods pass the handle to native query, conversion, masking and
 * saving calls. Static helpers combine several wrappers' handles or raw byte buffers. Methods that
 * return a new image first create an empty wrapper, then let the native call write that wrapper's
 * handle through an out parameter. Disposal deletes a nonzero handle and then zeroes it.
 */
using System;
using System.Runtime.InteropServices;

namespace BelreRel.Net
{
    /// <summary>
    /// Owns one native image handle, which is released by Dispose or the finalizer. Every wrapper
    /// call returns a native result code, and anything but Success is thrown as an
    /// BrarerixException.
    /// </summary>
    public class BrarerixImage : IDisposable
    {

        /// <summary>
        /// Every native call on this instance receives this value. The parameterless constructor
        /// leaves it at its type's default until a native out parameter writes it. Dispose treats a
        /// zero obj as "nothing to delete".
        /// </summary>
        private BrarerixOpaquePtr _brarerixObject;

        /// <summary>
        /// Every import below resolves its entry point by name in this library. With CharSet.Ansi,
        /// path arguments are marshaled as narrow strings.
        /// </summary>
        private const string BELREREL_DLL = "BelreRel_x64.dll";

        #region extern dll functions

        /// <summary>
        /// On success the native side writes the new handle into image. The constructor taking a
        /// path passes the instance field directly as that out target.
        /// </summary>
        [DllImport(BELREREL_DLL, EntryPoint="brarerix_image_Open",CharSet = CharSet.Ansi, SetLastError = true,
            CallingConvention = CallingConvention.Cdecl)]
        static extern Int64 brarerix_image_Open(string inputPath, out BrarerixOpaquePtr image);

        /// <summary>
        /// The buffer, its size, the dimensions, the type code, the color space and step are passed
        /// through unchanged. The public constructor defaults step to 0.
        /// </summary>
        [DllImport(BELREREL_DLL, EntryPoint="brarerix_image_Create",CharSet = CharSet.Ansi, SetLastError = true,
            CallingConvention = CallingConvention.Cdecl)]
        static extern Int64 brarerix_image_Create(byte[] imageBuffer, UInt64 bufferSize, int width, int height, int type, BrarerixColorSpace colorSpace, UInt64 step, out BrarerixOpaquePtr image);

        [DllImport(BELREREL_DLL, EntryPoint="brarerix_image_GetColorSpace",CharSet = CharSet.Ansi, SetLastError = true,
            CallingConvention = CallingConvention.Cdecl)]
        static extern Int64 brarerix_image_GetColorSpace(BrarerixOpaquePtr image, out BrarerixColorSpace colorSpace);

        [DllImport(BELREREL_DLL, EntryPoint="brarerix_image_GetDataBufferSize",CharSet = CharSet.Ansi, SetLastError = true,
            CallingConvention = CallingConvention.Cdecl)]
        static extern Int64 brarerix_image_GetDataBufferSize(BrarerixOpaquePtr image, out UInt64 dataBufferSize);

        [DllImport(BELREREL_DLL, EntryPoint = "brarerix_image_GetHeight", CharSet = CharSet.Ansi, SetLastError = true,
            CallingConvention = CallingConvention.Cdecl)]
        static extern Int64 brarerix_image_GetHeight(BrarerixOpaquePtr image, out int height);

        [DllImport(BELREREL_DLL, EntryPoint = "brarerix_image_GetWidth", CharSet = CharSet.Ansi, SetLastError = true,
            CallingConvention = CallingConvention.Cdecl)]
        static extern Int64 brarerix_image_GetWidth(BrarerixOpaquePtr image, out int width);

        [DllImport(BELREREL_DLL, EntryPoint = "brarerix_image_GetType", CharSet = CharSet.Ansi, SetLastError = true,
            CallingConvention = CallingConvention.Cdecl)]
        static extern Int64 brarerix_image_GetType(BrarerixOpaquePtr image, out int type);

        [DllImport(BELREREL_DLL, EntryPoint="brarerix_image_GetProperties",CharSet = CharSet.Ansi, SetLastError = true,
            CallingConvention = CallingConvention.Cdecl)]
        static extern Int64 brarerix_image_GetProperties(BrarerixOpaquePtr image, out int width, out int height, out UInt64 bufferSize, out int type, out BrarerixColorSpace colorSpace);

        /// <summary>
        /// With default P/Invoke marshaling, a bool out parameter is treated as a 4-byte Win32
        /// BOOL, so the native side must write a value of that size.
        /// </summary>
        [DllImport(BELREREL_DLL, EntryPoint="brarerix_image_IsEmpty",CharSet = CharSet.Ansi, SetLastError = true,
            CallingConvention = CallingConvention.Cdecl)]
        static extern Int64 brarerix_image_IsEmpty(BrarerixOpaquePtr image, out bool isEmpty);

        /// <summary>
        /// Produces a separate converted handle in convertImage. Compare
        /// brarerix_image_ApplyColorConversion, which takes no out handle and works on the handle
        /// it is given.
        /// </summary>
        [DllImport(BELREREL_DLL, EntryPoint="brarerix_image_GetConvertImage",CharSet = CharSet.Ansi, SetLastError = true,
            CallingConvention = CallingConvention.Cdecl)]
        static extern Int64 brarerix_image_GetConvertImage(BrarerixOpaquePtr image, BrarerixColorConversionCodes code, BrarerixColorSpace colorSpace, out BrarerixOpaquePtr convertImage);

        [DllImport(BELREREL_DLL, EntryPoint = "brarerix_image_GetConvertImageUsingColorSpace",
            CharSet = CharSet.Ansi, SetLastError = true,
            CallingConvention = CallingConvention.Cdecl)]
        static extern Int64 brarerix_image_GetConvertImageUsingColorSpace(BrarerixOpaquePtr image, BrarerixColorSpace colorSpace,
            out BrarerixOpaquePtr convertImage);

        [DllImport(BELREREL_DLL, EntryPoint="brarerix_image_ApplyColorConversion",CharSet = CharSet.Ansi, SetLastError = true,
            CallingConvention = CallingConvention.Cdecl)]
        static extern Int64 brarerix_image_ApplyColorConversion(BrarerixOpaquePtr image, BrarerixColorConversionCodes code, BrarerixColorSpace color);

        [DllImport(BELREREL_DLL, EntryPoint = "brarerix_image_ApplyMask", CharSet = CharSet.Ansi, SetLastError = true,
            CallingConvention = CallingConvention.Cdecl)]
        static extern Int64 brarerix_image_ApplyMask(BrarerixOpaquePtr image, BrarerixOpaquePtr mask);

        [DllImport(BELREREL_DLL, EntryPoint = "brarerix_image_OpenAndApplyMask", CharSet = CharSet.Ansi,
            SetLastError = true,
            CallingConvention = CallingConvention.Cdecl)]
        private static extern Int64 brarerix_image_OpenAndApplyMask(BrarerixOpaquePtr image, string inputPath,
            BrarerixColorConversionCodes code);

        [DllImport(BELREREL_DLL, EntryPoint="brarerix_image_Save",CharSet = CharSet.Ansi, SetLastError = true,
            CallingConvention = CallingConvention.Cdecl)]
        static extern Int64 brarerix_image_Save(BrarerixOpaquePtr image, string outputPath);

        /// <summary>
        /// The handle is passed by ref, so the native side can change it. Dispose still zeroes obj
        /// itself after this returns.
        /// </summary>
        [DllImport(BELREREL_DLL, EntryPoint="brarerix_image_Delete",CharSet = CharSet.Ansi, SetLastError = true,
            CallingConvention = CallingConvention.Cdecl)]
        static extern Int64 brarerix_image_Delete(ref BrarerixOpaquePtr image);

        /// <summary>
        /// Takes two existing handles and returns a third handle, binaryMask, which the caller's
        /// wrapper then owns.
        /// </summary>
        [DllImport(BELREREL_DLL, EntryPoint = "brarerix_image_ComputeMask",
            CharSet = CharSet.Ansi, SetLastError = true,
            CallingConvention = CallingConvention.Cdecl)]
        static extern Int64 brarerix_image_ComputeMask(BrarerixOpaquePtr image, BrarerixOpaquePtr maskedImage, out BrarerixOpaquePtr binaryMask);

        [DllImport(BELREREL_DLL, EntryPoint = "brarerix_image_OpenAndComputeMask",
            CharSet = CharSet.Ansi, SetLastError = true,
            CallingConvention = CallingConvention.Cdecl)]
        static extern Int64 brarerix_image_OpenAndComputeMask(BrarerixOpaquePtr image, string maskedImagePath,
            BrarerixColorConversionCodes code, out BrarerixOpaquePtr mask);

        /// <summary>
        /// Every argument is an existing handle, including the destination, so no new handle is
        /// returned.
        /// </summary>
        [DllImport(BELREREL_DLL, EntryPoint = "brarerix_image_BitwiseAndImages",
            CharSet = CharSet.Ansi, SetLastError = true,
            CallingConvention = CallingConvention.Cdecl)]
        static extern Int64 brarerix_image_BitwiseAndImages(BrarerixOpaquePtr srcImage1, BrarerixOpaquePtr srcImage2,
            BrarerixOpaquePtr dstImage, BrarerixOpaquePtr mask);

        /// <summary>
        /// Works on raw byte arrays whose element layout is given by cvDataType; only the mask is a
        /// handle.
        /// </summary>
        [DllImport(BELREREL_DLL, EntryPoint = "brarerix_image_BitwiseAnd",
            CharSet = CharSet.Ansi, SetLastError = true,
            CallingConvention = CallingConvention.Cdecl)]
        static extern Int64 brarerix_image_BitwiseAnd(byte[] srcImage1, byte[] srcImage2,
            byte[] dstImage, int cvDataType, BrarerixOpaquePtr mask);

        [DllImport(BELREREL_DLL, EntryPoint = "brarerix_image_BitwiseNot",
            CharSet = CharSet.Ansi, SetLastError = true,
            CallingConvention = CallingConvention.Cdecl)]
        static extern Int64 brarerix_image_BitwiseNot(BrarerixOpaquePtr srcImage,
            BrarerixOpaquePtr dstImage);

        /// <summary>
        /// Four imports share this entry point and differ only in whether input and output are
        /// managed arrays or raw pointers. Byte arrays are blittable, so the marshaler pins them
        /// for the duration of the call.
        /// </summary>
        [DllImport(BELREREL_DLL, EntryPoint = "brarerix_ApplyMask",
            CharSet = CharSet.Ansi, SetLastError = true,
            CallingConvention = CallingConvention.Cdecl)]
        static extern Int64 brarerix_ApplyMask(byte[] inputBuffer, Int32 width, Int32 height, Int32 type, BrarerixOpaquePtr mask,
            byte[] outputBuffer);

        [DllImport(BELREREL_DLL, EntryPoint = "brarerix_ApplyMask",
            CharSet = CharSet.Ansi, SetLastError = true,
            CallingConvention = CallingConvention.Cdecl)]
        unsafe static extern Int64 brarerix_ApplyMask(byte* inputBuffer, Int32 width, Int32 height, Int32 type, BrarerixOpaquePtr mask,
            byte[] outputBuffer);

        [DllImport(BELREREL_DLL, EntryPoint = "brarerix_ApplyMask",
            CharSet = CharSet.Ansi, SetLastError = true,
            CallingConvention = CallingConvention.Cdecl)]
        unsafe static extern Int64 brarerix_ApplyMask(byte* inputBuffer, Int32 width, Int32 height, Int32 type, BrarerixOpaquePtr mask,
            byte* outputBuffer);

        [DllImport(BELREREL_DLL, EntryPoint = "brarerix_ApplyMask",
            CharSet = CharSet.Ansi, SetLastError = true,
            CallingConvention = CallingConvention.Cdecl)]
        unsafe static extern Int64 brarerix_ApplyMask(byte[] inputBuffer, Int32 width, Int32 height, Int32 type, BrarerixOpaquePtr mask,
            byte* outputBuffer);
        #endregion

        #region static methods

        /// <summary>
        /// dstImage must already hold a handle, because the result is written into it rather than
        /// returned. A nonzero native result becomes a BrarerixException.
        /// </summary>
        public static void BitwiseNot(BrarerixImage srcImage, BrarerixImage dstImage)
        {
            var brarerixError = (BrarerixResult) brarerix_image_BitwiseNot(srcImage._brarerixObject, dstImage._brarerixObject);

            if (brarerixError != BrarerixResult.Success)
            {
                throw BrarerixException.Get(brarerixError);
            }
        }

        /// <summary>
        /// All four wrappers must already hold handles. dstImage receives the result in place.
        /// </summary>
        public static void BitwiseAnd(BrarerixImage srcImage1, BrarerixImage srcImage2, BrarerixImage dstImage, BrarerixImage mask)
        {
            var brarerixError = (BrarerixResult)brarerix_image_BitwiseAndImages(srcImage1._brarerixObject, srcImage2._brarerixObject, dstImage._brarerixObject, mask._brarerixObject);

            if (brarerixError != BrarerixResult.Success)
            {
                throw BrarerixException.Get(brarerixError);
            }
        }

        /// <summary>
        /// The caller supplies and sizes all three buffers. cvDataType tells the native side how to
        /// read them, and mask must hold a handle.
        /// </summary>
        public static void BitwiseAnd(byte[] srcImage1, byte[] srcImage2, byte[] dstImage, int cvDataType, BrarerixImage mask)
        {
            var brarerixError = (BrarerixResult)brarerix_image_BitwiseAnd(srcImage1, srcImage2, dstImage, cvDataType, mask._brarerixObject);

            if (brarerixError != BrarerixResult.Success)
            {
                throw BrarerixException.Get(brarerixError);
            }
        }

        /// <summary>
        /// The input layout is described only by width, height and type, so those must match
        /// inputBuffer. The native side fills outputBuffer, which the caller allocates.
        /// </summary>
        public static void ApplyMask(byte[] inputBuffer, int width, int height, int type, BrarerixImage mask,
            byte[] outputBuffer)
        {
            var brarerixError = (BrarerixResult)brarerix_ApplyMask(inputBuffer, width, height, type, mask._brarerixObject, outputBuffer);

            if (brarerixError != BrarerixResult.Success)
            {
                throw BrarerixException.Get(brarerixError);
            }
        }

        /// <summary>
        /// outputBuffer is a raw pointer, so the caller must keep that memory valid and fixed for
        /// the whole call. Only inputBuffer is pinned by the marshaler.
        /// </summary>
        unsafe public static void ApplyMask(byte[] inputBuffer, int width, int height, int type, BrarerixImage mask,
            byte* outputBuffer)
        {
            var brarerixError = (BrarerixResult)brarerix_ApplyMask(inputBuffer, width, height, type, mask._brarerixObject, outputBuffer);

            if (brarerixError != BrarerixResult.Success)
            {
                throw BrarerixException.Get(brarerixError);
            }
        }

        /// <summary>
        /// The caller must keep the memory at inputBuffer valid and fixed during the call.
        /// outputBuffer is a managed array pinned for the call.
        /// </summary>
        unsafe public static void ApplyMask(byte* inputBuffer, int width, int height, int type, BrarerixImage mask,
            byte[] outputBuffer)
        {
            var brarerixError = (BrarerixResult)brarerix_ApplyMask(inputBuffer, width, height, type, mask._brarerixObject, outputBuffer);

            if (brarerixError != BrarerixResult.Success)
            {
                throw BrarerixException.Get(brarerixError);
            }
        }

        /// <summary>
        /// Both sides are raw pointers, so the caller is responsible for keeping both regions valid
        /// and large enough for the given width, height and type.
        /// </summary>
        unsafe public static void ApplyMask(byte* inputBuffer, int width, int height, int type, BrarerixImage mask,
            byte* outputBuffer)
        {
            var brarerixError = (BrarerixResult)brarerix_ApplyMask(inputBuffer, width, height, type, mask._brarerixObject, outputBuffer);

            if (brarerixError != BrarerixResult.Success)
            {
                throw BrarerixException.Get(brarerixError);
            }
        }
        #endregion

        #region public functions
        /// <summary>
        /// Creates a wrapper with no native image. GetConvertImage, GetConvertImageUsingColorSpace
        /// and ComputeMask use it so that a native call can write its handle afterwards.
        /// </summary>
        public BrarerixImage()
        {

        }

        /// <summary>
        /// If the open fails, the exception leaves the constructor and the caller gets no
        /// reference. The runtime still finalizes the allocated object, and deletion runs only if
        /// obj is nonzero.
        /// </summary>
        public BrarerixImage(string inputPath)
        {
            var brarerixError = (BrarerixResult)brarerix_image_Open(inputPath, out _brarerixObject);

            if (brarerixError != BrarerixResult.Success)
            {
                throw BrarerixException.Get(brarerixError);
            }
        }

        /// <summary>
        /// The native side receives the buffer and all layout values exactly as given, with step
        /// defaulting to 0 when omitted.
        /// </summary>
        public BrarerixImage(byte[] imagebuffer, UInt64 bufferSize, int width, int height, int type, BrarerixColorSpace colorSpace,
            UInt64 step = 0)
        {
            var brarerixError = (BrarerixResult)brarerix_image_Create(imagebuffer, bufferSize, width, height, type, colorSpace, step,
                out _brarerixObject);

            if (brarerixError != BrarerixResult.Success)
            {
                throw BrarerixException.Get(brarerixError);
            }
        }

        /// <summary>
        /// Builds this wrapper as a mask: image only lends its handle, and the handle written into
        /// this instance is the one the native mask call returns.
        /// </summary>
        public BrarerixImage(BrarerixImage image, string maskedImagePath, BrarerixColorConversionCodes code)
        {
            var brarerixError = (BrarerixResult)brarerix_image_OpenAndComputeMask(image._brarerixObject, maskedImagePath, code, out _brarerixObject);
            if (brarerixError != BrarerixResult.Success)
            {
                throw BrarerixException.Get(brarerixError);
            }
        }

        /// <summary>
        /// Each getter makes its own native round trip. Use GetProperties to read all five values
        /// in one call.
        /// </summary>
        public BrarerixColorSpace GetColorSpace()
        {
            BrarerixColorSpace colorSpace;
            var brarerixError = (BrarerixResult)brarerix_image_GetColorSpace(_brarerixObject, out colorSpace);

            if (brarerixError != BrarerixResult.Success)
            {
                throw BrarerixException.Get(brarerixError);
            }

            return colorSpace;
        }

        public UInt64 GetDataBufferSize()
        {
            UInt64 dataBufferSize;
            var brarerixError = (BrarerixResult)brarerix_image_GetDataBufferSize(_brarerixObject, out dataBufferSize);

            if (brarerixError != BrarerixResult.Success)
            {
                throw BrarerixException.Get(brarerixError);
            }

            return dataBufferSize;
        }

        public int GetWidth()
        {
            int width;
            var brarerixError = (BrarerixResult)brarerix_image_GetWidth(_brarerixObject, out width);

            if (brarerixError != BrarerixResult.Success)
            {
                throw BrarerixException.Get(brarerixError);
            }

            return width;
        }

        public int GetHeight()
        {
            int height;
            var brarerixError = (BrarerixResult)brarerix_image_GetHeight(_brarerixObject, out height);

            if (brarerixError != BrarerixResult.Success)
            {
                throw BrarerixException.Get(brarerixError);
            }

            return height;
        }

        /// <summary>
        /// Named GetImageType rather than GetType, so it does not hide object.GetType; it returns
        /// the native type code as an int.
        /// </summary>
        public int GetImageType()
        {
            int type;
            var brarerixError = (BrarerixResult)brarerix_image_GetType(_brarerixObject, out type);
            if (brarerixError != BrarerixResult.Success)
            {
                throw BrarerixException.Get(brarerixError);
            }

            return type;
        }

        /// <summary>
        /// Fills every out parameter from a single native call. If the result is not Success, the
        /// exception is thrown before the caller can use these values.
        /// </summary>
        public void GetProperties(out int width, out int height, out UInt64 bufferSize, out int type,
            out BrarerixColorSpace colorSpace)
        {
            var brarerixError = (BrarerixResult)brarerix_image_GetProperties(_brarerixObject, out width, out height, out bufferSize, out type,
                out colorSpace);

            if (brarerixError != BrarerixResult.Success)
            {
                throw BrarerixException.Get(brarerixError);
            }
        }

        /// <summary>
        /// Asks the native side whether the held image is empty. A failing call throws instead of
        /// returning false.
        /// </summary>
        public bool IsEmpty()
        {
            bool isEmpty;
            var brarerixError = (BrarerixResult)brarerix_image_IsEmpty(_brarerixObject, out isEmpty);

            if (brarerixError != BrarerixResult.Success)
            {
                throw BrarerixException.Get(brarerixError);
            }

            return isEmpty;
        }

        /// <summary>
        /// convertImage is assigned before the native call. If the call fails, the caller's
        /// variable already refers to an empty wrapper, whose Dispose skips deletion while obj
        /// stays zero.
        /// </summary>
        public void GetConvertImage(BrarerixColorConversionCodes code, BrarerixColorSpace colorSpace,
            out BrarerixImage convertImage)
        {
            convertImage = new BrarerixImage();

            var brarerixError = (BrarerixResult)brarerix_image_GetConvertImage(_brarerixObject, code, colorSpace,
                out convertImage._brarerixObject);

            if (brarerixError != BrarerixResult.Success)
            {
                throw BrarerixException.Get(brarerixError);
            }

        }

        /// <summary>
        /// Follows the same pattern as GetConvertImage, but the conversion is chosen from
        /// colorSpace alone, with no conversion code.
        /// </summary>
        public void GetConvertImageUsingColorSpace(BrarerixColorSpace colorSpace, out BrarerixImage convertImage)
        {
            convertImage = new BrarerixImage();
            var brarerixError = (BrarerixResult)brarerix_image_GetConvertImageUsingColorSpace(_brarerixObject, colorSpace, out convertImage._brarerixObject);

            if (brarerixError != BrarerixResult.Success)
            {
                throw BrarerixException.Get(brarerixError);
            }
        }


        /// <summary>
        /// Changes this instance's own image through its existing handle; no new wrapper is
        /// created.
        /// </summary>
        public void ApplyColorConversion(BrarerixColorConversionCodes code, BrarerixColorSpace colorSpace)
        {
            var brarerixError = (BrarerixResult)brarerix_image_ApplyColorConversion(_brarerixObject, code, colorSpace);

            if (brarerixError != BrarerixResult.Success)
            {
                throw BrarerixException.Get(brarerixError);
            }
        }

        /// <summary>
        /// Passes outputPath as a narrow string. Any native failure, such as an unwritable path
        /// reported by the library, surfaces as a BrarerixException.
        /// </summary>
        public void Save(string outputPath)
        {
            var brarerixError = (BrarerixResult)brarerix_image_Save(_brarerixObject, outputPath);
            if (brarerixError != BrarerixResult.Success)
            {
                throw BrarerixException.Get(brarerixError);
            }
        }

        /// <summary>
        /// Applies the mask to this instance's image through both handles, so mask must already
        /// hold one.
        /// </summary>
        public void ApplyMask(BrarerixImage mask)
        {
            var brarerixError = (BrarerixResult)brarerix_image_ApplyMask(_brarerixObject, mask._brarerixObject);
            if (brarerixError != BrarerixResult.Success)
            {
                throw BrarerixException.Get(brarerixError);
            }
        }

        /// <summary>
        /// The mask is read from binaryMaskPath on the native side, with code passed along for its
        /// conversion, and is then applied to this image. No mask wrapper is created on the managed
        /// side.
        /// </summary>
        public void OpenAndApplyMask(string binaryMaskPath, BrarerixColorConversionCodes code)
        {
            var brarerixError = (BrarerixResult)brarerix_image_OpenAndApplyMask(_brarerixObject, binaryMaskPath, code);
            if (brarerixError != BrarerixResult.Success)
            {
                throw BrarerixException.Get(brarerixError);
            }
        }

        /// <summary>
        /// mask is assigned an empty wrapper before the call, so on failure the caller still holds
        /// that empty wrapper. On success it owns the returned mask handle and must dispose it.
        /// </summary>
        public void ComputeMask( BrarerixImage maskedImage,out BrarerixImage mask)
        {
            mask = new BrarerixImage();
            var brarerixError = (BrarerixResult)brarerix_image_ComputeMask(_brarerixObject, maskedImage._brarerixObject, out mask._brarerixObject);
            if (brarerixError != BrarerixResult.Success)
            {
                throw BrarerixException.Get(brarerixError);
            }
        }

        /// <summary>
        /// The native result code is discarded, so a failed delete raises no exception.
        /// </summary>
        protected void Delete()
        {
            brarerix_image_Delete(ref _brarerixObject);
        }

        /// <summary>
        /// Standard dispose pattern. Zeroing obj after Delete makes any later Dispose or finalizer
        /// run skip deletion, so each handle is deleted at most once.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (_brarerixObject.obj != IntPtr.Zero)
            {
                Delete();
                // Zeroed here even though Delete already received the handle by ref. The guard
                // above depends only on this field.
                _brarerixObject.obj = IntPtr.Zero;
            }

            if (disposing)
            {
                // Runs only on the explicit Dispose path, so the finalizer does not run again for
                // an object already released.
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Hands out the current handle while this wrapper keeps ownership. Disposing the wrapper
        /// deletes the native image that the returned value refers to.
        /// </summary>
        public void GetBrarerixObject(out BrarerixOpaquePtr objptr)
        {
            objptr = _brarerixObject;
        }
        /// <summary>
        ///     Destructor
        /// </summary>
        ~BrarerixImage()
        {
            // Passes false because the finalizer only releases the native handle and must not call
            // SuppressFinalize.
            Dispose(false);
        }

        /// <summary>
        /// Public entry point. It deletes the handle if one is held and suppresses the finalizer,
        /// and calling it again does nothing further.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }
        #endregion
    }
}
