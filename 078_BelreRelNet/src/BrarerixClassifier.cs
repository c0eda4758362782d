using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;

namespace BelreRel.Net
{
    /// <summary>
    /// Class of classification
    /// With the combination of these 3 enum,
    /// the client can inform what he wants retrieve
    /// example : BrarerixClass.Person | BrarerixClass.Vehicle
    /// </summary>
    [Flags]
    public enum BrarerixClass : byte
    {
        /// <summary>
        /// Zero means no flag is set, so it cannot be combined with Person or Vehicle. Test for it
        /// with equality rather than HasFlag, because HasFlag(Background) is always true.
        /// </summary>
        Background = 0,
        /// <summary>
        /// Each class takes one bit, so (int)(BrarerixClass.Person | BrarerixClass.Vehicle) is 3 when passed
        /// as interestedClasses.
        /// </summary>
        Person = (1 << 0),
        Vehicle = (1 << 1),
    }

    /// <summary>
    /// This class contains functions and methods about the segmentation.
    /// If needed, it uses binaries at disposition.
    /// First you need to create a new instance of BrarerixClassifier by constructor.
    /// After you can access to the functions without *static*
    /// This wrapper should not be used for unique images
    /// </summary>
    public class BrarerixClassifier : IDisposable
    {
        /// <summary>
        /// This is a native handle filled in by the create call. It is zeroed by Dispose so the
        /// native object is deleted at most once.
        /// </summary>
        private BrarerixOpaquePtr _brarerixObject;
        /// <summary>
        /// Every import below resolves against this file name, so the 64-bit native library must be
        /// loadable from the process search path.
        /// </summary>
        private const string BELREREL_DLL = "BelreRel_x64.dll";

