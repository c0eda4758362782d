/*
 * Declares the managed side of calls into NTBridgeLib.dll: sequential, one-byte-packed classes
 * whose string fields are fixed-length UTF-16 arrays, a struct shaped like the Win32 SYSTEMTIME,
 * and static extern entry points. NTBridge_Initialize is the only function that yields the IntPtr
 * handle that every other entry point takes as its first argument, so a caller gets it before any
 * other call and passes it to NTBridge_Finalize at the end. Most entry points come in pairs: a
 * Top... function taking only the handle with a Next... function that fills a caller's object or
 * StringBuilder, and an Init... function with an Add... function that passes an object in. Each
 * class constructor stores its own marshalled byte size in cbSize, so objects must be created
 * through those constructors before they cross the boundary.
 */
using System;
using Brimeto.Sdk.Data;
using Brimeto.Sdk.Coordinates;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.ForeignCad;
using Brimeto.Sdk.SurveyCAD;
using Brimeto.Sdk.Alignment;
using Brimeto.Sdk.Properties;
using Brimeto.Sdk.Units;
using Brimeto.Sdk.Surface;
using Brimeto.Sdk.RawData;
using GARTEBEX.Imaging.Model;
using Brimeto.Sdk.GraphicsModel;
using Brimeto.Sdk.Construction;
using Brimeto.Sdk.DiskIO;
using System.Text;
using System.Runtime.InteropServices;
using System.Resources;

namespace GARTEBEX.Data.Converter.Dorsatra
{
    public class NTBridgeLib
    {
        /// <summary>
        /// These limits are character counts, not bytes. With CharSet.Unicode and ByValTStr, each
        /// SizeConst becomes an inline array of that many UTF-16 units, so MAX_PATH takes 520 bytes
        /// in the native layout. The marshaller cuts a longer string to fit, leaving room for a
        /// terminating null, so at most 259 characters of a path reach native code. Changing any of
        /// these values shifts every later field and breaks agreement with the native definitions.
        /// </summary>
        public const int MAX_PATH = 260;
        public const int MAX_DESCRIPTION = 256;
        public const int MAX_DATETIME = 64;
        public const int MAX_APPVERSION = 64;
        public const int MAX_PROJECTNAME = 256;
        public const int MAX_COORDINATESYSTEMGROUP = 64;
        public const int MAX_HORIZONTALCOORDINATESYSTEMZONE = 64;
        public const int MAX_DATUMTRANSFORMATION = 64;
        public const int MAX_GEOIDMODEL = 64;
        public const int MAX_DOCUMENTTITLE = 256;
        public const int MAX_POINTCLOUDNAME = 256;

        #region 構造体

