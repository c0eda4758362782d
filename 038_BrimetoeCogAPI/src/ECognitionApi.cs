/*
 * Wraps a native analysis engine DLL as one shared instance per process. The managed side finds
 * the engine folder, loads Engine.dll and starts the engine, then forwards calls through P/Invoke:
 * adding images, camera frames and point clouds, creating projects and maps, loading rule sets,
 * running an analysis and reading or writing rule set variables. Nested structs mirror the native
 * argument layouts, and the nested vector classes wrap layer and vector pointers the engine hands
 * out. Every native return code that is checked passes through error(), which throws
 * ECognitionException with the engine's last error text. Pixel buffers pinned for in-memory images
 * stay pinned until CloseProject or Dispose, and Dispose shuts the engine down, frees the module
 * and clears the shared instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Brimeto.Sde;
using Brimeto.Testing;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.ExternalObject;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.PointCloudIntegration;

namespace Brimeto.eCog.API
{
    /// <summary>
    /// Reached through Instance, whose first access loads and starts the engine, so that access
    /// must happen before any other member is used. Dispose tears the engine down and clears the
    /// shared instance, so a later Instance access builds a new one.
    /// </summary>
    public class ECognitionApi : IDisposable
    {
        /// <summary>
        /// Engine folder chosen by GetECogLocation at construction; Analyze puts it back on the DLL
        /// search path for the run whenever it is not empty.
        /// </summary>
        private string _ecogLocation;

        /// <summary>
        /// Module handle returned by LoadLibraryEx; Dispose releases it and sets it to zero, so a
        /// second Dispose skips FreeLibrary.
        /// </summary>
        private IntPtr _nativeEcogDll;

        /// <summary>
        /// Pins taken by AddMemoryImage and the in-memory AddCameraImage overload; they keep the
        /// caller's pixel arrays at fixed addresses after those calls return, and only CloseProject
        /// (also run by Dispose) frees them.
        /// </summary>
        private readonly List<GCHandle> allocatedHandles;

        /// <summary>
        /// The constructor and Dispose only ever set this to false; the public setter lets callers
        /// mark the engine as busy.
        /// </summary>
        private static bool _isInUse = false;

        public static bool IsInUse
        {
            get
            {
                // The read takes _instanceLock, the same lock that guards creation of the shared
                // instance.
                lock (_instanceLock) { return _isInUse; }
            }
            set
            {
                _isInUse = value;
            }
        }

        /// <summary>
        /// Set lazily by Instance and cleared by Dispose.
        /// </summary>
        private static ECognitionApi _instance;

        private static object _instanceLock = new object();

        public static ECognitionApi Instance
        {
            get
            {
                // Creation happens inside the lock so concurrent first callers share one object;
                // because the constructor starts the engine through error(), this first access can
                // throw ECognitionException.
                lock (_instanceLock) { if (_instance == null) { _instance = new ECognitionApi(""); } }
                return _instance;
            }
        }

        /// <summary>
        /// Releases the engine module loaded in the constructor; only Dispose calls it.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "FreeLibrary", CharSet = CharSet.Unicode)]
        static extern bool FreeLibrary(IntPtr hModule);

        /// <summary>
        /// Bit flags for LoadLibraryEx; the constructor passes LOAD_LIBRARY_SEARCH_USER_DIRS.
        /// </summary>
        [System.Flags]
        enum LoadLibraryFlags : uint
        {
            LOAD_WITH_ALTERED_SEARCH_PATH = 0x00000008,
            LOAD_LIBRARY_SEARCH_DLL_LOAD_DIR = 0x00000100,
            LOAD_LIBRARY_SEARCH_APPLICATION_DIR = 0x00000200,
            LOAD_LIBRARY_SEARCH_USER_DIRS = 0x00000400,
            LOAD_LIBRARY_SEARCH_SYSTEM32 = 0x00000800,
            LOAD_LIBRARY_SEARCH_DEFAULT_DIRS = 0x00001000,
        };

        [DllImport("kernel32.dll", EntryPoint = "LoadLibraryExW", CharSet = CharSet.Unicode)]
        static extern IntPtr LoadLibraryEx(string fileName, IntPtr fileHandle, LoadLibraryFlags loadLibraryFlags);

        /// <summary>
        /// A folder argument adds that folder to the process DLL search path, and null restores the
        /// default search order; the constructor and Analyze use both forms around engine work.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "SetDllDirectoryW", CharSet = CharSet.Unicode)]
        static extern int SetDllDirectory(string lpPathName);

        /// <summary>
        /// All imports below resolve by the plain name Engine.dll, so they bind to the copy the
        /// constructor has already loaded by full path. The wrappers treat a return code of 0 as
        /// success whenever they pass it to error().
        /// </summary>
        [DllImport("Engine.dll", EntryPoint = "eCog_StartUp", CharSet = CharSet.Ansi)]
        static extern int eCog_StartUp([MarshalAs(UnmanagedType.LPUTF8Str)] string ecognitionBasePath, [MarshalAs(UnmanagedType.LPUTF8Str)] string engineConfigFilePath);

        [DllImport("Engine.dll", EntryPoint = "eCog_ShutDown", CharSet = CharSet.Ansi)]
        static extern void eCog_ShutDown();

        /// <summary>
        /// The path and names are sent as UTF-8; mapName defaults to null in the public wrappers.
        /// </summary>
        [DllImport("Engine.dll", EntryPoint = "eCog_AddImage", CharSet = CharSet.Ansi)]
        static extern int eCog_AddImage([MarshalAs(UnmanagedType.LPUTF8Str)] string path, [MarshalAs(UnmanagedType.LPUTF8Str)] string layerName, [MarshalAs(UnmanagedType.LPUTF8Str)] string mapName);

        /// <summary>
        /// The struct goes by value and carries the address of a pixel buffer pinned by the caller.
        /// </summary>
        [DllImport("Engine.dll", EntryPoint = "eCog_AddMemoryImage", CharSet = CharSet.Ansi)]
        static extern int eCog_AddMemoryImage(NativeMemoryImage image, [MarshalAs(UnmanagedType.LPUTF8Str)] string layerName, [MarshalAs(UnmanagedType.LPUTF8Str)] string mapName);

        /// <summary>
        /// Takes a native array of frames plus its length, together with one set of camera
        /// parameters for all of them.
        /// </summary>
        [DllImport("Engine.dll", EntryPoint = "eCog_AddMemoryCameraImage", CharSet = CharSet.Ansi)]
        static extern int eCog_AddMemoryCameraImage([MarshalAs(UnmanagedType.LPArray)] NativeMemoryCameraImage[] images, int imageCount, CameraInformation camera, [MarshalAs(UnmanagedType.LPUTF8Str)] string layerName, [MarshalAs(UnmanagedType.LPUTF8Str)] string mapName);

        [DllImport("Engine.dll", EntryPoint = "eCog_AddCameraImage", CharSet = CharSet.Ansi)]
        static extern int eCog_AddCameraImage([MarshalAs(UnmanagedType.LPArray)] CameraImage[] images, int imageCount, CameraInformation camera, [MarshalAs(UnmanagedType.LPUTF8Str)] string layerName, [MarshalAs(UnmanagedType.LPUTF8Str)] string mapName);

        [DllImport("Engine.dll", EntryPoint = "eCog_AddPointCloud", CharSet = CharSet.Ansi)]
        static extern int eCog_AddPointCloud([MarshalAs(UnmanagedType.LPUTF8Str)] string pointCloudFilePath, [MarshalAs(UnmanagedType.LPUTF8Str)] string layerName, [MarshalAs(UnmanagedType.LPUTF8Str)] string mapName);

        /// <summary>
        /// Takes the database handle bytes, a pointer to an array of pointers that each address a
        /// 32-byte cloud handle, and the number of those pointers; the collection overload of
        /// AddPointCloud builds these.
        /// </summary>
        [DllImport("Engine.dll", EntryPoint = "eCog_AddSDEPointCloud", CharSet = CharSet.Ansi)]
        static extern int eCog_AddSDEPointCloud([MarshalAs(UnmanagedType.LPArray)] byte[] sdeObjHandle, IntPtr cachedPoints, int sdePointsCount, [MarshalAs(UnmanagedType.LPUTF8Str)] string layerName, [MarshalAs(UnmanagedType.LPUTF8Str)] string mapName);

        [DllImport("Engine.dll", EntryPoint = "eCog_GetPointCloudNumberOfClasses", CharSet = CharSet.Ansi)]
        static extern int eCog_GetPointCloudNumberOfClasses([MarshalAs(UnmanagedType.LPUTF8Str)] string cloudLayerName, out int pointCloudClassesCount, [MarshalAs(UnmanagedType.LPUTF8Str)] string mapName);

        [DllImport("Engine.dll", EntryPoint = "eCog_GetPointCloudClass", CharSet = CharSet.Ansi)]
        static extern int eCog_GetPointCloudClass([MarshalAs(UnmanagedType.LPUTF8Str)] string cloudLayerName, int cloudIndex, out int cloudClassType, [MarshalAs(UnmanagedType.LPUTF8Str)] string mapName);

        /// <summary>
        /// The out pointer addresses the 32 handle bytes that handle2cloud copies.
        /// </summary>
        [DllImport("Engine.dll", EntryPoint = "eCog_GetPointCloudClassSDEHandle", CharSet = CharSet.Ansi)]
        static extern int eCog_GetPointCloudClassSDEHandle([MarshalAs(UnmanagedType.LPUTF8Str)] string cloudLayerName, int cloudIndex, out IntPtr sdeHandle, [MarshalAs(UnmanagedType.LPUTF8Str)] string mapName);

        [DllImport("Engine.dll", EntryPoint = "eCog_CreateProject", CharSet = CharSet.Ansi)]
        static extern int eCog_CreateProject();

        /// <summary>
        /// Lower-left coordinates, resolution per pixel and the size in pixels along X and Y define
        /// the project extent.
        /// </summary>
        [DllImport("Engine.dll", EntryPoint = "eCog_CreateProjectSetSize", CharSet = CharSet.Ansi)]
        static extern int eCog_CreateProjectSetSize(double cooLLX, double cooLLY, double pixelRes, int sizeXInPxl, int sizeYInPxl);

        [DllImport("Engine.dll", EntryPoint = "eCog_AddMapSetSize", CharSet = CharSet.Ansi)]
        static extern int eCog_AddMapSetSize(string mapName, double cooLLX, double cooLLY, double pixelRes, int sizeXInPxl, int sizeYInPxl);

        [DllImport("Engine.dll", EntryPoint = "eCog_CloseProject", CharSet = CharSet.Ansi)]
        static extern void eCog_CloseProject();

        [DllImport("Engine.dll", EntryPoint = "eCog_LoadRuleSet", CharSet = CharSet.Ansi)]
        static extern int eCog_LoadRuleSet([MarshalAs(UnmanagedType.LPUTF8Str)] string rulesetFilePath);

        [DllImport("Engine.dll", EntryPoint = "eCog_ResetRuleSet", CharSet = CharSet.Ansi)]
        static extern int eCog_ResetRuleSet();

        [DllImport("Engine.dll", EntryPoint = "eCog_Analyze", CharSet = CharSet.Ansi)]
        static extern int eCog_Analyze([MarshalAs(UnmanagedType.LPUTF8Str)] string processId);

        [DllImport("Engine.dll", EntryPoint = "eCog_SetCancelAnalyze", CharSet = CharSet.Ansi)]
        static extern int eCog_SetCancelAnalyze();

        [DllImport("Engine.dll", EntryPoint = "eCog_GetVariableValDouble", CharSet = CharSet.Ansi)]
        static extern int eCog_GetVariableValDouble([MarshalAs(UnmanagedType.LPUTF8Str)] string variableName, out double value);

        /// <summary>
        /// The out pointer addresses engine-owned text, which the wrapper reads with
        /// PtrToStringAnsi.
        /// </summary>
        [DllImport("Engine.dll", EntryPoint = "eCog_GetVariableValText", CharSet = CharSet.Ansi)]
        static extern int eCog_GetVariableValText([MarshalAs(UnmanagedType.LPUTF8Str)] string variableName, out IntPtr value);

        [DllImport("Engine.dll", EntryPoint = "eCog_SetVariableValDouble", CharSet = CharSet.Ansi)]
        static extern int eCog_SetVariableValDouble([MarshalAs(UnmanagedType.LPUTF8Str)] string variableName, double value);

        [DllImport("Engine.dll", EntryPoint = "eCog_SetVariableValText", CharSet = CharSet.Ansi)]
        static extern int eCog_SetVariableValText([MarshalAs(UnmanagedType.LPUTF8Str)] string variableName, [MarshalAs(UnmanagedType.LPUTF8Str)] string value);

        [DllImport("Engine.dll", EntryPoint = "eCog_GetArraySize", CharSet = CharSet.Ansi)]
        static extern int eCog_GetArraySize([MarshalAs(UnmanagedType.LPUTF8Str)] string variableName, out int size);

        [DllImport("Engine.dll", EntryPoint = "eCog_GetArrayValueDouble", CharSet = CharSet.Ansi)]
        static extern int eCog_GetArrayValueDouble([MarshalAs(UnmanagedType.LPUTF8Str)] string variableName, int index, out double value);

        [DllImport("Engine.dll", EntryPoint = "eCog_GetArrayValueText", CharSet = CharSet.Ansi)]
        static extern int eCog_GetArrayValueText([MarshalAs(UnmanagedType.LPUTF8Str)] string variableName, int index, out IntPtr value);

        [DllImport("Engine.dll", EntryPoint = "eCog_SetArrayDouble", CharSet = CharSet.Ansi)]
        static extern int eCog_SetArrayDouble([MarshalAs(UnmanagedType.LPUTF8Str)] string varName, [MarshalAs(UnmanagedType.LPArray)] double[] values, int size);

        [DllImport("Engine.dll", EntryPoint = "eCog_SetArrayText", CharSet = CharSet.Ansi)]
        static extern int eCog_SetArrayText([MarshalAs(UnmanagedType.LPUTF8Str)] string varName, [MarshalAs(UnmanagedType.LPArray)] string[] values, int size);

        /// <summary>
        /// Text for the engine's most recent failure; throwError reads it.
        /// </summary>
        [DllImport("Engine.dll", EntryPoint = "eCog_LastGetErrorText", CharSet = CharSet.Ansi)]
        static extern IntPtr eCog_LastGetErrorText();

        [DllImport("Engine.dll", EntryPoint = "eCog_Version", CharSet = CharSet.Ansi)]
        static extern IntPtr eCog_Version();

        [DllImport("Engine.dll", EntryPoint = "eCog_GetTFCUDAInfo", CharSet = CharSet.Ansi)]
        static extern int eCog_GetTFCUDAInfo(out int cudaDriverVersion, out int requiredCudaDriverVersion);

        [DllImport("Engine.dll", EntryPoint = "eCog_SetTFCPUOnly", CharSet = CharSet.Ansi)]
        static extern int eCog_SetTFCPUOnly(int cpuOnly);

        [DllImport("Engine.dll", EntryPoint = "eCog_vector_getLayer", CharSet = CharSet.Ansi)]
        static extern int eCog_vector_getLayer([MarshalAs(UnmanagedType.LPUTF8Str)] string layerName, out IntPtr layer, [MarshalAs(UnmanagedType.LPUTF8Str)] string mapName);

        /// <summary>
        /// The type comes back as the integer value of VectorType.
        /// </summary>
        [DllImport("Engine.dll", EntryPoint = "eCog_vector_getType", CharSet = CharSet.Ansi)]
        static extern int eCog_vector_getType(IntPtr layer, out VectorType type);

        [DllImport("Engine.dll", EntryPoint = "eCog_vector_getVectorCount", CharSet = CharSet.Ansi)]
        static extern int eCog_vector_getVectorCount(IntPtr layer, out int count);

        [DllImport("Engine.dll", EntryPoint = "eCog_vector_getVector", CharSet = CharSet.Ansi)]
        static extern int eCog_vector_getVector(IntPtr layer, int idx, out IntPtr vector);

        [DllImport("Engine.dll", EntryPoint = "eCog_vector_getAttributeCount", CharSet = CharSet.Ansi)]
        static extern int eCog_vector_getAttributeCount(IntPtr vector, out int count);

        [DllImport("Engine.dll", EntryPoint = "eCog_vector_getAttributeName", CharSet = CharSet.Ansi)]
        static extern int eCog_vector_getAttributeName(IntPtr vector, int attrIdx, out IntPtr attrName);

        [DllImport("Engine.dll", EntryPoint = "eCog_vector_getAttributeType", CharSet = CharSet.Ansi)]
        static extern int eCog_vector_getAttributeType(IntPtr vector, int attrIdx, out AttributeType attrType);

        [DllImport("Engine.dll", EntryPoint = "eCog_vector_getAttributeValStr", CharSet = CharSet.Ansi)]
        static extern int eCog_vector_getAttributeValStr(IntPtr vector, int attrIdx, out IntPtr attrVal);

        [DllImport("Engine.dll", EntryPoint = "eCog_vector_getAttributeValDbl", CharSet = CharSet.Ansi)]
        static extern int eCog_vector_getAttributeValDbl(IntPtr vector, int attrIdx, out double attrVal);

        [DllImport("Engine.dll", EntryPoint = "eCog_vector_getPointCount", CharSet = CharSet.Ansi)]
        static extern int eCog_vector_getPointCount(IntPtr vector, out int count);

        [DllImport("Engine.dll", EntryPoint = "eCog_vector_getPoint", CharSet = CharSet.Ansi)]
        static extern int eCog_vector_getPoint(IntPtr vector, int ptIdx, out ECogPoint pt);

        [DllImport("Engine.dll", EntryPoint = "eCog_vector_getHoleCount", CharSet = CharSet.Ansi)]
        static extern int eCog_vector_getHoleCount(IntPtr vector, out int holeCount);

        [DllImport("Engine.dll", EntryPoint = "eCog_vector_getHole", CharSet = CharSet.Ansi)]
        static extern int eCog_vector_getHole(IntPtr vector, int holeIdx, out IntPtr hole);

        [DllImport("Engine.dll", EntryPoint = "eCog_vector_getHolePointCount", CharSet = CharSet.Ansi)]
        static extern int eCog_vector_getHolePointCount(IntPtr hole, out int holePointCount);

        [DllImport("Engine.dll", EntryPoint = "eCog_vector_getHolePoint", CharSet = CharSet.Ansi)]
        static extern int eCog_vector_getHolePoint(IntPtr hole, int holePointIdx, out ECogPoint pt);

        [DllImport("Engine.dll", EntryPoint = "eCog_vector_createLayer", CharSet = CharSet.Ansi)]
        static extern int eCog_vector_createLayer([MarshalAs(UnmanagedType.LPUTF8Str)] string layerName, VectorType type, out IntPtr layer, [MarshalAs(UnmanagedType.LPUTF8Str)] string mapName);

        [DllImport("Engine.dll", EntryPoint = "eCog_vector_addAttributeDef", CharSet = CharSet.Ansi)]
        static extern int eCog_vector_addAttributeDef(IntPtr layer, [MarshalAs(UnmanagedType.LPUTF8Str)] string attrName, AttributeType attrType);

        /// <summary>
        /// PointArray and HoleArray go by value and point into unmanaged blocks that AddVector
        /// fills; attribute values go as a marshalled array.
        /// </summary>
        [DllImport("Engine.dll", EntryPoint = "eCog_vector_addVector", CharSet = CharSet.Ansi)]
        static extern int eCog_vector_addVector(IntPtr layer, PointArray points, HoleArray holes, [MarshalAs(UnmanagedType.LPArray)] DblOrStrAttrVal[] attributeValue);

        /// <summary>
        /// Sample type codes sent to the engine unchanged in the image struct's type field, so
        /// their numeric values must not change.
        /// </summary>
        public enum ImageDataType
        {
            Byte = 1,
            UInt16 = 2,
            Int16 = 4,
            UInt32 = 8,
            Int32 = 16,
            Float32 = 32,
            Float64 = 128,
            // Another version's name (raw unsigned bytes).
            UnsignedByteRaw = Byte
        }

        /// <summary>
        /// Managed image description; the memory-image methods pin imgData and copy the remaining
        /// fields into NativeMemoryImage.
        /// </summary>
        public struct MemoryImage
        {
            public byte[] imgData;
            public int width;
            public int height;
            public int channels;
            public ImageDataType type;
        }

        /// <summary>
        /// Sent to the engine in CameraInformation.coordinateSystem; Brimeto shares value 1 with
        /// TMX.
        /// </summary>
        public enum CameraCoordinateSystem
        {
            TopoDOT = 0,
            TMX = 1,
            // Another version's name for the maker's mobile mapping system.
            Brimeto = TMX
        }

        /// <summary>
        /// Sent to the engine in CameraInformation.rotationOrder as its integer value.
        /// </summary>
        public enum CameraRotationOrder
        {
            /// heading-pitch-roll.
            HPR = 1,
            /// heading-roll-pitch.
            HRP = 2,
            /// roll-pitch-heading.
            RPH = 3,
            /// pitch-roll-heading.
            PRH = 4,
            /// omega-phi-kappa (rotations about x, y, z: roll, pitch, heading); another version's name.
            Omega_Phi_Kappa = RPH
        }

        /// <summary>
        /// Position and the three attitude angles of one frame; each image in a camera call carries
        /// its own copy.
        /// </summary>
        public struct CameraFrameInformation
        {
            public double x;
            public double y;
            public double z;
            public double roll;
            public double pitch;
            public double heading;
        }

        /// <summary>
        /// Camera parameters passed once per call and shared by every frame in that call.
        /// </summary>
        public struct CameraInformation
        {
            public double pixelSizeX;
            public double pixelSizeY;
            public double width;
            public double height;
            public double focalLengthX;
            public double focalLengthY;
            public double principalPointX;
            public double principalPointY;
            public CameraRotationOrder rotationOrder;
            public CameraCoordinateSystem coordinateSystem;
        }

        /// <summary>
        /// Pairs an in-memory image with its frame; the in-memory AddCameraImage overload converts
        /// each one to NativeMemoryCameraImage.
        /// </summary>
        public struct MemoryCameraImage
        {
            public MemoryImage image;
            public CameraFrameInformation info;
        }

        /// <summary>
        /// File-based frame; an array of these goes to the engine as is, with no conversion step.
        /// </summary>
        public struct CameraImage
        {
            public string imagePath;
            public CameraFrameInformation info;
        }

        /// <summary>
        /// Native form of MemoryImage with the managed array replaced by the address of the pinned
        /// buffer. Field order must stay as it is, since C# structs default to sequential layout
        /// when marshalled.
        /// </summary>
        private struct NativeMemoryImage
        {
            public IntPtr imgData;
            public int width;
            public int height;
            public int channels;
            public ImageDataType type;
        }

        /// <summary>
        /// Native form of MemoryCameraImage, built per frame by the in-memory AddCameraImage
        /// overload.
        /// </summary>
        private struct NativeMemoryCameraImage
        {
            public NativeMemoryImage image;
            public CameraFrameInformation info;
        }

        /// <summary>
        /// Geometry codes; the 2D kinds are 1 to 3 and the 3D kinds 5 to 7, which Is3DType and
        /// GetVector test case by case.
        /// </summary>
        public enum VectorType
        {
            Point2D = 1,
            Line2D = 2,
            Polygon2D = 3,
            Point3D = 5,
            Line3D = 6,
            Polygon3D = 7,
            // Another version's names.
            POINT = Point2D,
            Polyline = Line2D,
            LINE_3D = Line3D,
            POLYGON = Polygon2D
        }

        public enum AttributeType
        {
            Double = 2,
            String = 3
        }

        /// <summary>
        /// Three doubles, 24 bytes under Marshal.SizeOf; AddVector writes arrays of them into
        /// unmanaged memory back to back.
        /// </summary>
        public struct ECogPoint
        {
            public double X;
            public double Y;
            public double Z;
        }

        public struct ECogAttribute
        {
            public string Name;
            public DblOrStrAttrVal Value;
        }

        /// <summary>
        /// Start address and element count of an unmanaged block of ECogPoint values.
        /// </summary>
        public struct PointArray
        {
            public IntPtr points;
            public int count;
        }

        /// <summary>
        /// Start address of a block of PointArray entries, one per hole, plus their number;
        /// AddVector sends a zero address with a count of 0 when there are no holes.
        /// </summary>
        public struct HoleArray
        {
            public IntPtr holes;
            public int count;
        }

        /// <summary>
        /// One attribute value per defined attribute, passed as an array to eCog_vector_addVector.
        /// </summary>
        public struct DblOrStrAttrVal
        {
            public double dblVal;
            public string strVal;
            public AttributeType type;
        }

        /// <summary>
        /// Holds a vector pointer returned by eCog_vector_getVector; the getters only read through
        /// it and nothing here frees it.
        /// </summary>
        public abstract class VectorBase
        {
            protected readonly IntPtr _vectorPtr;
            protected VectorBase(IntPtr vectorPtr)
            {
                _vectorPtr = vectorPtr;
            }

            /// <summary>
            /// The engine's string pointer is read as ANSI text; a zero pointer gives null.
            /// </summary>
            public string GetAttributeText(int idx)
            {
                IntPtr ptr;
                error(eCog_vector_getAttributeValStr(_vectorPtr, idx, out ptr));
                return Marshal.PtrToStringAnsi(ptr);
            }

            public double GetAttributeDouble(int idx)
            {
                double value;
                error(eCog_vector_getAttributeValDbl(_vectorPtr, idx, out value));
                return value;
            }

            /// <summary>
            /// Asks for the count, then fetches one point per native call; a count of 0 returns an
            /// empty array, and any failing call throws and discards the points read so far.
            /// </summary>
            public ECogPoint[] GetPoints()
            {
                int pointCount;
                error(eCog_vector_getPointCount(_vectorPtr, out pointCount));
                ECogPoint[] points = new ECogPoint[pointCount];
                ECogPoint pt;
                for (int i = 0; i < pointCount; i++)
                {
                    error(eCog_vector_getPoint(_vectorPtr, i, out pt));
                    points[i] = pt;
                }
                return points;
            }
        }

        public class VectorPoint : VectorBase
        {
            public VectorPoint(IntPtr vectorPtr) : base(vectorPtr) { }

            /// <summary>
            /// Returns the first point only; a vector with no points makes the indexer throw
            /// IndexOutOfRangeException.
            /// </summary>
            public ECogPoint GetPoint()
            {
                return GetPoints()[0];
            }
        }

        public class VectorLine : VectorBase
        {
            public VectorLine(IntPtr vectorPtr) : base(vectorPtr) { }
        }

        public class VectorPolygon : VectorBase
        {
            public VectorPolygon(IntPtr vectorPtr) : base(vectorPtr) { }

            /// <summary>
            /// Walks the holes in order, reading each hole pointer, then its point count, then its
            /// points one call at a time. For example, two holes with 4 and 3 points give a list of
            /// two arrays of lengths 4 and 3, and a hole count of 0 gives an empty list.
            /// </summary>
            public List<ECogPoint[]> GetHoles()
            {
                int numberOfHoles;
                error(eCog_vector_getHoleCount(_vectorPtr, out numberOfHoles));
                List<ECogPoint[]> result = new List<ECogPoint[]>(numberOfHoles);
                IntPtr hole;
                int ptCount;
                for (int i = 0; i < numberOfHoles; i++)
                {
                    error(eCog_vector_getHole(_vectorPtr, i, out hole));
                    error(eCog_vector_getHolePointCount(hole, out ptCount));
                    ECogPoint[] points = new ECogPoint[ptCount];
                    ECogPoint pt;
                    for (int j = 0; j < ptCount; j++)
                    {
                        error(eCog_vector_getHolePoint(hole, j, out pt));
                        points[j] = pt;
                    }
                    result.Add(points);
                }
                return result;
            }
        }

        /// <summary>
        /// Wraps a layer pointer together with the name and type known when it was obtained or
        /// created; the type is stored once and never queried again.
        /// </summary>
        public class VectorLayer
        {
            public string LayerName { get => _layerName; }

            public VectorType LayerType { get => _type; }

            /// <summary>
            /// True only for values 5, 6 and 7 (Point3D, Line3D, Polygon3D).
            /// </summary>
            public bool Is3DType { get => _type == VectorType.Point3D || _type == VectorType.Line3D || _type == VectorType.Polygon3D; }

            private readonly string _layerName;
            private readonly IntPtr _ptr;
            private readonly VectorType _type;

            public VectorLayer(string name, IntPtr layerPtr, VectorType type)
            {
                _layerName = name;
                _type = type;
                _ptr = layerPtr;
            }

            public int GetAttributeCount()
            {
                int count;
                error(eCog_vector_getAttributeCount(_ptr, out count));
                return count;
            }

            public string GetAttributeName(int idx)
            {
                IntPtr namePtr;
                error(eCog_vector_getAttributeName(_ptr, idx, out namePtr));
                return Marshal.PtrToStringAnsi(namePtr);
            }

            public AttributeType GetAttributeType(int idx)
            {
                AttributeType type;
                error(eCog_vector_getAttributeType(_ptr, idx, out type));
                return type;
            }

            public int GetVectorCount()
            {
                int count;
                error(eCog_vector_getVectorCount(_ptr, out count));
                return count;
            }

            /// <summary>
            /// The vector pointer is fetched before the switch, and the wrapper kind follows the
            /// stored layer type; a type outside the six known values throws after that native
            /// call.
            /// </summary>
            public VectorBase GetVector(int idx)
            {
                IntPtr v;
                error(eCog_vector_getVector(_ptr, idx, out v));
                switch (LayerType)
                {
                    case VectorType.Point2D:
                    case VectorType.Point3D:
                        return new VectorPoint(v);
                    case VectorType.Line2D:
                    case VectorType.Line3D:
                        return new VectorLine(v);
                    case VectorType.Polygon2D:
                    case VectorType.Polygon3D:
                        return new VectorPolygon(v);
                    default:
                        throw new ECognitionException("Could not identify type of vector.");
                }
            }

            /// <summary>
            /// Each definition added here raises GetAttributeCount, which AddVector compares with
            /// the number of values it is given.
            /// </summary>
            public void AddAttributeDefinition(string attrName, AttributeType attrType)
            {
                error(eCog_vector_addAttributeDef(_ptr, attrName, attrType));
            }

            /// <summary>
            /// Copies the outer ring and each hole into unmanaged blocks, describes them with
            /// PointArray and HoleArray, checks the attribute count and then adds the vector. Every
            /// block is freed in the finally clause, whether the call succeeds or throws.
            /// </summary>
            public void AddVector(ECogPoint[] points, List<ECogPoint[]> holes, DblOrStrAttrVal[] attributeValues)
            {
                // Example: 5 outer points need 5 × 24 = 120 bytes.
                int ptSize = Marshal.SizeOf(typeof(ECogPoint));

                IntPtr ptsPtr = Marshal.AllocHGlobal(ptSize * points.Length);

                int holeArraySize = Marshal.SizeOf(typeof(PointArray));
                // One PointArray slot per hole; when holes is null nothing is allocated, and
                // FreeHGlobal ignores the resulting zero pointer in the finally clause.
                IntPtr holesPtr = ((holes == null) ? IntPtr.Zero : Marshal.AllocHGlobal(holeArraySize * holes.Count));

                // Hole point blocks are collected here so the finally clause can free each one,
                // including those allocated before a failure.
                List<IntPtr> allocatedHoles = new List<IntPtr>();

                try
                {
                    // The outer ring is written into ptsPtr, which was sized for points.Length
                    // elements.
                    PointArray ptArray = ConvertToPointArray(points, ptsPtr);

                    HoleArray holeArray = new HoleArray();

                    if (holes == null)
                    {
                        holeArray.holes = IntPtr.Zero;
                        holeArray.count = 0;
                    }
                    else
                    {
                        // Cursor into the slot block; it moves by one PointArray size per hole.
                        IntPtr holesPos = holesPtr;
                        foreach (ECogPoint[] hole in holes)
                        {
                            // Each hole gets its own point block, recorded in allocatedHoles
                            // before filling so it is freed even if a later step throws.
                            IntPtr holePosition = Marshal.AllocHGlobal(ptSize * hole.Length);
                            allocatedHoles.Add(holePosition);
                            PointArray holeArrayItem = ConvertToPointArray(hole, holePosition);
                            // The hole's descriptor is written into the current slot of holesPtr,
                            // and the cursor then advances to the next slot.
                            Marshal.StructureToPtr(holeArrayItem, holesPos, false);
                            holesPos += Marshal.SizeOf(holeArrayItem);
                        }
                        holeArray.holes = holesPtr;
                        holeArray.count = holes.Count;
                    }

                    // A null array counts as zero values, so it is accepted only when the layer
                    // has no attribute definitions; any other mismatch throws before the native
                    // call, and the finally clause still runs.
                    int acount = ((attributeValues == null) ? 0 : attributeValues.Length);
                    if (GetAttributeCount() != acount)
                        throw new ECognitionException("Missmatch between actual and given attribute count.");

                    error(eCog_vector_addVector(_ptr, ptArray, holeArray, attributeValues));
                }
                finally
                {
                    // All three kinds of block are released as soon as the native call returns or
                    // something throws.
                    Marshal.FreeHGlobal(ptsPtr);
                    Marshal.FreeHGlobal(holesPtr);
                    foreach (IntPtr t in allocatedHoles)
                        Marshal.FreeHGlobal(t);
                }
            }

            /// <summary>
            /// Writes each point into consecutive 24-byte slots from ptrToFill, which must hold
            /// point.Length × 24 bytes, and returns that address together with the count.
            /// </summary>
            private static PointArray ConvertToPointArray(ECogPoint[] point, IntPtr ptrToFill)
            {
                IntPtr pos = ptrToFill;
                foreach (ECogPoint pt in point)
                {
                    Marshal.StructureToPtr(pt, pos, false);
                    pos += Marshal.SizeOf(pt);
                }
                PointArray arr = new PointArray();
                arr.points = ptrToFill;
                arr.count = point.Length;
                return arr;
            }
        }

        /// <summary>
        /// Start-up order: find the engine folder, add it to the DLL search path, load Engine.dll
        /// by full path, start the engine, then restore the default search path. A start-up failure
        /// throws out of the constructor.
        /// </summary>
        private ECognitionApi(string tmpDirectory)
        {
            _ecogLocation = ECognitionApi.GetECogLocation();
            _nativeEcogDll = IntPtr.Zero;

            // While this is set, the engine's own dependent DLLs can be found in its folder during
            // loading and start-up.
            SetDllDirectory(_ecogLocation);

            allocatedHandles = new List<GCHandle>();

            string enginePath = Path.Combine(_ecogLocation, "Engine.dll");
            // The cache folder sits under the user's temp directory.
            string cacheFolder = Path.Combine(Path.GetTempPath(), "BrimetoeCognition");

            // Loading by full path makes this copy the module that every Engine.dll import binds
            // to.
            _nativeEcogDll = LoadLibraryEx(enginePath, IntPtr.Zero, LoadLibraryFlags.LOAD_LIBRARY_SEARCH_USER_DIRS);

            startUp(tmpDirectory, cacheFolder);

            // Restores the default search order once start-up has finished.
            SetDllDirectory(null);

            IsInUse = false;
        }

        /// <summary>
        /// A nonzero start-up code becomes an ECognitionException carrying the engine's error text.
        /// </summary>
        private void startUp(string tmpDirectory, string cacheFolder) => error(eCog_StartUp(cacheFolder, tmpDirectory));

        /// <summary>
        /// Returns nothing, so no error is checked.
        /// </summary>
        private void shutDown() => eCog_ShutDown();

        /// <summary>
        /// Reads the engine's version text as ANSI.
        /// </summary>
        public string Version() => Marshal.PtrToStringAnsi(eCog_Version());

        public void AddImage(string imageFilePath, string layerName, string mapName = null) => error(eCog_AddImage(imageFilePath, layerName, mapName));

        /// <summary>
        /// Pins the caller's pixel array and sends its address together with the size, channel
        /// count and type. The caller must not replace the array's contents in a way that conflicts
        /// with the engine's use while the project is open, since the pin lasts until CloseProject.
        /// </summary>
        public void AddMemoryImage(MemoryImage memImage, string layerName, string mapName = null)
        {
            NativeMemoryImage img = new NativeMemoryImage();
            // Pinning stops the garbage collector from moving imgData, so the address stays valid.
            // The handle is stored before the native call, so a failing call still has its pin
            // released later by CloseProject.
            GCHandle handle = GCHandle.Alloc(memImage.imgData, GCHandleType.Pinned);
            allocatedHandles.Add(handle);
            img.imgData = handle.AddrOfPinnedObject();
            img.width = memImage.width;
            img.height = memImage.height;
            img.channels = memImage.channels;
            img.type = memImage.type;
            error(eCog_AddMemoryImage(img, layerName, mapName));
        }

        /// <summary>
        /// Pins each frame's pixel array and builds a native frame from the pinned address and the
        /// frame's pose; for example, 3 frames add 3 pins to allocatedHandles, and these stay
        /// pinned until CloseProject.
        /// </summary>
        public void AddCameraImage(MemoryCameraImage[] cameraImages, CameraInformation cameraInfo, string layerName, string mapName = null)
        {
            NativeMemoryCameraImage[] images = new NativeMemoryCameraImage[cameraImages.Length];
            for (int i = 0; i < cameraImages.Length; i++)
            {
                MemoryImage mImg = cameraImages[i].image;
                CameraFrameInformation mInfo = cameraImages[i].info;

                GCHandle handle = GCHandle.Alloc(mImg.imgData, GCHandleType.Pinned);
                allocatedHandles.Add(handle);
                NativeMemoryImage img = new NativeMemoryImage();
                img.imgData = handle.AddrOfPinnedObject();
                img.width = mImg.width;
                img.height = mImg.height;
                img.channels = mImg.channels;
                img.type = mImg.type;
                NativeMemoryCameraImage cImg = new NativeMemoryCameraImage();
                cImg.image = img;
                cImg.info = mInfo;

                images[i] = cImg;
            }

            error(eCog_AddMemoryCameraImage(images, images.Length, cameraInfo, layerName, mapName));
        }

        /// <summary>
        /// Image files are referenced by path, so nothing is pinned and no handles are added.
        /// </summary>
        public void AddCameraImage(CameraImage[] cameraImages, CameraInformation cameraInfo, string layerName, string mapName = null)
        {
            error(eCog_AddCameraImage(cameraImages, cameraImages.Length, cameraInfo, layerName, mapName));
        }

        public void AddPointcloud(string pointCloudFilePath, string layerName, string mapName = null) => error(eCog_AddPointCloud(pointCloudFilePath, layerName, mapName));

        /// <summary>
        /// Wraps the single region in a list and delegates to the region-list overload.
        /// </summary>
        public void AddPointCloud(IPointCloudDatabase sdeDb, IPointCloudRegion pointCloudRegion, string layerName, PointSource pointSource, string mapName = null)
        {
            AddPointCloud(sdeDb, new List<IPointCloudRegion> { pointCloudRegion }, layerName, pointSource, mapName);
        }

        /// <summary>
        /// Wraps the single cloud in a list and delegates to the collection overload.
        /// </summary>
        public void AddPointCloud(IPointCloudDatabase sdeDb, Brimeto.Sde.Cloud pointCloud, string layerName, string mapName = null)
        {
            AddPointCloud(sdeDb, new List<Brimeto.Sde.Cloud> { pointCloud }, layerName, mapName);
        }

        /// <summary>
        /// Registers every region in the point cloud database as a cloud of the given point source
        /// with no filters, then sends all of them in one collection call. Registration happens for
        /// every region before anything reaches the engine.
        /// </summary>
        public void AddPointCloud(IPointCloudDatabase sdeDb, IEnumerable<IPointCloudRegion> pointCloudRegions, string layerName, PointSource pointSource, string mapName = null)
        {
            List<Brimeto.Sde.Cloud> clouds = new List<Brimeto.Sde.Cloud>();
            pointCloudRegions.ToList().ForEach(r => {
                var cld = sdeDb.Integration.AddCloud<Brimeto.Sde.Cloud>(r.Integration.ExternalObjectId, Enumerable.Empty<IFilter>(), pointSource);
                clouds.Add(cld);
            });

            AddPointCloud(sdeDb, clouds, layerName, mapName);
        }

        /// <summary>
        /// Sends the database handle plus one 32-byte handle per cloud. Each handle is copied into
        /// its own unmanaged block, and the addresses are collected in a pointer array that is
        /// freed together with the blocks after the call.
        /// </summary>
        public void AddPointCloud(IPointCloudDatabase sdeDb, ICollection<Brimeto.Sde.Cloud> pointClouds, string layerName, string mapName = null)
        {
            int structSize = Marshal.SizeOf(typeof(IntPtr));
            int length = pointClouds.Count;
            // The database handle bytes come from the SdeObject behind the database and go to the
            // engine directly as a byte array.
            byte[] databaseHandle = ((sdeDb.Integration.Provide<Database>()) as SdeObject).Handle._;
            byte[][] cloudHandles = pointClouds.Select<Cloud, byte[]>((x) => { return ((SdeObject)x).Handle._; }).ToArray<byte[]>();
            // One pointer slot per cloud; for example, 3 clouds in a 64-bit process need 3 × 8 =
            // 24 bytes.
            IntPtr cachedPoints = Marshal.AllocHGlobal(structSize * length);
            List<IntPtr> allocatedArrs = new List<IntPtr>();

            try
            {
                for (int i = 0; i < length; i++)
                {
                    // Every cloud handle needs at least 32 bytes, or the inner loop throws
                    // IndexOutOfRangeException; blocks already allocated are still freed by the
                    // finally clause.
                    IntPtr aByteArr = Marshal.AllocHGlobal(32);
                    allocatedArrs.Add(aByteArr);
                    for (int j = 0; j < 32; j++)
                        Marshal.WriteByte(aByteArr, j, cloudHandles[i][j]);
                    // Stores the block's address in slot i, at offset i × IntPtr size.
                    Marshal.WriteIntPtr(cachedPoints, i * structSize, aByteArr);
                }

                error(eCog_AddSDEPointCloud(databaseHandle, cachedPoints, length, layerName, mapName));
            }
            finally
            {
                Marshal.FreeHGlobal(cachedPoints);
                foreach (IntPtr t in allocatedArrs)
                    Marshal.FreeHGlobal(t);
            }
        }

        /// <summary>
        /// Number of classes stored for the named point cloud layer.
        /// </summary>
        public virtual int GetPointCloudNumberOfClasses(string cloudLayerName, string mapName = null)
        {
            int count;
            error(eCog_GetPointCloudNumberOfClasses(cloudLayerName, out count, mapName));
            return count;
        }

        /// <summary>
        /// Returns the integer class code the engine reports for position cloudIndex.
        /// </summary>
        public virtual int GetPointCloudClass(string cloudLayerName, int cloudIndex, string mapName = null)
        {
            int type;
            error(eCog_GetPointCloudClass(cloudLayerName, cloudIndex, out type, mapName));
            return type;
        }

        /// <summary>
        /// Gets the engine's handle pointer for one class and turns it into a Cloud through
        /// handle2cloud.
        /// </summary>
        public virtual Cloud GetPointCloudClassSDEHandle(string cloudLayerName, IPointCloudDatabase sdeDb, int cloudIndex, string mapName = null)
        {
            IntPtr strHandlePtr;
            error(eCog_GetPointCloudClassSDEHandle(cloudLayerName, cloudIndex, out strHandlePtr, mapName));
            return handle2cloud(sdeDb, strHandlePtr);
        }

        /// <summary>
        /// Copies 32 bytes from the engine pointer into a new SdeOpaquePtr, then builds an
        /// SdeObject and a Cloud through their non-public constructors found by reflection with
        /// exact parameter types. If either constructor is missing, GetConstructor returns null and
        /// the Invoke call throws NullReferenceException.
        /// </summary>
        private Cloud handle2cloud(IPointCloudDatabase sdeDb, IntPtr ptr)
        {
            byte[] handle = new byte[32];
            Marshal.Copy(ptr, handle, 0, 32);
            SdeOpaquePtr opaquePtr = new SdeOpaquePtr();
            opaquePtr._ = handle;
            SdeObject sdeObj;
            {

                sdeObj = (SdeObject)typeof(SdeObject).GetConstructor(
                    BindingFlags.NonPublic | BindingFlags.Instance,
                    null, CallingConventions.HasThis, new[] { typeof(SdeOpaquePtr) }, null)
                    .Invoke(new object[] { opaquePtr });
            }
            return (Cloud) typeof(Cloud).GetConstructor(
                BindingFlags.NonPublic | BindingFlags.Instance,
                null, CallingConventions.HasThis, new[] { typeof(SdeObject) }, null)
                .Invoke(new object[] { sdeObj });

        }
        /// <summary>
        /// Creates a project with an explicit extent; the arguments have the same meaning as in
        /// AddMapSetSize.
        /// </summary>
        public void CreateProjectSetSize(double cooLLX, double cooLLY, double pixelRes, int sizeXInPxl, int sizeYInPxl) => error(eCog_CreateProjectSetSize(cooLLX, cooLLY, pixelRes, sizeXInPxl, sizeYInPxl));

        public void CreateProject() => error(eCog_CreateProject());

        /// <summary>
        /// Adds a named map with its own lower-left corner, resolution and pixel size; the add
        /// methods take this name in mapName.
        /// </summary>
        public void AddMapSetSize(string mapName, double cooLLX, double cooLLY, double pixelRes, int sizeXInPxl, int sizeYInPxl) => error(eCog_AddMapSetSize(mapName, cooLLX, cooLLY, pixelRes, sizeXInPxl, sizeYInPxl));

        /// <summary>
        /// Closes the engine project before releasing the pins, so the pinned pixel buffers stay
        /// fixed for as long as the project is open; after this the caller's arrays may move again.
        /// </summary>
        public void CloseProject()
        {
            eCog_CloseProject();
            foreach (GCHandle handle in allocatedHandles)
                handle.Free();
            allocatedHandles.Clear();
        }

        public void LoadRuleSet(string rulesetFilePath) => error(eCog_LoadRuleSet(rulesetFilePath));

        public void ResetRuleSet() => error(eCog_ResetRuleSet());

        /// <summary>
        /// Runs the named rule set process while host caches are paused: the point cloud library is
        /// paused (when SDEPause is set), then the world view's graphics cache, then the
        /// segmentation manager. All three resume in the finally clause in the same order, so an
        /// engine error does not leave them paused.
        /// </summary>
        public virtual void Analyze(IProject aProject, string rulesetProcessId, bool SDEPause = true)
        {
            WorldView worldView = null;
            ISegmentationManager segManager = null;
            // The world view is fetched only when pausing is requested; the cast throws
            // InvalidCastException if the container is of another type.
            if (aProject != null && SDEPause)
            {
                worldView = (WorldView)aProject.GetMemberContainer(MandatoryContainers.World);
            }
            // Resolved whenever a project is given, whatever SDEPause is set to.
            segManager = aProject?.ResolveService<ISegmentationManager>();
            try
            {
                // The engine folder goes back on the DLL search path so the engine can locate
                // dependent DLLs it loads during the analysis.
                if (!String.IsNullOrEmpty(_ecogLocation))
                    SetDllDirectory(_ecogLocation);

                if (SDEPause)
                    Library.Execute("pausing", "");

                // pause the graphic cache
                if (worldView != null)
                {
                    worldView.PauseGraphicsCache(true);
                }
                // pause Geometry caches (settings caches) on Image Shapes and point cloud (Z-values)
                if (segManager != null)
                {
                    segManager.PauseOn();
                }
                // A nonzero code throws here, skipping the search path reset below and going
                // straight to the finally clause.
                error(eCog_Analyze(rulesetProcessId));
                if (!String.IsNullOrEmpty(_ecogLocation))
                    SetDllDirectory(null);
            }
            finally
            {
                // The resume call runs only when the matching pause call was requested.
                if (SDEPause)
                    Library.Execute("continue", "pausing");
                if (worldView != null)
                {
                    worldView.PauseGraphicsCache(false);
                }
                if (segManager != null)
                {
                    segManager.PauseOff();
                }
            }
        }

        /// <summary>
        /// The return code is not passed to error(), so this never throws an engine error.
        /// </summary>
        public void CancelAnalysis() => eCog_SetCancelAnalyze();

        public virtual double GetRuleSetVariable_Double(string variableName)
        {
            double v;
            error(eCog_GetVariableValDouble(variableName, out v));
            return v;
        }

        /// <summary>
        /// A zero text pointer gives null.
        /// </summary>
        public virtual string GetRuleSetVariable_Text(string variableName)
        {
            IntPtr s;
            error(eCog_GetVariableValText(variableName, out s));
            return Marshal.PtrToStringAnsi(s);
        }

        /// <summary>
        /// Reads the length once, then makes one native call per element; a length of 0 gives an
        /// empty array, and a failing element call throws and discards the rest.
        /// </summary>
        public virtual double[] GetRuleSetVariable_ArrayDouble(string variableName)
        {
            int size = getArraySize(variableName);
            double[] result = new double[size];
            double v;
            for (int i = 0; i < size; i++)
            {
                error(eCog_GetArrayValueDouble(variableName, i, out v));
                result[i] = v;
            }
            return result;
        }

        /// <summary>
        /// Same steps as the double variant, with each element read as ANSI text.
        /// </summary>
        public virtual string[] GetRuleSetVariable_ArrayText(string variableName)
        {
            int size = getArraySize(variableName);
            string[] result = new string[size];
            IntPtr s;
            for (int i = 0; i < size; i++)
            {
                error(eCog_GetArrayValueText(variableName, i, out s));
                result[i] = Marshal.PtrToStringAnsi(s);
            }
            return result;
        }

        /// <summary>
        /// Shared length lookup for both array getters.
        /// </summary>
        private int getArraySize(string variableName)
        {
            int size;
            error(eCog_GetArraySize(variableName, out size));
            return size;
        }

        public virtual void SetRuleSetVariable(string variableName, double value) => error(eCog_SetVariableValDouble(variableName, value));

        /// <summary>
        /// values.Length is sent as the size, so a null array throws NullReferenceException before
        /// any native call.
        /// </summary>
        public virtual void SetRuleSetVariable(string variableName, double[] values) => error(eCog_SetArrayDouble(variableName, values, values.Length));

        public virtual void SetRuleSetVariable(string variableName, string value) => error(eCog_SetVariableValText(variableName, value));

        /// <summary>
        /// A nonzero code throws, so when this returns normally the value is always 0; the two
        /// driver versions come back through the out parameters.
        /// </summary>
        public int GetTFCUDAInfo(out int cudaDriverVersion, out int requiredCudaDriverVersion)
        {
            int retVal = eCog_GetTFCUDAInfo(out cudaDriverVersion, out requiredCudaDriverVersion);
            error(retVal);
            return retVal;
        }

        /// <summary>
        /// Returns the engine's code as is, without passing it to error().
        /// </summary>
        public int SetTFCPUOnly(int cpuOnly) => eCog_SetTFCPUOnly(cpuOnly);

        /// <summary>
        /// The strings are marshalled as an array together with its length.
        /// </summary>
        public virtual void SetRuleSetVariable(string variableName, string[] values) => error(eCog_SetArrayText(variableName, values, values.Length));

        /// <summary>
        /// Two native calls: first look up the layer pointer, then read its type, which the
        /// returned VectorLayer stores.
        /// </summary>
        public virtual VectorLayer GetVectorLayer(string layerName, string mapName = null)
        {
            IntPtr layerPtr;
            error(eCog_vector_getLayer(layerName, out layerPtr, mapName));
            VectorType type;
            error(eCog_vector_getType(layerPtr, out type));
            return new VectorLayer(layerName, layerPtr, type);
        }

        /// <summary>
        /// The type passed in is stored without being read back from the engine.
        /// </summary>
        public virtual VectorLayer CreateVectorLayer(string layerName, VectorType type, string mapName = null)
        {
            IntPtr layerPtr;
            error(eCog_vector_createLayer(layerName, type, out layerPtr, mapName));
            return new VectorLayer(layerName, layerPtr, type);
        }

        /// <summary>
        /// Order matters: closing the project frees the pins, shutting down stops the engine, and
        /// only then is the module unloaded, because the import calls need it loaded.
        /// </summary>
        public void Dispose()
        {
            CloseProject();
            shutDown();
            if (_nativeEcogDll != IntPtr.Zero)
            {
                FreeLibrary(_nativeEcogDll);
                _nativeEcogDll = IntPtr.Zero;
            }
            IsInUse = false;
            // Clearing the shared instance makes the next Instance access load and start the
            // engine again.
            _instance = null;
        }

        /// <summary>
        /// Builds the exception from the engine's last error text read as ANSI.
        /// </summary>
        private static void throwError()
        {
            throw new ECognitionException(Marshal.PtrToStringAnsi(eCog_LastGetErrorText()));
        }

        /// <summary>
        /// Central check for every import result the wrappers test: 0 passes, and anything else
        /// throws.
        /// </summary>
        private static void error(int returnCode)
        {
            if (returnCode != 0)
                throwError();
        }

        /// <summary>
        /// Returns a folder named nativeLib beside the running assembly; the constructor locates
        /// the engine with GetECogLocation, not with this.
        /// </summary>
        public static string EnginePath()
        {
            string execLoc = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            return Path.Combine(
                execLoc,
                "nativeLib");
        }

        /// <summary>
        /// Uses the eCog folder under Extensions beside the process executable when that folder
        /// exists, and otherwise the fallback search.
        /// </summary>
        public static string GetECogLocation()
        {
            string eCogLib = GetInstalledECogPath();
            if (Directory.Exists(eCogLib))
                return eCogLib;

            else
                return GetLocalPathForECogLib();
        }

        /// <summary>
        /// First tries the Extensions folder beside the process executable itself, and otherwise a
        /// folder under the parent of the local application data folder.
        /// </summary>
        private static string GetLocalPathForECogLib()
        {
            string paDir = Path.Combine(Path.GetDirectoryName(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName), "Extensions");
            if (Directory.Exists(paDir))
                return paDir;

            string localAppData = TestingEnvironment.GetFolderPath(TestingEnvironment.SpecialFolders.LocalAppData);
            // With no local application data path, an empty string is returned, and the
            // constructor then uses it as the engine folder.
            if (String.IsNullOrEmpty(localAppData))
                return string.Empty;
            else
            {
                DirectoryInfo inf = new DirectoryInfo(localAppData);
                // Goes one level up from the local application data folder before adding the fixed
                // subfolders.
                DirectoryInfo tekla = inf.Parent;

                string preReleaseLoc = Path.Combine(tekla.FullName, "Tekla Structures Reality", "eCog");
                string rel2022ALoc = Path.Combine(tekla.FullName, "Tekla Structures Reality", "eCog");
                // A path is returned on both branches, whether or not the folder exists.
                if (!Directory.Exists(rel2022ALoc))
                    return preReleaseLoc;
                else
                    return rel2022ALoc;
            }
        }

        /// <summary>
        /// Built from the process executable's folder, not from the assembly's location as in
        /// EnginePath.
        /// </summary>
        private static string GetInstalledECogPath()
        {
            return Path.Combine(
                Path.GetDirectoryName(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName),
                "Extensions", "eCog");
        }
    }
}