        /// <summary>
        /// Every native entry point returns a BrarerixResult code as Int64. Any value other than Ok is
        /// turned into a BrarerixException by the public wrappers.
        /// </summary>
        [DllImport(BELREREL_DLL, SetLastError = true, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        // Models are .pb file for segmentation
        private static extern Int64 brarerix_classifier_Create(string modelPath, int interestedClasses, out BrarerixOpaquePtr classifier);
        [DllImport(BELREREL_DLL, SetLastError = true, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern Int64 brarerix_classifier_CreateAdvanced(string modelPath, int interestedClasses, bool forceCPU, BrarerixTFModelFormat aModelFormat, out BrarerixOpaquePtr classifier);
        [DllImport(BELREREL_DLL, SetLastError = true, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern Int64 brarerix_classifier_CreateFullAdvanced(string modelPath, int interestedClasses, bool forceCPU, BrarerixTFModelFormat aModelFormat, bool useCustomGPUDLLPath, string customGPUDLLPath, out BrarerixOpaquePtr classifier);
        [DllImport(BELREREL_DLL, SetLastError = true, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern Int64 brarerix_classifier_CreateComplete(string modelPath, int interestedClasses, bool forceCPU, BrarerixTFModelFormat aModelFormat, bool useCustomGPUDLLPath, string customGPUDLLPath, bool useCustomCPUDLLPath, string customCPUDLLPath, out BrarerixOpaquePtr classifier);

        /// <summary>
        /// The out value is named forceCPU but is what IsTFProcessAlive returns to the caller.
        /// </summary>
        [DllImport(BELREREL_DLL, SetLastError = true, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern Int64 brarerix_classifier_IsTFProcessAlive(BrarerixOpaquePtr classifier, out bool forceCPU);

        [DllImport(BELREREL_DLL, SetLastError = true, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern Int64 brarerix_classifier_RemoveMask(BrarerixOpaquePtr classifier);

        [DllImport(BELREREL_DLL, SetLastError = true, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern Int64 brarerix_classifier_SetMask(BrarerixOpaquePtr classifier, BrarerixOpaquePtr image);
        [DllImport(BELREREL_DLL, SetLastError = true, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern Int64 brarerix_classifier_BlurMaskedArea(BrarerixOpaquePtr classifier, bool blur);
        [DllImport(BELREREL_DLL, SetLastError = true, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern Int64 brarerix_classifier_SetResizeImage(BrarerixOpaquePtr classifier, bool resize);
        [DllImport(BELREREL_DLL, SetLastError = true, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern Int64 brarerix_classifier_SetResizeDimension(BrarerixOpaquePtr classifier, int width, int height);
        [DllImport(BELREREL_DLL, SetLastError = true, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern Int64 brarerix_classifier_SetResizeImage_WithDimension(BrarerixOpaquePtr classifier, bool resize, int width, int height);

        /// <summary>
        /// The managed arrays are pinned only for the length of the call. outputBuffer must already
        /// be allocated by the caller, because the native side writes into it.
        /// </summary>
        [DllImport(BELREREL_DLL, SetLastError = true, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern Int64 brarerix_classifier_Blurring(BrarerixOpaquePtr classifier,
                                                            byte[] imageBuffer, int imageWidth, int imageHeight,
                                                            BrarerixPreprocessing preprocessing,
                                                            BrarerixColorConversionCodes code,
                                                            byte[] outputBuffer);
        /// <summary>
        /// The pointer overload lets callers pass unmanaged or already pinned memory without a
        /// copy. The caller keeps that memory valid until the call returns.
        /// </summary>
        [DllImport(BELREREL_DLL, SetLastError = true, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static unsafe extern Int64 brarerix_classifier_Blurring(BrarerixOpaquePtr classifier,
                                                            byte* imageBuffer, int imageWidth, int imageHeight,
                                                            BrarerixPreprocessing preprocessing,
                                                            BrarerixColorConversionCodes code,
                                                            byte[] outputBuffer);

        /// <summary>
        /// This is passed by ref so the native side receives the handle storage itself rather than
        /// a copy.
        /// </summary>
        [DllImport(BELREREL_DLL, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern Int64 brarerix_classifier_Delete(ref BrarerixOpaquePtr classifier);

        [DllImport(BELREREL_DLL, SetLastError = true, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern Int64 brarerix_classifier_ForceCPU(string modelPath, string customGPUDLLPath, out bool forceCPU);

        /// <summary>
        /// Returns TRUE if GPU is not supported according to model TF version.
        /// Returns FALSE if TF version is unknown or GPU is supported.
        /// Throws BrarerixException according to error in case of an error
        /// TFDLLsNotFound can also be sent when CUDA,CUDnn TF are not install on the system
        /// </summary>
        public static bool ForceCPU(string modelPath)
        {
            // An empty GPU library path is sent when no custom path is given.
            var res = (BrarerixResult)brarerix_classifier_ForceCPU(modelPath, string.Empty, out bool forceCPU);
            if (res != BrarerixResult.Ok)
                throw BrarerixException.Get(res);
            return forceCPU;
        }

        /// <summary>
        /// Returns TRUE if GPU is not supported according to model TF version.
        /// Returns FALSE if TF version is unknown or GPU is supported.
        /// Throws BrarerixException according to error in case of an error
        /// TFDLLsNotFound can also be sent when CUDA,CUDnn TF are not install on the system
        /// </summary>
        public static bool ForceCPU(string modelPath, string customGPUDLLPath)
        {
            var res = (BrarerixResult)brarerix_classifier_ForceCPU(modelPath, customGPUDLLPath, out bool forceCPU);
            if (res != BrarerixResult.Ok)
                throw BrarerixException.Get(res);
            return forceCPU;
        }

        #region methods

        /// <summary>
        /// BrarerixClassifier constructor
        /// </summary>
        /// <param name="modelPath">The path to the model folder</param>
        public BrarerixClassifier(string modelPath, int interestedClasses, bool forceCPU = true, BrarerixTFModelFormat modelFormat = BrarerixTFModelFormat.Protobuf)
        {
            // This overload defaults forceCPU to true, while the overloads taking library paths
            // default it to false.
            var res = (BrarerixResult)brarerix_classifier_CreateAdvanced(modelPath, interestedClasses, forceCPU, modelFormat, out this._brarerixObject);
            if (res != BrarerixResult.Ok)
                throw BrarerixException.Get(res);
        }

        /// <summary>
        /// BrarerixClassifier constructor
        /// </summary>
        /// <param name="modelPath">The path to the model folder</param>
        /// <param name="useCustomGPUDLLPath">True if DLL are at a custom path, is False it will use default path of the SDK</param>
        /// <param name="customGPUDLLPath">Custom path where the GPU TF dll are</param>
        public BrarerixClassifier(string modelPath, int interestedClasses, bool useCustomGPUDLLPath, string customGPUDLLPath, bool forceCPU = false, BrarerixTFModelFormat modelFormat = BrarerixTFModelFormat.Protobuf)
        {
            // customGPUDLLPath is passed even when useCustomGPUDLLPath is false; the flag decides
            // whether the native side uses it.
            var res = (BrarerixResult)brarerix_classifier_CreateFullAdvanced(modelPath, interestedClasses, forceCPU, modelFormat, useCustomGPUDLLPath, customGPUDLLPath, out this._brarerixObject);
            if (res != BrarerixResult.Ok)
                throw BrarerixException.Get(res);
        }


        /// <summary>
        /// BrarerixClassifier constructor
        /// </summary>
        /// <param name="modelPath">The path to the model folder</param>
        /// <param name="useCustomGPUDLLPath">True if DLL are at a custom path, is False it will use default path of the SDK</param>
        /// <param name="customGPUDLLPath">Custom path where the GPU TF dll are</param>
        /// <param name="useCustomCPUDLLPath">True if DLL are at a custom path, is False it will use default path of the SDK</param>
        /// <param name="customCPUDLLPath">Custom path where the CPU TF dll are</param>
        public BrarerixClassifier(string modelPath, int interestedClasses, bool useCustomGPUDLLPath, string customGPUDLLPath, bool useCustomCPUDLLPath, string customCPUDLLPath, bool forceCPU = false, BrarerixTFModelFormat modelFormat = BrarerixTFModelFormat.Protobuf)
        {
            // If creation fails, an exception is thrown from the constructor. The caller then
            // holds no instance, but the finalizer can still run on the partly built object.
            var res = (BrarerixResult)brarerix_classifier_CreateComplete(modelPath, interestedClasses, forceCPU, modelFormat, useCustomGPUDLLPath, customGPUDLLPath, useCustomCPUDLLPath, customCPUDLLPath, out this._brarerixObject);
            if (res != BrarerixResult.Ok)
                throw BrarerixException.Get(res);
        }

        /// <summary>
        /// This throws on any non-Ok code, so false is returned only when the native call succeeds.
        /// </summary>
        public bool IsTFProcessAlive()
        {
            var res = (BrarerixResult)brarerix_classifier_IsTFProcessAlive(this._brarerixObject, out bool forceCPU);
            if (res != BrarerixResult.Ok)
                throw BrarerixException.Get(res);
            return forceCPU;
        }


        /// <summary>
        /// Remove mask if active
        /// </summary>
        public void RemoveMask()
        {
            var res = (BrarerixResult)brarerix_classifier_RemoveMask(this._brarerixObject);
            if (res != BrarerixResult.Ok)
                throw BrarerixException.Get(res);
        }

        /// <summary>
        /// Set the mask for filtering the classification
        /// The class retrieved must be present in the binary mask set in this function
        /// </summary>
        /// <param name="image">The binary mask with only 1 (retrieved class) and 0 </param>
        public void SetMask(BrarerixImage image)
        {
            // This borrows the image's native handle. The classifier receives the handle only, so
            // the BrarerixImage should stay undisposed while the mask is in use.
            image.GetBrarerixObject(out BrarerixOpaquePtr brarerixImage);
            var res = (BrarerixResult)brarerix_classifier_SetMask(this._brarerixObject, brarerixImage);
            if (res != BrarerixResult.Ok)
                throw BrarerixException.Get(res);
        }

        /// <summary>
        /// Blur the class retrieved by the semantic segmentation
        /// /!\ Be careful if it send you no result after a blur image call
        /// This function will check if the blur send less pixels than in the binary mask
        /// </summary>
        /// <param name="blur">True to apply blur on class masked in setMask</param>
        public void BlurMaskedArea(bool blur)
        {
            // The native side returns a failure code when the mask cannot be applied. That
            // surfaces here as a BrarerixException.
            var res = (BrarerixResult)brarerix_classifier_BlurMaskedArea(this._brarerixObject, blur);
            if (res != BrarerixResult.Ok)
                throw BrarerixException.Get(res);
        }

        /// <summary>
        /// Allows the classifier to resize the image for optimizing resource usage
        /// CNN model dimension = 320x320
        /// </summary>
        /// <param name="resize">Force the classifier to send the result with the original image size, not the resized</param>
        public void SetResizeImage(bool resize)
        {
            var res = (BrarerixResult)brarerix_classifier_SetResizeImage(this._brarerixObject, resize);
            if (res != BrarerixResult.Ok)
                throw BrarerixException.Get(res);
        }

        /// <summary>
        /// Set dimension of the image output after retrieve class.
        /// By default it is the CNN model dimension = 320x320
        /// </summary>
        /// <param name="width">The width of the image</param>
        /// <param name="height">The height of the image</param>
        public void SetResizeDimension(int width, int height)
        {
            // Width and height are forwarded unchecked. Range validation, if any, is done natively
            // and comes back as InvalidParameter.
            var res = (BrarerixResult)brarerix_classifier_SetResizeDimension(this._brarerixObject, width, height);
            if (res != BrarerixResult.Ok)
                throw BrarerixException.Get(res);
        }

        /// <summary>
        /// Set the resize parameter but allow to set t custom dimension
        /// SetResizeImage default dimension is 320x320
        /// </summary>
        /// <param name="resize">Resize image or not set by the client</param>
        /// <param name="width">The width of the image</param>
        /// <param name="height">The height of the image</param>
        public void SetResizeImageWidthDimension(bool resize, int width, int height)
        {
            // This sets the flag and the dimension in one native call, so the two settings cannot
            // be seen half applied.
            var res = (BrarerixResult)brarerix_classifier_SetResizeImage_WithDimension(this._brarerixObject, resize, width, height);
            if (res != BrarerixResult.Ok)
                throw BrarerixException.Get(res);
        }

        /// <summary>
        /// This function processes an image with the semantic segmentation, 
        /// extracts datas from models and will output a blurred image with mask set for the specific datas retrieved.
        /// </summary>
        /// <param name="imageBuffer">The entry buffer</param>
        /// <param name="imageWidth">The width of the image</param>
        /// <param name="imageHeight">The height of the image</param>
        /// <param name="outputBuffer">The output blurred buffer</param>
        public void Blurring(Byte[] imageBuffer,
                              int imageWidth,
                              int imageHeight,
                             BrarerixPreprocessing preprocessing,
                              BrarerixColorConversionCodes code,
                              Byte[] outputBuffer)
        {
            // outputBuffer must hold at least the bytes the native side writes for the output
            // image. Sizing it like the input buffer is what the disk overloads do.
            var res = (BrarerixResult)brarerix_classifier_Blurring(this._brarerixObject, imageBuffer, imageWidth, imageHeight, preprocessing, code, outputBuffer);

            if (res != BrarerixResult.Ok)
                throw BrarerixException.Get(res);
        }

        /// <summary>
        /// This function processes an image with the semantic segmentation, 
        /// extracts datas from models and will output a blurred image with mask set for the specific datas retrieved.
        /// </summary>
        /// <param name="imageBuffer">The entry buffer</param>
        /// <param name="imageWidth">The width of the image</param>
        /// <param name="imageHeight">The height of the image</param>
        /// <param name="outputBuffer">The output blurred buffer</param>
        public unsafe void Blurring(Byte* imageBuffer,
                              int imageWidth,
                              int imageHeight,
                              BrarerixPreprocessing preprocessing,
                              BrarerixColorConversionCodes code,
                              byte[] outputBuffer)
        {
            // imageBuffer is not pinned here. The caller must keep the memory fixed and alive
            // until this returns.
            var res = (BrarerixResult)brarerix_classifier_Blurring(this._brarerixObject, imageBuffer, imageWidth, imageHeight, preprocessing, code, outputBuffer);

            if (res != BrarerixResult.Ok)
                throw BrarerixException.Get(res);
        }

        #region disk image

        /// <summary>
        /// This function processes an image with the semantic segmentation, 
        /// extracts datas from models and will output a blurred image with mask set for the specific datas retrieved.
        /// </summary>
        /// <param name="imageBuffer">The entry buffer</param>
        /// <param name="imageWidth">The width of the image</param>
        /// <param name="imageHeight">The height of the image</param>
        /// <param name="outputFilename">The output blurred image path</param>
        public void BlurAndSaveImageOnDisk(byte[] imageBuffer,
                              int imageWidth,
                              int imageHeight,
                              BrarerixPreprocessing preprocessing,
                              BrarerixColorConversionCodes code,
                              string outputFilename)

        {
            // The output is the same byte count as the input. For example, a 640x480 image with 3
            // bytes per pixel gives 921600 bytes.
            ulong bufferSize = (ulong)imageBuffer.Length;
            var outputBuffer = new Byte[bufferSize];

            // This returns before any file is touched, so a failed blur never leaves a partial
            // output file.
            var res = (BrarerixResult)brarerix_classifier_Blurring(this._brarerixObject, imageBuffer, imageWidth, imageHeight, preprocessing, code, outputBuffer);
            if (res != BrarerixResult.Ok)
                throw BrarerixException.Get(res);

            // The value 16 is BrarerixCVType.CV_8UC3, meaning 8-bit with 3 channels, so the buffer is
            // read as 3 bytes per pixel.
            BrarerixImage outputImage = new BrarerixImage(outputBuffer, bufferSize, imageWidth, imageHeight, 16, BrarerixColorSpace.RGB);
            // COLOR_BGR2RGB and COLOR_RGB2BGR share code 4 because the same channel swap converts
            // both ways. The bytes are reordered before saving.
            outputImage.ApplyColorConversion(BrarerixColorConversionCodes.COLOR_BGR2RGB, BrarerixColorSpace.BGR);
            outputImage.Save(outputFilename);
            // Dispose is not reached if Save throws.
            outputImage.Dispose();
        }

        /// <summary>
        /// This function processes an image with the semantic segmentation, 
        /// extracts datas from models and will output a blurred image with mask set for the specific datas retrieved.
        /// </summary>
        /// <param name="imageBuffer">The entry buffer</param>
        /// <param name="imageWidth">The width of the image</param>
        /// <param name="imageHeight">The height of the image</param>
        /// <param name="outputFilename">The output blurred image path</param>
        public unsafe void BlurAndSaveImageOnDisk(Byte* imageBuffer, ulong bufferSize,
                              int imageWidth,
                              int imageHeight,
                              BrarerixPreprocessing preprocessing,
                              BrarerixColorConversionCodes code,
                              string outputFilename)
        {
            // bufferSize is trusted to describe the memory behind imageBuffer, and the output
            // array is given the same length.
            var outputBuffer = new Byte[bufferSize];
            
            var res = (BrarerixResult)brarerix_classifier_Blurring(this._brarerixObject, imageBuffer, imageWidth, imageHeight, preprocessing, code, outputBuffer);
            if (res != BrarerixResult.Ok)
                throw BrarerixException.Get(res);
            
            // These are the same save steps as the array overload: wrap the bytes as 3-channel,
            // swap channels, save, then release.
            BrarerixImage outputImage = new BrarerixImage(outputBuffer, bufferSize, imageWidth, imageHeight, 16, BrarerixColorSpace.RGB);
            outputImage.ApplyColorConversion(BrarerixColorConversionCodes.COLOR_BGR2RGB, BrarerixColorSpace.BGR);
            outputImage.Save(outputFilename);
            outputImage.Dispose();
        }

        /// <summary>
        /// This function processes an image with the semantic segmentation, 
        /// extracts datas from models and will output a blurred image with mask set for the specific datas retrieved.
        /// </summary>
        /// <param name="image">The entry System Drawing Bitmap</param>
        /// <param name="outputFilename">The output blurred image path</param>
        public void BlurAndSaveImageOnDisk(Bitmap image,
                                                         BrarerixPreprocessing preprocessing,
                                                         BrarerixColorConversionCodes code,
                                                         string outputFilename)
        {
            int width = image.Width;
            int height = image.Height;
            // The bytes hold tightly packed rows with no stride padding, so their length is
            // width*height*3. The native call receives only width and height.
            byte[] bgrData = BitmapToByte(image);
            ulong bufferSize = (ulong)bgrData.Length;
            Byte[] outputBuffer = new byte[bufferSize];

            // Pixel layout is 24bpp BGR, which the native side reads as 3-channel, whatever
            // the bitmap's own PixelFormat.
            var res = (BrarerixResult)brarerix_classifier_Blurring(_brarerixObject, bgrData, width, height, preprocessing, code, outputBuffer);
            if (res != BrarerixResult.Ok) throw BrarerixException.Get(res);

            BrarerixImage outputImage = new BrarerixImage(outputBuffer, bufferSize, width, height, 16, BrarerixColorSpace.RGB);
            outputImage.ApplyColorConversion(BrarerixColorConversionCodes.COLOR_BGR2RGB, BrarerixColorSpace.BGR);
            outputImage.Save(outputFilename);
            outputImage.Dispose();

        }
        #endregion

        #endregion

        #region utils
        protected void Delete()
        {
            // Native deletion errors are ignored here, because this runs from Dispose and the
            // finalizer, where throwing is not wanted.
            brarerix_classifier_Delete(ref this._brarerixObject);
        }

        private static byte[] BitmapToByte(Bitmap bmp)
        {
            Rectangle rect = new Rectangle(0, 0, bmp.Width, bmp.Height);
            // The bitmap is locked as 24bpp, so GDI+ converts other formats to 3 bytes per pixel.
            BitmapData bmpData = bmp.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            IntPtr ptr = bmpData.Scan0;
            // Rows are copied one by one without padding. For example, a 641-pixel 24bpp row has
            // stride 1924 after 4-byte padding, but only 1923 bytes are kept.
            int rowBytes = bmp.Width * 3;
            int bytes = rowBytes * bmp.Height;
            byte[] byteData = new byte[bytes];

            // convert BGR Bitmap to byte=[]
            for (int y = 0; y < bmp.Height; y++)
                Marshal.Copy(IntPtr.Add(ptr, y * bmpData.Stride), byteData, y * rowBytes, rowBytes);
            // free resources
            bmp.UnlockBits(bmpData);
            return byteData;
        }


        /// <summary>
        /// A zero handle means the object was never created or is already deleted. This makes
        /// repeated Dispose calls and the later finalizer harmless.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (this._brarerixObject.obj != IntPtr.Zero)
            {
                this.Delete();
                // Zeroing happens after Delete, so a second pass finds zero and skips the native
                // call.
                this._brarerixObject.obj = IntPtr.Zero;
            }
            if (disposing)
            {
                // Once the native handle is freed explicitly, the finalizer has nothing left to
                // do.
                GC.SuppressFinalize(this);
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
        }

        ~BrarerixClassifier()
        {
            // This is the fallback release when Dispose was never called. It runs on the finalizer
            // thread.
            this.Dispose(false);
        }
        #endregion
    }
}