        /// <summary>
        /// Pack = 1 removes padding, so the trailing doubles sit at whatever offset the earlier
        /// fields add up to. The native definition must use the same packing and field order.
        /// Because this is a class and not a struct, an instance is passed as a pointer to a
        /// marshalled copy. By default that copy goes in only, which is why the Get and Next
        /// declarations mark it [In, Out].
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public class CooperationGenericData
        {
            // MFC Strucr 用コンストラクタ
            public CooperationGenericData()
            {
                // Marshal.SizeOf returns the unmanaged size, not the managed one. Here it is 4
                // (cbSize) + 520 + 520 (two paths) + 512 (description) + 8 (two uints) + 9 × 128
                // (date texts) + 8 × 8 (doubles), which comes to 2780 bytes.
                this.cbSize = (uint)Marshal.SizeOf(typeof(CooperationGenericData));
            }

            // defined in NTBridgeLib_struct.h
            // NTBRIBGELIB version 1.0.3.0 minimum. because of added cbSize.
            public uint cbSize;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PATH)]
            public string FilePath;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PATH)]
            public string FolderPath;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_DESCRIPTION)]
            public string Description;

            /// <summary>
            /// These are two independent 32-bit fields taking 8 bytes. Nothing in this class
            /// combines them into one value.
            /// </summary>
            public uint DataSizeH;
            public uint DataSizeL;

            /// <summary>
            /// Each date is a fixed 64-character text buffer, not a SystemTime. Its text format is
            /// not set by anything in this declaration.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_DATETIME)]
            public string SendDate;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_DATETIME)]
            public string RecvDate;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_DATETIME)]
            public string CadDataExpandDate;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_DATETIME)]
            public string RoadDataExpandDate;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_DATETIME)]
            public string SurfaceDataExpandDate;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_DATETIME)]
            public string PointDataExpandDate;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_DATETIME)]
            public string PointCloudDataExpandDate;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_DATETIME)]
            public string ImageDataExpandDate;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_DATETIME)]
            public string CommonFileDataExpandDate;
            /// <summary>
            /// Eight doubles end the layout with 64 bytes. The Cad and Image extents are separate
            /// fields, and nothing here checks that a Min value is below its Max.
            /// </summary>
            public double CadMinX;
            public double CadMinY;
            public double CadMaxX;
            public double CadMaxY;
            public double ImageMinX;
            public double ImageMinY;
            public double ImageMaxX;
            public double ImageMaxY;
        };

        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public class CooperationProjectData
        {
            // MFC Strucr 用コンストラクタ
            public CooperationProjectData()
            {
                // 4 + 128 (version) + 512 (name) + 520 (path) + 4 × 128 (the four
                // coordinate-system texts) gives 1676 bytes.
                this.cbSize = (uint)Marshal.SizeOf(typeof(CooperationProjectData));
            }
            // defined in NTBridgeLib_struct.h
            // NTBRIBGELIB version 1.0.3.0 minimum. because of added cbSize.
            public uint cbSize;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_APPVERSION)]
            public string AppVersion;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PROJECTNAME)]
            public string Name;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PATH)]
            public string FilePath;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_COORDINATESYSTEMGROUP)]
            public string CoordinateSystemGroup;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_HORIZONTALCOORDINATESYSTEMZONE)]
            public string HorizontalCoordinateSystemZone;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_DATUMTRANSFORMATION)]
            public string DatumTransformation;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_GEOIDMODEL)]
            public string GeoidModel;
        };

        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public class CooperationCadData
        {
            // MFC Strucr 用コンストラクタ
            public CooperationCadData()
            {
                // 4 + 520 (path) + 4 × 8 (extents) gives 556 bytes.
                this.cbSize = (uint)Marshal.SizeOf(typeof(CooperationCadData));
            }

            // defined in NTBridgeLib_struct.h
            // NTBRIBGELIB version 1.0.3.0 minimum. because of added cbSize.
            public uint cbSize;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PATH)]
            public string FilePath;
            public double MinX;
            public double MinY;
            public double MaxX;
            public double MaxY;
        };

        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public class CooperationRoadData
        {
            // MFC Strucr 用コンストラクタ
            public CooperationRoadData()
            {
                // Road, Surface and Point classes share this shape, so each one measures 4 + 520 =
                // 524 bytes. Only the entry point an object is passed to tells them apart.
                this.cbSize = (uint)Marshal.SizeOf(typeof(CooperationRoadData));
            }
            // defined in NTBridgeLib_struct.h
            // NTBRIBGELIB version 1.0.3.0 minimum. because of added cbSize.
            public uint cbSize;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PATH)]
            public string FilePath;
        };

        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public class CooperationSurfaceData
        {
            // MFC Strucr 用コンストラクタ
            public CooperationSurfaceData()
            {
                // Also 524 bytes, identical in layout to CooperationRoadData.
                this.cbSize = (uint)Marshal.SizeOf(typeof(CooperationSurfaceData));
            }

            // defined in NTBridgeLib_struct.h
            // NTBRIBGELIB version 1.0.3.0 minimum. because of added cbSize.
            public uint cbSize;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PATH)]
            public string FilePath;
        };

        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public class CooperationPointData
        {
            // MFC Strucr 用コンストラクタ
            public CooperationPointData()
            {
                // Also 524 bytes, identical in layout to CooperationRoadData.
                this.cbSize = (uint)Marshal.SizeOf(typeof(CooperationPointData));
            }

            // defined in NTBridgeLib_struct.h
            // NTBRIBGELIB version 1.0.3.0 minimum. because of added cbSize.
            public uint cbSize;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PATH)]
            public string FilePath;
        };

        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public class CooperationPointCloudData
        {
            // MFC Strucr 用コンストラクタ
            public CooperationPointCloudData()
            {
                // 4 + 520 (path) + 512 (name) gives 1036 bytes.
                this.cbSize = (uint)Marshal.SizeOf(typeof(CooperationPointCloudData));
            }
            // defined in NTBridgeLib_struct.h
            // NTBRIBGELIB version 1.0.3.0 minimum. because of added cbSize.
            public uint cbSize;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PATH)]
            public string FilePath;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_POINTCLOUDNAME)]
            public string Name;
        };

        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public class CooperationImageData
        {
            // MFC Strucr 用コンストラクタ
            public CooperationImageData()
            {
                // 4 + 520 (path) + 8 × 8 (doubles) gives 588 bytes.
                this.cbSize = (uint)Marshal.SizeOf(typeof(CooperationImageData));
            }
            // defined in NTBridgeLib_struct.h
            // NTBRIBGELIB version 1.0.3.0 minimum. because of added cbSize.
            public uint cbSize;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PATH)]
            public string FilePath;
            /// <summary>
            /// Eight doubles, 64 bytes, laid out in the order Lbx, Lby, Rbx, Rby, Rtx, Rty, Ltx,
            /// Lty. Reordering the declarations reorders the native layout.
            /// </summary>
            public double Lbx;
            public double Lby;
            public double Rbx;
            public double Rby;
            public double Rtx;
            public double Rty;
            public double Ltx;
            public double Lty;
        };

        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public class CooperationCommonFileData
        {
            // MFC Strucr 用コンストラクタ
            public CooperationCommonFileData()
            {
                // 4 + 520 (path) + 512 (title) gives 1036 bytes, the same size as
                // CooperationPointCloudData, so cbSize alone cannot tell the two apart.
                this.cbSize = (uint)Marshal.SizeOf(typeof(CooperationCommonFileData));
            }
            // defined in NTBridgeLib_struct.h
            // NTBRIBGELIB version 1.0.3.0 minimum. because of added cbSize.
            public uint cbSize;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PATH)]
            public string FilePath;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_DOCUMENTTITLE)]
            public string DocumentTitle;
        };

        // defined in NTBridgeLib_struct.h
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public struct SystemTime
        {
            /// <summary>
            /// Same field order and widths as the Win32 SYSTEMTIME: eight 16-bit values, 16 bytes,
            /// with no cbSize field.
            /// </summary>
            public ushort Year;
            public ushort Month;
            /// <summary>
            /// DayOfWeek sits between Month and Day, as in SYSTEMTIME. Filling the fields by
            /// position instead of by name would put the day in the wrong slot.
            /// </summary>
            public ushort DayOfWeek;
            public ushort Day;
            public ushort Hour;
            public ushort Minute;
            public ushort Second;
            public ushort Milliseconds;
        };

        #endregion 構造体


        #region DLL関数

        /// <summary>
        /// The returned IntPtr is the only source of the acsMgr handle in this class. The
        /// declaration does not say how a failure shows up, so any check against IntPtr.Zero is up
        /// to the caller.
        /// </summary>
        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr NTBridge_Initialize();

        /// <summary>
        /// Takes the handle and returns nothing. Nothing in managed code stops acsMgr from being
        /// used after this call, so the caller must keep that order.
        /// </summary>
        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern void NTBridge_Finalize(IntPtr acsMgr);

        /// <summary>
        /// This is the only entry point here that returns int; the rest return long or void. The
        /// StringBuilder goes in and out as a buffer of its current capacity with no length
        /// argument, so the caller must give it enough capacity before the call.
        /// </summary>
        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern int NTBridge_GetLastErrorMessage(IntPtr acsMgr, StringBuilder msg);
        
        /// <summary>
        /// A plain string parameter goes in as a null-terminated UTF-16 copy. Changes the native
        /// side makes to it are not returned.
        /// </summary>
        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern long NTBridge_StoreCurrentRootFolder(IntPtr acsMgr, string rootFolder);

        /// <summary>
        /// The same buffer rule as NTBridge_GetLastErrorMessage applies: the caller fixes the
        /// capacity, and no length travels with the pointer.
        /// </summary>
        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern long NTBridge_GetStoredCurrentRootFolder(IntPtr acsMgr, StringBuilder rootFolder);

        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern long NTBridge_GetDataList(IntPtr acsMgr, string rootFolder);

        /// <summary>
        /// Takes no output argument. Its partner NTBridge_NextData is where a result comes back,
        /// written into a caller-sized StringBuilder.
        /// </summary>
        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern long NTBridge_TopData(IntPtr acsMgr);
 
        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern long NTBridge_NextData(IntPtr acsMgr, StringBuilder dataPath);

        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern void NTBridge_InitData(IntPtr acsMgr);

        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern long NTBridge_GetData(IntPtr acsMgr, string dataPath);
 
        /// <summary>
        /// Gives back a StringBuilder instead of taking a string, so the same capacity rule applies
        /// to dataPath.
        /// </summary>
        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern long NTBridge_AddNewData(IntPtr acsMgr, StringBuilder dataPath);

        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern long NTBridge_UpdateData(IntPtr acsMgr);

        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern long NTBridge_RemoveData(IntPtr acsMgr, string dataPath);

        /// <summary>
        /// [In, Out] copies the managed values in before the call and the native values back after
        /// it. The object must be freshly constructed so that cbSize is already set when the native
        /// side reads it.
        /// </summary>
        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern long NTBridge_GetGenericData(IntPtr acsMgr, [In, Out] CooperationGenericData genericData);

        /// <summary>
        /// Follows the rule given for NTBridge_GetGenericData. A CooperationProjectData built with
        /// its constructor carries cbSize 1676.
        /// </summary>
        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern long NTBridge_GetProjectData(IntPtr acsMgr, [In, Out] CooperationProjectData projectData);

        /// <summary>
        /// Like every Top...Data declaration in this class, it takes only the handle and returns
        /// long. Its matching Next... function takes the object to fill.
        /// </summary>
        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern long NTBridge_TopCadData(IntPtr acsMgr);

        /// <summary>
        /// The same [In, Out] and cbSize rules apply to every Next...Data function below. Reuse of one
        /// object overwrites its fields on each call.
        /// </summary>
        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern long NTBridge_NextCadData(IntPtr acsMgr, [In, Out] CooperationCadData cadData);

        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern long NTBridge_TopRoadData(IntPtr acsMgr);
 
        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern long NTBridge_NextRoadData(IntPtr acsMgr, [In, Out] CooperationRoadData roadData);

        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern long NTBridge_TopSurfaceData(IntPtr acsMgr);
 
        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern long NTBridge_NextSurfaceData(IntPtr acsMgr, [In, Out] CooperationSurfaceData surfaceData);

        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern long NTBridge_TopPointData(IntPtr acsMgr);
 
        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern long NTBridge_NextPointData(IntPtr acsMgr, [In, Out] CooperationPointData pointData);

        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern long NTBridge_TopPointCloudData(IntPtr acsMgr);

        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern long NTBridge_NextPointCloudData(IntPtr acsMgr, [In, Out] CooperationPointCloudData pointCloudData);

        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern long NTBridge_TopImageData(IntPtr acsMgr);

        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern long NTBridge_NextImageData(IntPtr acsMgr, [In, Out] CooperationImageData imageData);

        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern long NTBridge_TopCommonFileData(IntPtr acsMgr);

        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern long NTBridge_NextCommonFileData(IntPtr acsMgr, [In, Out] CooperationCommonFileData commonFileData);

        /// <summary>
        /// Without [In, Out] the class is copied in only, so fields the native side writes during
        /// the call never reach the managed object. cbSize still has to be set, which the
        /// constructor does.
        /// </summary>
        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern void NTBridge_SetGenericData(IntPtr acsMgr, CooperationGenericData genericData);

        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern void NTBridge_SetProjectData(IntPtr acsMgr, CooperationProjectData projectData);

        /// <summary>
        /// Each Init... function takes only the handle and returns void. Each is declared beside an
        /// Add... function taking one object of the matching class, and this pairing repeats for
        /// Road, Surface, Point, PointCloud, Image and CommonFile.
        /// </summary>
        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern void NTBridge_InitCadData(IntPtr acsMgr);

        /// <summary>
        /// Add and Set functions return void, so they give no result code.
        /// </summary>
        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern void NTBridge_AddCadData(IntPtr acsMgr, CooperationCadData cadData);

        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern void NTBridge_InitRoadData(IntPtr acsMgr);

        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern void NTBridge_AddRoadData(IntPtr acsMgr, CooperationRoadData roadData);

        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern void NTBridge_InitSurfaceData(IntPtr acsMgr);

        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern void NTBridge_AddSurfaceData(IntPtr acsMgr, CooperationSurfaceData surfaceData);

        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern void NTBridge_InitPointData(IntPtr acsMgr);

        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern void NTBridge_AddPointData(IntPtr acsMgr, CooperationPointData pointData);

        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern void NTBridge_InitPointCloudData(IntPtr acsMgr);

        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern void NTBridge_AddPointCloudData(IntPtr acsMgr, CooperationPointCloudData pointCloudData);

        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern void NTBridge_InitImageData(IntPtr acsMgr);

        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern void NTBridge_AddImageData(IntPtr acsMgr, CooperationImageData imageData);

        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern void NTBridge_InitCommonFileData(IntPtr acsMgr);

        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern void NTBridge_AddCommonFileData(IntPtr acsMgr, CooperationCommonFileData commonFileData);

        /// <summary>
        /// hwnd and msg are both passed as 32-bit unsigned values. The counterpart
        /// NTBridge_EndObservingDataChange takes only the handle.
        /// </summary>
        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern long NTBridge_BeginObservingDataChange(IntPtr acsMgr, UInt32 hwnd, UInt32 msg);

        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern void NTBridge_EndObservingDataChange(IntPtr acsMgr);

        /// <summary>
        /// SystemTime is a struct, so it is passed by value as 16 bytes and not by pointer, with
        /// DayOfWeek included.
        /// </summary>
        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern long NTBridge_CheckDataChanged(IntPtr acsMgr, SystemTime checkDateTime);

        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern long NTBridge_TopChangedData(IntPtr acsMgr);

        /// <summary>
        /// Returns text through a StringBuilder, like NTBridge_NextData, under the same capacity
        /// rule.
        /// </summary>
        [DllImport("NTBridgeLib.dll", CharSet = CharSet.Unicode)]
        public static extern long NTBridge_NextChangedData(IntPtr acsMgr, StringBuilder dataPath);

        #endregion DLL関数
    }

}
