/*
 * Converts DC and CFG files to CSIB blob files, and merges a CSIB into a CFG file, by writing an
 * argument file and running an external toolbox executable. It also adds CSIB records to the
 * current CSD database, compares them and rewrites them. Most methods read a file into a byte
 * variant array with CreateCSIBfromFile and parse it with a CSIBGeneratorClass. Design extents are
 * turned into geodetic corners through a transformer loaded with the CSIB, for region checks,
 * plane-approximation fitting and geoid subgridding. Failures go into the shared CSErrorState,
 * with dialogs only when ShowCSErrorMessages is set, and methods return false or an empty string
 * rather than throwing.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;

namespace CoordinateSystem.Units
{
    /// <summary>
    /// Every member is static and there is no instance state, so each method works only on its
    /// arguments, on files, registry values and the static fields declared below.
    /// </summary>
    public sealed class CoordinateSystem
    {
        /// <summary>
        /// Number of entries the static constructor fills in ProjInfo. The array is sized from this
        /// constant, so adding a projection type means raising the count and adding a matching pair
        /// of assignments in the constructor together.
        /// </summary>
        public const byte kNProjectionTypes = 21;
        /// <summary>
        /// Table pairing a one-character projection code with a CSD record type, filled once in the
        /// static constructor. The constructor assigns fields straight into slots of a freshly
        /// created array without constructing elements, which only works because TProjInfoRecord is
        /// a value type.
        /// </summary>
        public static TProjInfoRecord[] ProjInfo;

        public const string kGeoidVertAdjustPlaneRestrictionValue = "RestrictGeoidVertAdjustPlaneToDesign";
        public const string kAdjustmentToleranceValue = "AdjustmentTolerance";
        /// <summary>
        /// Default maximum residual for the plane-approximation fit. AdjustmentToleranceValue
        /// starts from it, and createPlaneApprox passes the current value to SetMaxResidual through
        /// RetrieveAdjustmentTolerancesFromRegistry.
        /// </summary>
        public const double kAdjustmentTolerance = 0.003;
        public const ushort kBufferDistance = 1000;
        public const string kBlobFileExtension = ".blb";
        /// <summary>
        /// Extension given to the CSIB files that ConvertDCFileToCSIBFile and
        /// ConvertCFGFileToCSIBFile place in DefaultSaveLocation, replacing the extension of the
        /// source file.
        /// </summary>
        public const string kCSIBFileExtension = ".csib";
        public static double kLatLongPrecision = 4.848132716049383e-10;
        public const ushort display_EN_rec = 2930;
        /// <summary>
        /// Extra line appended to the toolbox argument file when the selected CSIB version is
        /// csib10p50; CombineCSIBFileAndCFGFile also tests whether it is empty to choose between
        /// argument layouts.
        /// </summary>
        public const string kCToolBoxExSupportArg = "/1050CSIB";
        /// <summary>
        /// Extension of the subgridded geoid file that DoGeoidModelSubgridding writes in the CSIB
        /// file's folder, named after the geoid model file.
        /// </summary>
        public const string kSubgriddedGeoidFileExt = ".sgd";
        /// <summary>
        /// Upper limit compared with Subgridder.SubgridSize; a larger generated size makes
        /// DoGeoidModelSubgridding record an oversized-subgrid error and stop before anything is
        /// written.
        /// </summary>
        public const ushort kGeoidModelSubGridSize = 1024;
        public const byte kGeoidModelFileHeaderSize = 146;
        public const byte kGeoidModelFileTrailerSize = 16;

        /// <summary>
        /// Shared error collector written by the methods here on failure; its ShowCSErrorMessages
        /// flag decides whether a dialog accompanies a recorded error. The static constructor
        /// initialises it through InitialiseErrorState.
        /// </summary>
        public static OBDAVIOErrorState CSErrorState;
        /// <summary>
        /// When true, AnyRestrictionOnGeoidVertAdjustPlane returns false, and the design extent is
        /// widened by 1000 on each side: in createPlaneApprox only for large extents, in
        /// TransformExtentFromLocalCoordinatesToWGS84 always.
        /// </summary>
        public static bool UseBufferForDesignExtents = false;
        /// <summary>
        /// Residual limit handed out by RetrieveAdjustmentTolerancesFromRegistry. It starts at
        /// kAdjustmentTolerance and is a public static field, so a change applies to every later
        /// plane approximation in the process.
        /// </summary>
        public static double AdjustmentToleranceValue = kAdjustmentTolerance;

        /// <summary>
        /// Values ValidityCheck writes into a cloned zone-based site record that has a ground scale
        /// factor: the ground scalar becomes 1 and both false offsets become 0.
        /// </summary>
        internal static double DefaultGroundScalar = 1;
        internal static double DefaultFalseOffset = 0;
        /// <summary>
        /// Separation assigned to the constant-separation geoid record created in
        /// createPlaneApprox.
        /// </summary>
        internal static double DefaultGeoidSeparation = 0;
        /// <summary>
        /// Grid layout for plane-approximation sample points: createPlaneApprox starts each axis at
        /// MinGridDivisions intervals and adds one interval at a time until the spacing is no wider
        /// than MaxGridSpacing.
        /// </summary>
        internal static double MaxGridSpacing = 500;
        internal static int MinGridDivisions = 3;

        /// <summary>
        /// File modes passed to TFileStream: FileModeOpenRead when CreateCSIBfromFile loads a CSIB,
        /// FileModeCreate when a rewritten blob or a plane approximation is written to disk.
        /// </summary>
        private const ushort FileModeOpenRead = 0;
        private const ushort FileModeCreate = 65535;
        /// <summary>
        /// Element type passed to VarArrayCreate for the one-dimensional byte array that holds a
        /// whole CSIB blob in memory.
        /// </summary>
        private const ushort VarByte = 17;
        /// <summary>
        /// Root key set on each registry object created in this class before any key is opened.
        /// </summary>
        private const uint HKeyCurrentUser = 2147483649u;
        /// <summary>
        /// Bit tested in a record's Type with a bitwise and; when present, GetRegion and
        /// createPlaneApprox treat the record as a zone record and cast it to IZoneRecord.
        /// </summary>
        private const int ZoneRecordTypeFlag = 2048;
        /// <summary>
        /// Mask tested against a geoid record's Type in GetRegion; it has two bits set, and both
        /// must be present for the geoid to be handled as a grid geoid.
        /// </summary>
        private const int GridGeoidRecordTypeFlag = 1025;
        /// <summary>
        /// EOleSysError codes read by AddCoordSysToCsdDatabase: the first two become
        /// csecSiteNameAlreadyExists and OleErrorDbItemOccupied becomes csecCSAlreadyExists.
        /// OleErrorCSIBSiteUnits is the one write error ValidityCheck still treats as valid.
        /// </summary>
        private const int OleErrorNameOccupied = -2129592298;
        private const int OleErrorShortNameOccupied = 17891356;
        private const int OleErrorDbItemOccupied = -2129592297;
        private const int OleErrorCSIBSiteUnits = 18153498;
        /// <summary>
        /// Success values: Transform results are compared with TransformOK, and LoadCSIB results
        /// with CsibLoadOK; any other value is treated as a failure.
        /// </summary>
        private const Brimeto.Core.Gdtic.TransformationErrorCodes TransformOK = (Brimeto.Core.Gdtic.TransformationErrorCodes)0;
        private const Brimeto.Core.Gdtic.CSIBErrorCodes CsibLoadOK = (Brimeto.Core.Gdtic.CSIBErrorCodes)0;
        /// <summary>
        /// Coordinate types used by every Transform call here: grid northing and easting go in,
        /// geodetic latitude and longitude come out.
        /// </summary>
        private const Brimeto.Core.Gdtic.CoordinateTypes GridCoordinates = (Brimeto.Core.Gdtic.CoordinateTypes)9;
        private const Brimeto.Core.Gdtic.CoordinateTypes GeodeticCoordinates = (Brimeto.Core.Gdtic.CoordinateTypes)1;
        /// <summary>
        /// Byte order set on the generator before each CSIB write, so all blobs written by this
        /// class share one byte order.
        /// </summary>
        private const Brimeto.Core.CSD.csdEndianType CsibByteOrder = (Brimeto.Core.CSD.csdEndianType)2;

        /// <summary>
        /// Fills ProjInfo, then forces the class constructors of the units this code calls, and
        /// initialises CSErrorState last, after all of those constructors have run.
        /// </summary>
        static CoordinateSystem()
        {
            // Codes run from '1' to ';' and then continue from '?' to 'H'; each slot pairs one
            // code with one record type value.
            ProjInfo = new TProjInfoRecord[kNProjectionTypes];
            ProjInfo[0].ProjType = '1';
            ProjInfo[0].ProjName = (Brimeto.Core.CSD.csdRecordTypes)0;
            ProjInfo[1].ProjType = '2';
            ProjInfo[1].ProjName = (Brimeto.Core.CSD.csdRecordTypes)2058;
            ProjInfo[2].ProjType = '3';
            ProjInfo[2].ProjName = (Brimeto.Core.CSD.csdRecordTypes)2062;
            ProjInfo[3].ProjType = '4';
            ProjInfo[3].ProjName = (Brimeto.Core.CSD.csdRecordTypes)2053;
            ProjInfo[4].ProjType = '5';
            ProjInfo[4].ProjName = (Brimeto.Core.CSD.csdRecordTypes)2052;
            ProjInfo[5].ProjType = '6';
            ProjInfo[5].ProjName = (Brimeto.Core.CSD.csdRecordTypes)2066;
            ProjInfo[6].ProjType = '7';
            ProjInfo[6].ProjName = (Brimeto.Core.CSD.csdRecordTypes)2054;
            ProjInfo[7].ProjType = '8';
            ProjInfo[7].ProjName = (Brimeto.Core.CSD.csdRecordTypes)2056;
            ProjInfo[8].ProjType = '9';
            ProjInfo[8].ProjName = (Brimeto.Core.CSD.csdRecordTypes)2050;
            ProjInfo[9].ProjType = ':';
            ProjInfo[9].ProjName = (Brimeto.Core.CSD.csdRecordTypes)2057;
            ProjInfo[10].ProjType = ';';
            ProjInfo[10].ProjName = (Brimeto.Core.CSD.csdRecordTypes)2060;
            ProjInfo[11].ProjType = '?';
            ProjInfo[11].ProjName = (Brimeto.Core.CSD.csdRecordTypes)2056;
            ProjInfo[12].ProjType = '@';
            ProjInfo[12].ProjName = (Brimeto.Core.CSD.csdRecordTypes)2055;
            ProjInfo[13].ProjType = 'A';
            ProjInfo[13].ProjName = (Brimeto.Core.CSD.csdRecordTypes)2059;
            ProjInfo[14].ProjType = 'B';
            ProjInfo[14].ProjName = (Brimeto.Core.CSD.csdRecordTypes)2049;
            ProjInfo[15].ProjType = 'C';
            ProjInfo[15].ProjName = (Brimeto.Core.CSD.csdRecordTypes)2051;
            ProjInfo[16].ProjType = 'D';
            ProjInfo[16].ProjName = (Brimeto.Core.CSD.csdRecordTypes)2063;
            ProjInfo[17].ProjType = 'E';
            ProjInfo[17].ProjName = (Brimeto.Core.CSD.csdRecordTypes)2064;
            ProjInfo[18].ProjType = 'F';
            ProjInfo[18].ProjName = (Brimeto.Core.CSD.csdRecordTypes)2065;
            ProjInfo[19].ProjType = 'G';
            ProjInfo[19].ProjName = (Brimeto.Core.CSD.csdRecordTypes)2068;
            ProjInfo[20].ProjType = 'H';
            ProjInfo[20].ProjName = (Brimeto.Core.CSD.csdRecordTypes)2069;

            // Run class constructors for all used units
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::NativeApi).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::BoundingExtents.Units.BoundingExtents).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::DCdecls.Units.DCdecls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::SVOUtils2.Units.SVOUtils2).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::SVOCoordinateSystemOptions.Units.SVOCoordinateSystemOptions).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Pas_lang.Units.Pas_lang).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Pas_Var.Units.Pas_Var).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::PAS_FILE.Units.PAS_FILE).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Pas_DECL.Units.Pas_DECL).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::PAS_Str.Units.PAS_Str).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::execute.Units.execute).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Registry).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Regstry2.Units.Regstry2).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::miscconv.Units.miscconv).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::LibUtils.Units.LibUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::SVODecls.Units.SVODecls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::SeeThruRegistry.Units.SeeThruRegistry).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ComObj).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::PAS_SYSD.Units.PAS_SYSD).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Math).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::MathLib.Units.MathLib).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::PAS_MATH.Units.PAS_MATH).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::SDRtype.Units.SDRtype).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::CoreErrorCodes.Units.CoreErrorCodes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::CoordinateSystemUtils.Units.CoordinateSystemUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Types).TypeHandle);

            // Initialize OBDAVIOErrorState
            InitialiseErrorState();
        }

        /// <summary>
        /// Reads the SubgridedGeoidFilePersistent flag from the shared key under the current user
        /// root; CombineCSIBFileAndCFGFile keeps the geoid subgrid file only when this returns
        /// true. The key is opened read-only, and any exception while reading leaves the result
        /// false, so a missing key or value means not persistent.
        /// </summary>
        internal static bool ReadSubgridPersistFlag()
        {
            bool persistent = false;
            Borland.Vcl.TRegistry registry = new Borland.Vcl.TRegistry();
            try
            {
                registry.RootKey = Borland.Vcl.THandleHelper.op_Implicit(HKeyCurrentUser);
                try
                {
                    // When the key cannot be opened the read is skipped and false is returned
                    // without an error being recorded.
                    if (registry.OpenKeyReadOnly("SOFTWARE\\Brimeto\\Share"))
                    {
                        persistent = registry.ReadBool("SubgridedGeoidFilePersistent");
                    }
                }
                catch (global::System.Exception E)
                {
                    // The caught exception is stored in System.__n27183e02080b4dd4d85181a9 and
                    // cleared again at once; every handler in this class repeats this pair,
                    // leaving the field null when the handler ends.
                    global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                    global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                }
            }
            finally
            {
                // Free runs in the outer finally, so the registry object is released even when
                // setting RootKey throws outside the inner handler.
                registry.Free();
            }
            return persistent;
        }

        /// <summary>
        /// Produces a CSIB file from a DC file by running the toolbox executable with the
        /// /DCIn_BlobAndConfigOut directive. The DC file is worked on as a copy in TempDir; the
        /// toolbox writes a temporary CSIB and CFG, and on success the CSIB is moved to
        /// DefaultSaveLocation under the DC file's base name with .csib. Returns true only when the
        /// temporary CSIB exists after the run. DefaultSaveLocation and TempDir are joined to file
        /// names by plain concatenation, so both must end with a path separator.
        /// </summary>
        public static bool ConvertDCFileToCSIBFile([Borland.Vcl.TFileName] string DefaultSaveLocation,
            [Borland.Vcl.TFileName] string DCFileName, 
            [Borland.Vcl.TFileName] ref string CSIBFileName, 
            [In][Borland.Vcl.TFileName] string TempDir, 
            string CtoolBoxProgramDir, 
            [In] bool AutomatedTesting, 
            SVOCoordinateSystemOptions.TCSIBVersion UserCSIBVersion)
        {
            bool ConvertDCFileToCSIBFile = default(bool);

            Borland.Delphi.Text Tempf = default(Borland.Delphi.Text);

            try
            {
                // The save folder is created before anything else. CSIBFileName is fixed here, so
                // the caller receives the target name even when conversion later fails.
                Borland.Vcl.Units.SysUtils.ForceDirectories(DefaultSaveLocation);
                CSIBFileName = DefaultSaveLocation + Borland.Vcl.Units.SysUtils.ChangeFileExt(Borland.Vcl.Units.SysUtils.ExtractFileName(DCFileName), kCSIBFileExtension);
                // An older output with the same name is deleted first, so after a failed run no
                // file from an earlier run sits at CSIBFileName.
                if (Borland.Vcl.Units.SysUtils.FileExists(CSIBFileName))
                {
                    Borland.Vcl.Units.SysUtils.DeleteFile(CSIBFileName);
                }
                // Temporary names for the CFG and CSIB the toolbox writes; the folder part is
                // converted to its short form while the file name is kept as returned by
                // GetTempFile.
                string LocalCfgFile = PAS_FILE.Units.PAS_FILE.GetTempFile("", "CFG", ".cfg");
                LocalCfgFile = Borland.Vcl.Units.SysUtils.ExtractShortPathName(Borland.Vcl.Units.SysUtils.ExtractFilePath(LocalCfgFile)) + Borland.Vcl.Units.SysUtils.ExtractFileName(LocalCfgFile);
                // The copy's path is TempDir plus the DC file name. When DCFileName already is
                // that path, compared case-insensitively, no copy is made and the delete after the
                // run is skipped, so the caller's own file is not removed.
                string TmpDCFilename = TempDir + Borland.Vcl.Units.SysUtils.ExtractFileName(DCFileName);
                string LocalCSIBFileName = PAS_FILE.Units.PAS_FILE.GetTempFile("", "CSIB", ".csi");
                LocalCSIBFileName = Borland.Vcl.Units.SysUtils.ExtractShortPathName(Borland.Vcl.Units.SysUtils.ExtractFilePath(LocalCSIBFileName)) + Borland.Vcl.Units.SysUtils.ExtractFileName(LocalCSIBFileName);
                if (!Borland.Vcl.Units.SysUtils.AnsiSameText(TmpDCFilename, DCFileName))
                {
                    if (Borland.Vcl.Units.SysUtils.FileExists(TmpDCFilename))
                    {
                        Borland.Vcl.Units.SysUtils.DeleteFile(TmpDCFilename);
                    }
                    NativeApi.CopyFile(DCFileName, TmpDCFilename, false);
                }
                // Stays empty unless the user chose csib10p50, in which case kCToolBoxExSupportArg
                // becomes the last line of the argument file.
                string CToolBoxExArg = "";
                if (UserCSIBVersion == SVOCoordinateSystemOptions.TCSIBVersion.csib10p50)
                {
                    CToolBoxExArg = kCToolBoxExSupportArg;
                }
                // Folder taken from the short form of the copied file's full path, file name kept
                // in its long form.
                string DCShortPath = Borland.Vcl.Units.SysUtils.ExtractFilePath(Borland.Vcl.Units.SysUtils.ExtractShortPathName(TmpDCFilename)) +
                        Borland.Vcl.Units.SysUtils.ExtractFileName(TmpDCFilename);
                // The argument file has a fixed name in TempDir, also used by
                // ConvertCFGFileToCSIBFile and CombineCSIBFileAndCFGFile; each of them writes it
                // anew before running the toolbox.
                string LocalCTB_Filename = TempDir + "CTB_Args.txt";
                // Tempf is prepared through the runtime helpers before the write; the finally
                // block passes it to __nd73bff9837e11f3bfecdee3e whether or not the write
                // succeeds.
                Borland.Delphi.Units.System.__na044272106ae1f054dd32890(ref Tempf, LocalCTB_Filename);
                Borland.Delphi.Units.System.__n7dd30df0ee08fa2fa5829c2f(Tempf);
                Borland.Delphi.Units.System.__n59b97438b7f5db8dad1b3afd();
                try
                {
                    // The written text is the directive line /DCIn_BlobAndConfigOut, then /dc=,
                    // /cfg= and /blob1= lines with the short DC path and the two temporary names,
                    // then kCToolBoxExSupportArg or an empty string.
                    Tempf.WriteWideString(Borland.Vcl.Units.SysUtils.Format("/DCIn_BlobAndConfigOut\r\n/dc=%s\r\n/cfg=%s\r\n/blob1=%s\r\n%s",new object[]{ 
                                    DCShortPath,
                                    LocalCfgFile,
                                    LocalCSIBFileName,
                                    CToolBoxExArg}), 0).WriteLn();
                    Borland.Delphi.Units.System.__n59b97438b7f5db8dad1b3afd();
                }
                finally
                {
                    Borland.Delphi.Units.System.__nd73bff9837e11f3bfecdee3e(Tempf);
                    Borland.Delphi.Units.System.__n59b97438b7f5db8dad1b3afd();
                }
                // Only the path of the argument file goes on the command line, after the toolbox
                // executable in CtoolBoxProgramDir; both paths are given in short form.
                string CtoolBox_Line = Borland.Vcl.Units.SysUtils.Format(
                            "%s /argsfile=%s",new object[]{ 
                            Borland.Vcl.Units.SysUtils.ExtractShortPathName(global::PAS_Str.Units.PAS_Str.AddBackSlash(CtoolBoxProgramDir) + "CToolBox.exe"),
                            Borland.Vcl.Units.SysUtils.ExtractShortPathName(LocalCTB_Filename)});

                // Both branches run the toolbox through ExecuteNonCancellableExclusiveProcess;
                // under AutomatedTesting it receives the extra argument 10000.
                if (!AutomatedTesting)
                    global::execute.Units.execute.ExecuteNonCancellableExclusiveProcess(CtoolBox_Line);
                else
                    global::execute.Units.execute.ExecuteNonCancellableExclusiveProcess(CtoolBox_Line, 10000);

                // The temporary DC copy is removed right after the run, but only when it really is
                // a copy and not the caller's file.
                if (!Borland.Vcl.Units.SysUtils.AnsiSameText(TmpDCFilename, DCFileName))
                {
                    Borland.Vcl.Units.SysUtils.DeleteFile(TmpDCFilename);
                }
                // Success is judged only by whether the toolbox left the temporary CSIB; no exit
                // status of the process is read here.
                ConvertDCFileToCSIBFile = Borland.Vcl.Units.SysUtils.FileExists(LocalCSIBFileName);
                // The CFG written by /DCIn_BlobAndConfigOut is deleted; only the CSIB result is
                // kept.
                if (Borland.Vcl.Units.SysUtils.FileExists(LocalCfgFile))
                {
                    Borland.Vcl.Units.SysUtils.DeleteFile(LocalCfgFile);
                }
                // On success the temporary CSIB is moved to the name chosen at the start.
                if (ConvertDCFileToCSIBFile)
                {
                    NativeApi.MoveFile(LocalCSIBFileName, CSIBFileName);
                }
                else
                {
                    // On failure the code waits one second and pumps pending window messages, then
                    // records csecCouldNotConvert and, when dialogs are enabled, shows message
                    // 24477 with the DC file name.
                    Borland.Vcl.Units.SysUtils.Sleep(1000);
                    Borland.Vcl.Units.Forms.Application.ProcessMessages();
                    CSErrorState.AddError(OBDAVIOErrorCode.csecCouldNotConvert);
                    if (CSErrorState.ShowCSErrorMessages)
                        Borland.Vcl.Units.Dialogs.MessageDlg(Borland.Vcl.Units.SysUtils.Format(global::Pas_lang.Units.Pas_lang.DVMstr(24477),new object[]{ DCFileName}), (global::Borland.Vcl.TMsgDlgType) 1, (global::Borland.Vcl.TMsgDlgButtons) 4, 0);
                }
            }
            catch (global::System.Exception E)
            {
                // Any exception, for example from copying, writing the argument file or running
                // the toolbox, gives false without an entry in CSErrorState and without a dialog.
                Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                ConvertDCFileToCSIBFile = false;
                Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
            }
            return ConvertDCFileToCSIBFile;

        }

        /// <summary>
        /// Produces a CSIB file from a CFG file with the /CFGIn_BlobOut directive, then files the
        /// CFG into CFGDir and checks the result against the CSD database. The output name is fixed
        /// in CSIBFileName before conversion, as in ConvertDCFileToCSIBFile. After a successful run
        /// the CFG copy in TempDir moves into CFGDir and the temporary CSIB to CSIBFileName; the
        /// result becomes false when CheckCsdForParticularGeoid rejects the new file. Exceptions
        /// give false without a recorded error.
        /// </summary>
        public static bool ConvertCFGFileToCSIBFile([Borland.Vcl.TFileName] string DefaultSaveLocation,
            [Borland.Vcl.TFileName] string CFGFilename,
            [Borland.Vcl.TFileName] ref string CSIBFileName,
            [In][Borland.Vcl.TFileName] string TempDir,
            [In][Borland.Vcl.TFileName] string CFGDir,
            string CtoolBoxProgramDir,
            [In] bool AutomatedTesting,
            SVOCoordinateSystemOptions.TCSIBVersion UserCSIBVersion)
        {
            bool ConvertCFGFileToCSIBFile = default(bool);

            Borland.Delphi.Text Tempf = default(Borland.Delphi.Text);

            try
            {
                Borland.Vcl.Units.SysUtils.ForceDirectories(DefaultSaveLocation);
                // DefaultSaveLocation is joined by concatenation and must end with a separator; an
                // existing file of the same name is removed before the run.
                CSIBFileName = DefaultSaveLocation + Borland.Vcl.Units.SysUtils.ChangeFileExt(Borland.Vcl.Units.SysUtils.ExtractFileName(CFGFilename), kCSIBFileExtension);
                if (Borland.Vcl.Units.SysUtils.FileExists(CSIBFileName))
                {
                    Borland.Vcl.Units.SysUtils.DeleteFile(CSIBFileName);
                }
                string LocalCSIBFileName;
                // Base name of the CFG; after the run it is rebuilt into the file's final path
                // inside CFGDir.
                string LastFName = Borland.Vcl.Units.SysUtils.ExtractFileName(CFGFilename);

                // The CFG is worked on as a copy in TempDir; the toolbox reads that copy, never
                // CFGFilename itself.
                string TmpCFGFileName = TempDir + Borland.Vcl.Units.SysUtils.ExtractFileName(CFGFilename);
                LocalCSIBFileName = PAS_FILE.Units.PAS_FILE.GetTempFile("", "CSIB", ".csi");
                LocalCSIBFileName = Borland.Vcl.Units.SysUtils.ExtractShortPathName(Borland.Vcl.Units.SysUtils.ExtractFilePath(LocalCSIBFileName)) + Borland.Vcl.Units.SysUtils.ExtractFileName(LocalCSIBFileName);
                // A leftover copy in TempDir is deleted only when it is not the caller's own file,
                // compared case-insensitively.
                if ((global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Vcl.Units.SysUtils.AnsiUpperCase(TmpCFGFileName), Borland.Vcl.Units.SysUtils.AnsiUpperCase(CFGFilename)) != 0) &&
                    (Borland.Vcl.Units.SysUtils.FileExists(TmpCFGFileName)))
                {
                    Borland.Vcl.Units.SysUtils.DeleteFile(TmpCFGFileName);
                }
                // Unlike the DC path, the CFG copy is not deleted after the run; on success it is
                // moved into CFGDir instead, and after a failure it stays in TempDir.
                NativeApi.CopyFile(CFGFilename, TmpCFGFileName, false);
                string LocalCTB_Filename = TempDir + "CTB_Args.txt";
                Borland.Delphi.Units.System.__na044272106ae1f054dd32890(ref Tempf, LocalCTB_Filename);
                Borland.Delphi.Units.System.__n7dd30df0ee08fa2fa5829c2f(Tempf);
                Borland.Delphi.Units.System.__n59b97438b7f5db8dad1b3afd();
                try
                {
                    // Written text: /CFGIn_BlobOut, the short path of the CFG copy after /cfg=, an
                    // empty line, then /blob1= with the temporary CSIB name. kCToolBoxExSupportArg
                    // is not written here, so UserCSIBVersion does not change the arguments of
                    // this call.
                    Tempf.WriteWideString(Borland.Vcl.Units.SysUtils.Format(
                            "/CFGIn_BlobOut\r\n/cfg=%s\r\n\r\n/blob1=%s",new object[]{ 
                            Borland.Vcl.Units.SysUtils.ExtractShortPathName(TmpCFGFileName), LocalCSIBFileName}), 0).WriteLn();
                    Borland.Delphi.Units.System.__n59b97438b7f5db8dad1b3afd();
                }
                finally
                {
                    Borland.Delphi.Units.System.__nd73bff9837e11f3bfecdee3e(Tempf);
                    Borland.Delphi.Units.System.__n59b97438b7f5db8dad1b3afd();
                }
                // Command line with the executable in CtoolBoxProgramDir and the argument file,
                // both in short form; all directives travel through the argument file.
                string CtoolBox_Line = Borland.Vcl.Units.SysUtils.Format(
                            "%s /argsfile=%s",new object[]{ 
                            Borland.Vcl.Units.SysUtils.ExtractShortPathName(global::PAS_Str.Units.PAS_Str.AddBackSlash(CtoolBoxProgramDir) + "CToolBox.exe"),
                            Borland.Vcl.Units.SysUtils.ExtractShortPathName(LocalCTB_Filename)});
                // As in ConvertDCFileToCSIBFile, AutomatedTesting only adds the extra argument
                // 10000 to the process call.
                if (!AutomatedTesting)
                    global::execute.Units.execute.ExecuteNonCancellableExclusiveProcess(CtoolBox_Line);
                else
                    global::execute.Units.execute.ExecuteNonCancellableExclusiveProcess(CtoolBox_Line, 10000);
                // Success is whether the temporary CSIB exists after the run.
                ConvertCFGFileToCSIBFile = Borland.Vcl.Units.SysUtils.FileExists(LocalCSIBFileName);
                LastFName = Borland.Vcl.Units.SysUtils.ExtractFileName(CFGFilename);
                // CFGDir is created before the move even when conversion failed; LastFName becomes
                // CFGDir with a backslash added by AddBackSlash, followed by the CFG's base name.
                Borland.Vcl.Units.SysUtils.ForceDirectories(CFGDir);
                LastFName = global::PAS_Str.Units.PAS_Str.AddBackSlash(CFGDir) + LastFName;
                if (Borland.Vcl.Units.SysUtils.FileExists(TmpCFGFileName))
                {
                    if (ConvertCFGFileToCSIBFile)
                    {
                        // The CFG copy moves into CFGDir only after a successful conversion.
                        NativeApi.MoveFile(TmpCFGFileName, LastFName);
                    }
                }
                if (ConvertCFGFileToCSIBFile)
                {
                    // The temporary CSIB takes the final name chosen at the start.
                    NativeApi.MoveFile(LocalCSIBFileName, CSIBFileName);
                }
                else
                {
                    // Same failure handling as the DC conversion: a one-second wait, pumped
                    // messages, csecCouldNotConvert and, when enabled, message 24477 naming the
                    // CFG file.
                    Borland.Vcl.Units.SysUtils.Sleep(1000);
                    Borland.Vcl.Units.Forms.Application.ProcessMessages();
                    CSErrorState.AddError(OBDAVIOErrorCode.csecCouldNotConvert);
                    if (CSErrorState.ShowCSErrorMessages)
                        Borland.Vcl.Units.Dialogs.MessageDlg(Borland.Vcl.Units.SysUtils.Format(global::Pas_lang.Units.Pas_lang.DVMstr(24477),new object[]{ CFGFilename}), (global::Borland.Vcl.TMsgDlgType) 1, (global::Borland.Vcl.TMsgDlgButtons) 4, 0);
                }
                // The geoid check runs only when a CSIB reached its final place. A geoid missing
                // from the database, or differing from the database's geoid of that name, records
                // csecCouldNotImport and turns the result false, while the CSIB and the moved CFG
                // are left where they are.
                if (Borland.Vcl.Units.SysUtils.FileExists(CSIBFileName))
                {
                    if (!CheckCsdForParticularGeoid(CSIBFileName))
                    {
                        Borland.Vcl.Units.SysUtils.Sleep(1000);
                        Borland.Vcl.Units.Forms.Application.ProcessMessages();
                        CSErrorState.AddError(OBDAVIOErrorCode.csecCouldNotImport);
                        if (CSErrorState.ShowCSErrorMessages)
                            Borland.Vcl.Units.Dialogs.MessageDlg(Borland.Vcl.Units.SysUtils.Format(global::Pas_lang.Units.Pas_lang.DVMstr(24478),new object[]{ CFGFilename}), (global::Borland.Vcl.TMsgDlgType) 1, (global::Borland.Vcl.TMsgDlgButtons) 4, 0);
                        ConvertCFGFileToCSIBFile = false;
                    }
                }
            }
            catch (global::System.Exception E)
            {
                Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                ConvertCFGFileToCSIBFile = false;
                Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
            }
            return ConvertCFGFileToCSIBFile;
        }

        /// <summary>
        /// Loads a whole file into a variant byte array indexed from 0 to size minus 1, the form
        /// that CSIBGeneratorClass.Read and LoadCSIB receive throughout this class. Bytes are read
        /// one at a time until Position reaches Size. The stream is opened before the try block, so
        /// an error opening the file reaches the caller; every caller in this class wraps the call
        /// in its own handler.
        /// </summary>
        [return: Borland.Vcl.OleVariant]
        public static object CreateCSIBfromFile([Borland.Vcl.TFileName] string CSIBFilename)
        {
            Borland.Vcl.TFileStream f = new Borland.Vcl.TFileStream(CSIBFilename, FileModeOpenRead);

            int i = default(int);
            object VArray;
            object Result = Borland.Vcl.Units.Variants.Null();
            int FileSize = default(int);
            byte b = default(byte);
            
            try
            {
                // The screen cursor is changed for the read and set back to 0 in the finally
                // block, also when reading throws.
                Borland.Vcl.Units.Forms.Screen.Cursor = (Borland.Vcl.TCursor) ((short)-11);
                // Size is cast to int and gives the upper array bound; a 10-byte file gives bounds
                // 0 to 9.
                FileSize = (int) (f.Size);
                VArray = Borland.Vcl.Units.Variants.VarArrayCreate(new int[] { 0, FileSize - 1 }, VarByte);
                i = 0;
                f.Position = 0;
                // i tracks the array index in step with the stream position, each pass reading one
                // byte into slot i.
                while (f.Position < f.Size)
                {
                    f.ReadBuffer(ref b, 1);
                    Borland.Vcl.OleVariantHelper.set_Items(VArray, new int[] { i }, b);
                    i++;
                }
                Result = VArray;
            }
            finally
            {
                // The stream is freed in finally whether or not the read finished.
                f.Free();
                Borland.Vcl.Units.Forms.Screen.Cursor = (Borland.Vcl.TCursor) ((short)0);
            }
            return Result;
            
        }

        /// <summary>
        /// Turns a CSD result code into true for zero and false otherwise, recording an error for
        /// any non-zero code. An empty CoordSysName records csecFailedAddingImportedCS with message
        /// 24769; a non-empty name records csecFailedAddingCS and puts the name into message 24770.
        /// A dialog needs both ShowCSErrorMessages and the caller's ShowMessageFlag.
        /// </summary>
        internal static bool ReportAddCoordSysError([In] ref SetFlag ShowMessageFlag, int coreResult, string CoordSysName)
        {
            bool ReportAddCoordSysError = true;
            if (coreResult != 0)
            {
                ReportAddCoordSysError = false;
                if (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(CoordSysName, "") == 0)
                {
                    CSErrorState.AddError(OBDAVIOErrorCode.csecFailedAddingImportedCS);
                    if ((CSErrorState.ShowCSErrorMessages) && ShowMessageFlag.IsSet)
                    {
                        Borland.Vcl.Units.Dialogs.MessageDlg(Pas_lang.Units.Pas_lang.DVMstr(24769), global::Borland.Vcl.TMsgDlgType.mtError, (global::Borland.Vcl.TMsgDlgButtons)4, 0);
                    }
                }
                else
                {
                    CSErrorState.AddError(OBDAVIOErrorCode.csecFailedAddingCS);
                    if ((CSErrorState.ShowCSErrorMessages) && ShowMessageFlag.IsSet)
                    {
                        Borland.Vcl.Units.Dialogs.MessageDlg(Pas_lang.Units.Pas_lang.FormatMsg(Pas_lang.Units.Pas_lang.DVMstr(24770), new string[] { CoordSysName }), (global::Borland.Vcl.TMsgDlgType)1, (global::Borland.Vcl.TMsgDlgButtons)4, 0);
                    }
                }
            }
            return ReportAddCoordSysError;
        }

        /// <summary>
        /// Adds the record held in a CSIB file to the CSD database named by CSDRegistryClass: the
        /// file is parsed, a site record is renamed, the record is added with CreateRecordRename
        /// and the database is saved with SafeWrite. Returns true only after that sequence passes.
        /// Name clashes reported as OLE errors become csecSiteNameAlreadyExists or
        /// csecCSAlreadyExists, and showAMessage decides whether those and the
        /// ReportAddCoordSysError dialogs appear.
        /// </summary>
        public static bool AddCoordSysToCsdDatabase([In, TFileName] string CoordSysfile, [In] bool showAMessage = false, [In, TFileName] string SiteName = "")
        {
            bool AddCoordSysToCsdDatabase = false;
            Brimeto.Core.CSD.ICreateRecord DbAsCreateRecord = default(Brimeto.Core.CSD.ICreateRecord);
            string NewCSName = "";
            Brimeto.Core.CSD.IDatabaseSafeWriter DbSafeWriter = default(Brimeto.Core.CSD.IDatabaseSafeWriter);
            Brimeto.Core.CSD.ISiteRecord NewSite = default(Brimeto.Core.CSD.ISiteRecord);
            AddCoordSysToCsdDatabase = false;
            // ShowMessageFlag carries showAMessage into ReportAddCoordSysError and the name-clash
            // dialogs; the file-read dialog below does not look at it.
            SetFlag ShowMessageFlag = new SetFlag();
            ShowMessageFlag.IsSet = showAMessage;
            try
            {
                object NewCoordSys;
                Brimeto.Core.CSD.ICSIB2 GeneralCSIB = new Brimeto.Core.CSD.CSIBGeneratorClass();
                Brimeto.Core.CSD.IRecord RecordPtr = null;
                Brimeto.Core.CSD.IDatabase TheDatabase;
                Brimeto.Core.CSD.IDatabaseReader TheReader = new Brimeto.Core.CSD.WorkAreaDatabaseClass();
                Brimeto.Core.CSD.ICSDRegistry CSDregistry = new Brimeto.Core.CSD.CSDRegistryClass();
                try
                {
                    // The file is read and parsed first; a parse that yields no record returns
                    // false without recording an error.
                    NewCoordSys = CoordinateSystem.CreateCSIBfromFile(CoordSysfile);
                    RecordPtr = GeneralCSIB.Read(NewCoordSys);
                    if (RecordPtr == null)
                    {
                        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                        return AddCoordSysToCsdDatabase;
                    }
                    NewCSName = RecordPtr.Name;
                }
                catch (global::System.Exception E)
                {
                    // Failure to read or parse the file records csecErrorOpeningDB and shows
                    // message 24435 whenever ShowCSErrorMessages is set, whatever showAMessage
                    // says.
                    global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                    CSErrorState.AddError(OBDAVIOErrorCode.csecErrorOpeningDB);
                    if (CSErrorState.ShowCSErrorMessages)
                    {
                        Borland.Vcl.Units.Dialogs.MessageDlg(Pas_lang.Units.Pas_lang.DVMstr(24435), global::Borland.Vcl.TMsgDlgType.mtError, (global::Borland.Vcl.TMsgDlgButtons)4, 0);
                    }
                    global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                    return AddCoordSysToCsdDatabase;
                }
                // The same WorkAreaDatabaseClass object reads the database here and later serves
                // as the safe writer that saves it.
                string CSDfile = CSDregistry.CurrentCSDPath;
                TheDatabase = TheReader.Read(CSDfile);
                if (RecordPtr is Brimeto.Core.CSD.ISiteRecord)
                {
                    NewSite = (Brimeto.Core.CSD.ISiteRecord)RecordPtr;
                }
                // A database that could not be read is reported through ReportAddCoordSysError
                // with -1, which always records an error because the code is non-zero.
                if (TheDatabase == null)
                {
                    ReportAddCoordSysError(ref ShowMessageFlag, -1, NewCSName);
                    global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                    return AddCoordSysToCsdDatabase;
                }
                // Only site records are renamed. Example: CoordSysfile C:\Sites\North.csib with an
                // empty SiteName sets both Name and ShortName to North.
                if (NewSite != null)
                {
                    string theName = "";
                    if (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(SiteName, "") == 0)
                    {
                        theName = Borland.Vcl.Units.SysUtils.ChangeFileExt(Borland.Vcl.Units.SysUtils.ExtractFileName(CoordSysfile), "");
                    }
                    else
                    {
                        theName = SiteName;
                    }
                    NewSite.Name = theName;
                    NewSite.ShortName = theName;
                }
                // The database must support ICreateRecord; otherwise false is returned with
                // nothing recorded.
                if (RecordPtr != null)
                {
                    if (TheDatabase is Brimeto.Core.CSD.ICreateRecord)
                    {
                        DbAsCreateRecord = (Brimeto.Core.CSD.ICreateRecord)TheDatabase;
                    }
                    if (DbAsCreateRecord == null)
                    {
                        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                        return AddCoordSysToCsdDatabase;
                    }
                }
                else
                {
                    global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                    return AddCoordSysToCsdDatabase;
                }
                if (DbAsCreateRecord != null)
                {
                    try
                    {
                        // CreateRecordRename adds the record; OLE errors it raises are sorted by
                        // ErrorCode below, and any other exception returns false with nothing
                        // recorded.
                        DbAsCreateRecord.CreateRecordRename(RecordPtr);
                    }
                    catch (Borland.Vcl.EOleSysError E)
                    {
                        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                        Borland.Vcl.EOleSysError EOleError = E;
                        // Both name codes lead to the same site-name error and warning dialog
                        // 25513.
                        if ((EOleError.ErrorCode == OleErrorNameOccupied) || (EOleError.ErrorCode == OleErrorShortNameOccupied))
                        {
                            CSErrorState.AddError(OBDAVIOErrorCode.csecSiteNameAlreadyExists);
                            if ((CSErrorState.ShowCSErrorMessages) & ShowMessageFlag.IsSet)
                            {
                                Borland.Vcl.Units.Dialogs.MessageDlg(Pas_lang.Units.Pas_lang.DVMstr(25513), Borland.Vcl.TMsgDlgType.mtWarning, (global::Borland.Vcl.TMsgDlgButtons)4, 0);
                            }
                            global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                            return AddCoordSysToCsdDatabase;
                        }
                        else if (EOleError.ErrorCode == OleErrorDbItemOccupied)
                        {
                            // The record already present in the database leads to
                            // csecCSAlreadyExists and warning dialog 25514.
                            CSErrorState.AddError(OBDAVIOErrorCode.csecCSAlreadyExists);
                            if ((CSErrorState.ShowCSErrorMessages) & ShowMessageFlag.IsSet)
                            {
                                Borland.Vcl.Units.Dialogs.MessageDlg(Pas_lang.Units.Pas_lang.DVMstr(25514), Borland.Vcl.TMsgDlgType.mtWarning, (global::Borland.Vcl.TMsgDlgButtons)4, 0);
                            }
                            global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                            return AddCoordSysToCsdDatabase;
                        }
                        else
                        {
                            // Any other OLE code goes through ReportAddCoordSysError with an empty
                            // name and records csecFailedAddingImportedCS; only an ErrorCode of 0
                            // lets execution continue to the save.
                            if (!ReportAddCoordSysError(ref ShowMessageFlag, EOleError.ErrorCode, ""))
                            {
                                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                                return AddCoordSysToCsdDatabase;
                            }
                        }
                        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                    }
                    catch (global::System.Exception E)
                    {
                        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                        return AddCoordSysToCsdDatabase;
                    }
                }
                // Saving needs the reader to implement IDatabaseSafeWriter as well; when it does
                // not, the save step is skipped and the method still returns true.
                if (TheReader is Brimeto.Core.CSD.IDatabaseSafeWriter)
                {
                    DbSafeWriter = (Brimeto.Core.CSD.IDatabaseSafeWriter)TheReader;
                }
                if (DbSafeWriter != null)
                {
                    try
                    {
                        // TheDatabase is passed through an as-cast to Database, so an object of
                        // another class arrives at SafeWrite as null.
                        DbSafeWriter.SafeWrite(TheDatabase as Brimeto.Core.CSD.Database);
                    }
                    catch (Borland.Vcl.EOleSysError E)
                    {
                        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                        Borland.Vcl.EOleSysError EOleError = E;
                        // An OLE failure while saving is reported with the record's name, and any
                        // non-zero code returns false.
                        if (!ReportAddCoordSysError(ref ShowMessageFlag, EOleError.ErrorCode, NewCSName))
                        {
                            global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                            return AddCoordSysToCsdDatabase;
                        }
                        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                    }
                }
                AddCoordSysToCsdDatabase = true;
            }
            catch (global::System.Exception E)
            {
                // Any other exception, for example from reading the database, is reported with -1
                // and the record name and gives false.
                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                ReportAddCoordSysError(ref ShowMessageFlag, -1, NewCSName);
                AddCoordSysToCsdDatabase = false;
                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
            }
            return AddCoordSysToCsdDatabase;
        }

        /// <summary>
        /// Writes a latitude/longitude box onto a record that implements IAreaRecord and marks the
        /// area valid. Returns false for a null record, for one without IAreaRecord, or when a
        /// property setter throws; the values are written as given.
        /// </summary>
        public static bool PutExtentsOfGeoid(Brimeto.Core.CSD.IRecord RecordPtr, double MinLat, double MinLong, double MaxLat, double MaxLong)
        {
            bool PutExtentsOfGeoid = false;
            if (RecordPtr != null)
            {
                Brimeto.Core.CSD.IAreaRecord AreaPtr = null;
                if (RecordPtr is Brimeto.Core.CSD.IAreaRecord)
                {
                    AreaPtr = (Brimeto.Core.CSD.IAreaRecord)RecordPtr;
                }
                if (AreaPtr != null)
                {
                    try
                    {
                        AreaPtr.MinimumLatitude = MinLat;
                        AreaPtr.MinimumLongitude = MinLong;
                        AreaPtr.MaximumLatitude = MaxLat;
                        AreaPtr.MaximumLongitude = MaxLong;
                        // IsValid is set last, so a setter that throws earlier leaves the flag as
                        // it was.
                        AreaPtr.IsValid = true;
                    }
                    catch (global::System.Exception E)
                    {
                        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                        return PutExtentsOfGeoid;
                    }
                    PutExtentsOfGeoid = true;
                }
            }
            return PutExtentsOfGeoid;
        }

        /// <summary>
        /// Finds the latitude/longitude extent a record covers and stores it on the record through
        /// PutExtentsOfGeoid. A zone record takes the extent of the matching zone in the CSD
        /// database's zone groups; other records take the native boundaries of their grid geoid
        /// file in the geo data directory. Returns false when the CSD file is missing, the record
        /// has no usable grid geoid, the grid wraps, a lookup throws or storing fails.
        /// checkValidRegion and createPlaneApprox use the result as a gate.
        /// </summary>
        public static bool GetRegion(Brimeto.Core.CSD.IRecord RecordPtr)
        {
            bool GetRegion = false;
            double MinLat = 0, MinLong = 0, MaxLat = 0, MaxLong = 0;

            Brimeto.Core.CSD.IDatabase TheDatabase;
            Brimeto.Core.CSD.csdRecordTypes Rtype;

            Brimeto.Core.CSD.IZoneGroupRecord zoneGrpPtr = null;
            Brimeto.Core.CSD.IZoneGroupRecord ZoneGroupPtr = null;
            Brimeto.Core.CSD.IAreaRecord AreaPtr = null;
            string ZoneGroupName = null;
            Brimeto.Core.CSD.IDatabaseReader Reader = new Brimeto.Core.CSD.WorkAreaDatabaseClass();
            Brimeto.Core.CSD.ICSDRegistry CSDRegistry = new Brimeto.Core.CSD.CSDRegistryClass();
            string CurrentCSDPath = CSDRegistry.CurrentCSDPath;
            // The backup name is the CSD path with .bak and is only used in the hint shown when
            // the CSD file is missing.
            string backUpFileName = Borland.Vcl.Units.SysUtils.ChangeFileExt(CurrentCSDPath, ".bak");
            if (Borland.Vcl.Units.SysUtils.FileExists(CurrentCSDPath))
            {
                TheDatabase = Reader.Read(CurrentCSDPath);
            }
            else
            {
                CSErrorState.AddError(OBDAVIOErrorCode.csecCSFileDoesNotExist);
                if (CSErrorState.ShowCSErrorMessages)
                {
                    // These two messages are literal English strings rather than DVMstr entries;
                    // the rename hint appears only when the backup file exists.
                    Borland.Vcl.Units.Dialogs.MessageDlg(Pas_lang.Units.Pas_lang.FormatMsg("Coordinate system manager file %1 does not exist.",
                        new string[] { CurrentCSDPath }), (global::Borland.Vcl.TMsgDlgType)1, (global::Borland.Vcl.TMsgDlgButtons)4, 0);
                    if (Borland.Vcl.Units.SysUtils.FileExists(backUpFileName))
                    {
                        Borland.Vcl.Units.Dialogs.MessageDlg(Pas_lang.Units.Pas_lang.FormatMsg("Rename backup file %1 to %2.",
                                                new string[] { backUpFileName, Borland.Vcl.Units.SysUtils.ExtractFileName(CurrentCSDPath) }), (global::Borland.Vcl.TMsgDlgType)1, (global::Borland.Vcl.TMsgDlgButtons)4, 0);
                    }
                }
                return GetRegion;
            }
            // The grid file wrapper is used only on the grid-geoid path below.
            Brimeto.Core.CSD.IGridFileWrapper GridFilePtr = new Brimeto.Core.CSD.GridFileWrapperClass();
            Rtype = RecordPtr.Type;
            // Example: a Type whose bits include 2048 takes the zone path, whatever its other bits
            // are.
            if (((int)Rtype & ZoneRecordTypeFlag) == ZoneRecordTypeFlag)
            {
                // Direct cast before the try block: a record with the zone bit that does not
                // implement IZoneRecord throws out of this method to the caller.
                Brimeto.Core.CSD.IZoneRecord zoneRecord = (Brimeto.Core.CSD.IZoneRecord)RecordPtr;
                try
                {
                    if (zoneRecord != null)
                        zoneGrpPtr = zoneRecord.Group;
                    if (zoneGrpPtr != null)
                        ZoneGroupName = zoneGrpPtr.Name;
                    // The zone is looked up again by group name and zone name in the database, so
                    // the area stored on the database's own zone record is what is returned.
                    Brimeto.Core.CSD.IRecordCollection ZoneGroupCollectionPtr = TheDatabase.ZoneGroups;
                    Brimeto.Core.CSD.IRecord ZoneGroupRecord = ZoneGroupCollectionPtr.Item(ZoneGroupName);
                    if (ZoneGroupRecord is Brimeto.Core.CSD.IZoneGroupRecord)
                    {
                        ZoneGroupPtr = (Brimeto.Core.CSD.IZoneGroupRecord)ZoneGroupRecord;
                    }
                    string ZoneName = RecordPtr.Name;
                    Brimeto.Core.CSD.IRecordCollection ZonesCollectionPtr = ZoneGroupPtr.Zones;
                    Brimeto.Core.CSD.IRecord ZoneItem = ZonesCollectionPtr.Item(ZoneName);
                    if (ZoneItem is Brimeto.Core.CSD.IAreaRecord)
                    {
                        AreaPtr = (Brimeto.Core.CSD.IAreaRecord)ZoneItem;
                    }
                    // The four bounds are read together; a missing group, zone or area makes one
                    // of these calls throw, and the handler turns that into false.
                    MinLat = AreaPtr.MinimumLatitude;
                    MaxLat = AreaPtr.MaximumLatitude;
                    MinLong = AreaPtr.MinimumLongitude;
                    MaxLong = AreaPtr.MaximumLongitude;
                }
                catch (global::System.Exception E)
                {
                    global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                    global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                    return GetRegion;
                }
            }
            else
            {
                // Records that are not zones must be coordinate system records with a grid geoid;
                // every other shape returns false below.
                Brimeto.Core.CSD.ICoordinateSystemRecord CoordinateSystemPtr = null;
                Brimeto.Core.CSD.IGridGeoidRecord csibGeoidPtr = null;
                
                if (RecordPtr is Brimeto.Core.CSD.ICoordinateSystemRecord)
                {
                    CoordinateSystemPtr = (Brimeto.Core.CSD.ICoordinateSystemRecord)RecordPtr;
                }

                Brimeto.Core.CSD.IGeoidRecord GeoidPtr = CoordinateSystemPtr.Geoid;

                if (GeoidPtr != null)
                {
                    Rtype = GeoidPtr.Type;
                    // Both bits of GridGeoidRecordTypeFlag must be set; a Type missing either bit
                    // returns false.
                    if (((int)Rtype & GridGeoidRecordTypeFlag) != GridGeoidRecordTypeFlag)
                    {
                        return GetRegion;
                    }

                    if (GeoidPtr is Brimeto.Core.CSD.IGridGeoidRecord)
                    {
                        csibGeoidPtr = (Brimeto.Core.CSD.IGridGeoidRecord)GeoidPtr;
                    }
                    if (csibGeoidPtr == null)
                    {
                        return GetRegion;
                    }
                }
                else
                {
                    return GetRegion;
                }

                string gridFileName = null;
                if (csibGeoidPtr != null)
                {
                    gridFileName = csibGeoidPtr.GridFileName;
                    // A grid geoid without a file name has no boundaries to read.
                    if (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(gridFileName, "") == 0)
                    {
                        return GetRegion;
                    }
                }

                string dataDirectory = null;
                // The grid file is located under the CurrentGeoDataDirectory registry value; an
                // empty or missing value returns false.
                GetGeoDataDirectory(ref dataDirectory);

                if (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(dataDirectory, "") == 0)
                {
                    return GetRegion;
                }

                // dataDirectory is reused to hold the full path of the grid file.
                dataDirectory = global::PAS_Str.Units.PAS_Str.AddBackSlash(dataDirectory) + gridFileName;
                try
                {
                    // A path the wrapper rejects with an exception gives false.
                    GridFilePtr.PutFilePath(dataDirectory);
                }
                catch (global::System.Exception E)
                {
                    global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                    global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                    return GetRegion;
                }

                // A grid that wraps is not given explicit extents, and the method returns false.
                if (GridFilePtr.GetIsGridWrapped())
                {
                    return GetRegion;
                }

                // GetNativeGridBoundaries returns the maximum longitude and fills the other three
                // bounds through out parameters.
                MaxLong = GridFilePtr.GetNativeGridBoundaries(out MinLat, out MinLong, out MaxLat);

            }
            // True without storing anything when any bound is nullreal or all four are zero;
            // otherwise the bounds are stored and PutExtentsOfGeoid's result decides. Example:
            // bounds 0, 0, 0, 0 give true and leave the record unchanged.
            if (((MinLat == Pas_DECL.Units.Pas_DECL.nullreal) ||
                (MinLong == Pas_DECL.Units.Pas_DECL.nullreal) ||
                (MaxLat == Pas_DECL.Units.Pas_DECL.nullreal) ||
                (MaxLong == Pas_DECL.Units.Pas_DECL.nullreal)) ||
                ((((MinLat == 0) && (MinLong == 0)) && (MaxLat == 0)) && (MaxLong == 0)) ||
                (PutExtentsOfGeoid(RecordPtr, MinLat, MinLong, MaxLat, MaxLong)))
            {
                GetRegion = true;
            }
            return GetRegion;
        }

        /// <summary>
        /// Builds a CFG file from a CSIB by running the toolbox with /BlobsAndCFGsIn_CFGOut on a
        /// temporary copy, adding a plane-approximation CSIB or a geoid subgrid when the CSIB has a
        /// geoid, and BP3D.cfg from the executable's folder when IsBladeproExport is set. Returns
        /// TempDir plus the CSIB's base name with .cfg, or an empty string on any failure.
        /// Temporary files are deleted in finally, the subgrid unless ReadSubgridPersistFlag is
        /// set. SetLastOpCancelled is cleared first and only createPlaneApprox sets it.
        /// </summary>
        [return: TFileName]
        public static string CombineCSIBFileAndCFGFile([TFileName] string CSIBFileName, 
            bool IsBladeproExport, 
            [In][TFileName] string TempDir, 
            [In][TFileName] string CFGDir, 
            [In][TFileName] string ReportsLoc, 
            [In] bool CurrentProjectAssigned, 
            [In] string TheSubsetName, 
            [In] BoundingExtents.T3DBoundingWorldExtent BoundingExt, 
            ref bool SetLastOpCancelled, 
            string CtoolBoxProgramDir, 
            SVOCoordinateSystemOptions.TSVOCoordinateSystemOptions CSOptions)
        {
            string CombineCSIBFileAndCFGFile = null;
            string tempDCfilename = null;
            string temp_CSIBFileName = null;
            string cLocalCTBArgs = null;
            string GeoidSubgridFile = null;

            try
            {
                try
                {
                    bool Found;
                    CombineCSIBFileAndCFGFile = "";
                    SetLastOpCancelled = false;
                    // TempDir is created and then joined to names by concatenation, so it must end
                    // with a separator.
                    Borland.Vcl.Units.SysUtils.ForceDirectories(TempDir);
                    string RetTmpCFGFilePath = TempDir;
                    string PlaneApproxFileName = "";
                    string TmpCSIBFile;
                    string Bladepro_3DCFGFilename = "";
                    // Path returned to the caller; the toolbox writes tempDCfilename and the
                    // result is copied here after the run.
                    string TmpCFGFile = RetTmpCFGFilePath + Borland.Vcl.Units.SysUtils.ChangeFileExt(Borland.Vcl.Units.SysUtils.ExtractFileName(CSIBFileName), ".cfg");
                    // Toolbox output path: short form of TempDir plus tmpCFG.cfg. A leftover from
                    // an earlier run is deleted, so its presence after the run shows that this run
                    // wrote it.
                    tempDCfilename = PAS_Str.Units.PAS_Str.AddBackSlash(Borland.Vcl.Units.SysUtils.ExtractShortPathName(TempDir))
                                             + "tmpCFG.cfg";
                    if (Borland.Vcl.Units.SysUtils.FileExists(tempDCfilename))
                    {
                        Borland.Vcl.Units.SysUtils.DeleteFile(tempDCfilename);
                    }
                    // A null or empty CtoolBoxProgramDir falls back to GetCtoolBoxProgramDir.
                    if ((CtoolBoxProgramDir == null) || (CtoolBoxProgramDir.Length < 1))
                    {
                        CtoolBoxProgramDir = SVOUtils2.Units.SVOUtils2.GetCtoolBoxProgramDir();
                    }

                    TmpCSIBFile = "";
                    // All later steps work on this copy: createPlaneApprox rewrites its input file
                    // in place and EmptyPointPairsCollection is given this path, so CSIBFileName
                    // itself is only read.
                    temp_CSIBFileName = TempDir + "tmpCSIB.csib";

                    // only delete the old copy if source/target are different
                    if ((global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Vcl.Units.SysUtils.AnsiUpperCase(temp_CSIBFileName), Borland.Vcl.Units.SysUtils.AnsiUpperCase(CSIBFileName)) != 0) && 
                         (Borland.Vcl.Units.SysUtils.FileExists(temp_CSIBFileName))) 
                    {
                        Borland.Vcl.Units.SysUtils.DeleteFile(temp_CSIBFileName);
                    }
                    NativeApi.CopyFile(CSIBFileName, temp_CSIBFileName, false);

                    // With a geoid the CSIB is combined either with a geoid subgrid, for csib10p50
                    // with EmbedGeoidModel set, or with a plane approximation; without a geoid
                    // only the region is checked.
                    Found = CSIBHasGeoid(temp_CSIBFileName);

                    if (Found)
                    {
                        if ((CSOptions.CSIBVersion == SVOCoordinateSystemOptions.TCSIBVersion.csib10p50) && CSOptions.EmbedGeoidModel)
                        {
                            GeoidSubgridFile = "";
                            // Subgridding must both succeed and name a file; either failure
                            // returns an empty string, with the errors recorded inside
                            // DoGeoidModelSubgridding.
                            if (!DoGeoidModelSubgridding(temp_CSIBFileName, BoundingExt, TheSubsetName, out GeoidSubgridFile))
                            {
                                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                                return CombineCSIBFileAndCFGFile;
                            }
                            if (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(GeoidSubgridFile, "") == 0)
                            {
                                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                                return CombineCSIBFileAndCFGFile;
                            }
                        }
                        else
                        {
                            // createPlaneApprox writes TempDir + "PA" + the temporary CSIB's name;
                            // the next line repeats that formula, so the two must change together.
                            if (!createPlaneApprox(temp_CSIBFileName, TempDir, ReportsLoc, CurrentProjectAssigned, TheSubsetName, BoundingExt, ref SetLastOpCancelled, CSOptions.CSIBVersion))
                            {
                                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                                return CombineCSIBFileAndCFGFile;
                            }
                            PlaneApproxFileName = TempDir + "PA" + Borland.Vcl.Units.SysUtils.ExtractFileName(temp_CSIBFileName);
                        }
                    }
                    else if (!checkValidRegion(temp_CSIBFileName, CurrentProjectAssigned, TheSubsetName, BoundingExt))
                    {
                        // checkValidRegion returns false for no project, a read failure, an
                        // exception or a failed corner transform; a record whose region cannot be
                        // found still passes.
                        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                        return CombineCSIBFileAndCFGFile;
                    }
         
                    // The support argument is added for csib10p50, and its presence also selects
                    // the subgrid layouts below.
                    string CToolBoxExArg = "";
                    if (CSOptions.CSIBVersion == SVOCoordinateSystemOptions.TCSIBVersion.csib10p50)
                    {
                        CToolBoxExArg = kCToolBoxExSupportArg;
                    }
                    
                    // Called on the temporary copy after the plane approximation or subgrid was
                    // prepared from it.
                    CoordinateSystemUtils.Units.CoordinateSystemUtils.EmptyPointPairsCollection(temp_CSIBFileName);
                    
                    // Same fixed argument file name as the conversion methods; deleted in finally.
                    cLocalCTBArgs = TempDir + "CTB_Args.txt";
                    string CToolBox_Line = "";
                    if (!IsBladeproExport)
                    {
                        // Every layout starts with the temp CSIB as /blob1= and ends with /cfg=
                        // (the output) and the optional support line. /blob2= holds the plane
                        // approximation when one was made, or the temp CSIB again when a subgrid
                        // is passed with /GeoidSubgrid=; /cfg2= holds TmpCSIBFile when it is set.
                        if (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(PlaneApproxFileName, "") != 0 &&
                            global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(TmpCSIBFile, "") != 0)
                        {
                            CToolBox_Line = Borland.Vcl.Units.SysUtils.Format(
                                    "/BlobsAndCFGsIn_CFGOut\r\n/blob1=%s\r\n/blob2=%s\r\n/cfg2=%s\r\n/cfg=%s\r\n%s",
                                    new object[] { 
                                        Borland.Vcl.Units.SysUtils.ExtractShortPathName(temp_CSIBFileName),  
                                        Borland.Vcl.Units.SysUtils.ExtractShortPathName(PlaneApproxFileName), 
                                        Borland.Vcl.Units.SysUtils.ExtractShortPathName(TmpCSIBFile),
                                        tempDCfilename, CToolBoxExArg});
                        }
                        else if ((global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(TmpCSIBFile, "") != 0) && (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(PlaneApproxFileName, "") == 0))
                        {
                            // With TmpCSIBFile set and no plane approximation, the subgrid layouts
                            // are chosen only when the support argument is present.
                            if (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(CToolBoxExArg, "") == 0)
                            {
                                CToolBox_Line = Borland.Vcl.Units.SysUtils.Format(
                                        "/BlobsAndCFGsIn_CFGOut\r\n/blob1=%s\r\n/cfg2=%s\r\n/cfg=%s\r\n%s",
                                        new object[] { 
                                            Borland.Vcl.Units.SysUtils.ExtractShortPathName(temp_CSIBFileName), 
                                            Borland.Vcl.Units.SysUtils.ExtractShortPathName(TmpCSIBFile),
                                            tempDCfilename, CToolBoxExArg});
                            }
                            else
                            {
                                if (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(GeoidSubgridFile, "") != 0)
                                {
                                    CToolBox_Line = Borland.Vcl.Units.SysUtils.Format(
                                            "/BlobsAndCFGsIn_CFGOut\r\n/blob1=%s\r\n/blob2=%s\r\n/GeoidSubgrid=%s\r\n/cfg2=%s\r\n/cfg=%s\r\n%s",
                                            new object[] { 
                                                Borland.Vcl.Units.SysUtils.ExtractShortPathName(temp_CSIBFileName), 
                                                Borland.Vcl.Units.SysUtils.ExtractShortPathName(temp_CSIBFileName),
                                                Borland.Vcl.Units.SysUtils.ExtractShortPathName(GeoidSubgridFile), 
                                                Borland.Vcl.Units.SysUtils.ExtractShortPathName(TmpCSIBFile), tempDCfilename, CToolBoxExArg});
                                }
                                else
                                {
                                    CToolBox_Line = Borland.Vcl.Units.SysUtils.Format(
                                            "/BlobsAndCFGsIn_CFGOut\r\n/blob1=%s\r\n/blob2=%s\r\n/cfg2=%s\r\n/cfg=%s\r\n%s",
                                            new object[] { 
                                                Borland.Vcl.Units.SysUtils.ExtractShortPathName(temp_CSIBFileName), 
                                                Borland.Vcl.Units.SysUtils.ExtractShortPathName(temp_CSIBFileName), 
                                                Borland.Vcl.Units.SysUtils.ExtractShortPathName(TmpCSIBFile), tempDCfilename, CToolBoxExArg});
                                }
                            }
                        }
                        else if ((global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(PlaneApproxFileName, "") != 0) && (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(TmpCSIBFile, "") == 0))
                        {
                            // Plane approximation without TmpCSIBFile: the temp CSIB and the plane
                            // approximation go in as the two blobs.
                            CToolBox_Line = Borland.Vcl.Units.SysUtils.Format(
                                    "/BlobsAndCFGsIn_CFGOut\r\n/blob1=%s\r\n/blob2=%s\r\n/cfg=%s\r\n%s",
                                    new object[] { 
                                        Borland.Vcl.Units.SysUtils.ExtractShortPathName(temp_CSIBFileName), 
                                        Borland.Vcl.Units.SysUtils.ExtractShortPathName(PlaneApproxFileName), 
                                        tempDCfilename, CToolBoxExArg});
                        }
                        else if (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(CToolBoxExArg, "") == 0 ||
                                 global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(GeoidSubgridFile, "") == 0)
                        {
                            // Reached when neither TmpCSIBFile nor a plane approximation is set;
                            // without the support argument or without a subgrid file only the temp
                            // CSIB is passed.
                            CToolBox_Line = Borland.Vcl.Units.SysUtils.Format(
                                    "/BlobsAndCFGsIn_CFGOut\r\n/blob1=%s\r\n/cfg=%s\r\n%s",
                                    new object[] { 
                                        Borland.Vcl.Units.SysUtils.ExtractShortPathName(temp_CSIBFileName), 
                                        tempDCfilename, CToolBoxExArg});
                        }
                        else
                        {
                            // add the geoid grid file
                            CToolBox_Line = Borland.Vcl.Units.SysUtils.Format(
                                    "/BlobsAndCFGsIn_CFGOut\r\n/blob1=%s\r\n/blob2=%s\r\n/GeoidSubgrid=%s\r\n/cfg=%s\r\n%s",
                                    new object[] { 
                                        Borland.Vcl.Units.SysUtils.ExtractShortPathName(temp_CSIBFileName), 
                                        Borland.Vcl.Units.SysUtils.ExtractShortPathName(temp_CSIBFileName), 
                                        Borland.Vcl.Units.SysUtils.ExtractShortPathName(GeoidSubgridFile), 
                                        tempDCfilename, CToolBoxExArg});
                        }

                    }
                    else if (IsBladeproExport)
                    {
                        // The IsBladeproExport layouts repeat the ones above with BP3D.cfg from
                        // the executable's folder added as /cfg3=; a missing BP3D.cfg returns an
                        // empty string with no error recorded.
                        Bladepro_3DCFGFilename = Borland.Vcl.Units.SysUtils.ExtractFilePath(Borland.Vcl.Units.Forms.Application.ExeName) + "BP3D.cfg";
                        if (!Borland.Vcl.Units.SysUtils.FileExists(Bladepro_3DCFGFilename))
                        {
                            global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                            return CombineCSIBFileAndCFGFile;
                        }
                        if (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(PlaneApproxFileName, "") != 0 &&
                            global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(TmpCSIBFile, "") != 0)
                        {
                            CToolBox_Line = Borland.Vcl.Units.SysUtils.Format(
                                    "/BlobsAndCFGsIn_CFGOut\r\n/blob1=%s\r\n/blob2=%s\r\n/cfg2=%s\r\n/cfg3=%s\r\n/cfg=%s\r\n%s",
                                    new object[] { 
                                        Borland.Vcl.Units.SysUtils.ExtractShortPathName(temp_CSIBFileName), 
                                        Borland.Vcl.Units.SysUtils.ExtractShortPathName(PlaneApproxFileName), 
                                        Borland.Vcl.Units.SysUtils.ExtractShortPathName(TmpCSIBFile), 
                                        Borland.Vcl.Units.SysUtils.ExtractShortPathName(Bladepro_3DCFGFilename),
                                        tempDCfilename, CToolBoxExArg});
                        }
                        else if ((global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(TmpCSIBFile, "") != 0) && (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(PlaneApproxFileName, "") == 0))
                        {
                            if (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(CToolBoxExArg, "") == 0)
                            {
                                CToolBox_Line = Borland.Vcl.Units.SysUtils.Format(
                                        "/BlobsAndCFGsIn_CFGOut\r\n/blob1=%s\r\n/cfg2=%s\r\n/cfg3=%s\r\n/cfg=%s\r\n%s",
                                        new object[] { 
                                            Borland.Vcl.Units.SysUtils.ExtractShortPathName(temp_CSIBFileName), 
                                            Borland.Vcl.Units.SysUtils.ExtractShortPathName(TmpCSIBFile), 
                                            Borland.Vcl.Units.SysUtils.ExtractShortPathName(Bladepro_3DCFGFilename),
                                            tempDCfilename, CToolBoxExArg});
                            }
                            else
                            {
                                if (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(GeoidSubgridFile, "") != 0)
                                {
                                    CToolBox_Line = Borland.Vcl.Units.SysUtils.Format(
                                            "/BlobsAndCFGsIn_CFGOut\r\n/blob1=%s\r\n/blob2=%s\r\n/GeoidSubgrid=%s\r\n/cfg2=%s\r\n/cfg3=%s\r\n/cfg=%s\r\n%s",
                                            new object[] { 
                                                Borland.Vcl.Units.SysUtils.ExtractShortPathName(temp_CSIBFileName), 
                                                Borland.Vcl.Units.SysUtils.ExtractShortPathName(temp_CSIBFileName), 
                                                Borland.Vcl.Units.SysUtils.ExtractShortPathName(GeoidSubgridFile), 
                                                Borland.Vcl.Units.SysUtils.ExtractShortPathName(TmpCSIBFile), 
                                                Borland.Vcl.Units.SysUtils.ExtractShortPathName(Bladepro_3DCFGFilename),
                                                tempDCfilename, CToolBoxExArg});
                                }
                                else
                                {
                                    CToolBox_Line = Borland.Vcl.Units.SysUtils.Format(
                                            "/BlobsAndCFGsIn_CFGOut\r\n/blob1=%s\r\n/blob2=%s\r\n/cfg2=%s\r\n/cfg3=%s\r\n/cfg=%s\r\n%s",
                                            new object[] { 
                                                Borland.Vcl.Units.SysUtils.ExtractShortPathName(temp_CSIBFileName), 
                                                Borland.Vcl.Units.SysUtils.ExtractShortPathName(temp_CSIBFileName), 
                                                Borland.Vcl.Units.SysUtils.ExtractShortPathName(TmpCSIBFile), 
                                                Borland.Vcl.Units.SysUtils.ExtractShortPathName(Bladepro_3DCFGFilename),
                                                tempDCfilename, CToolBoxExArg});
                                }
                            }
                        }
                        else if ((global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(PlaneApproxFileName, "") != 0) && (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(TmpCSIBFile, "") == 0))
                        {
                            CToolBox_Line = Borland.Vcl.Units.SysUtils.Format(
                                    "/BlobsAndCFGsIn_CFGOut\r\n/blob1=%s\r\n/blob2=%s\r\n/cfg3=%s\r\n/cfg=%s\r\n%s",
                                    new object[] { 
                                        Borland.Vcl.Units.SysUtils.ExtractShortPathName(temp_CSIBFileName), 
                                        Borland.Vcl.Units.SysUtils.ExtractShortPathName(PlaneApproxFileName), Borland.Vcl.Units.SysUtils.ExtractShortPathName(Bladepro_3DCFGFilename),
                                        tempDCfilename, CToolBoxExArg});
                        }
                        else if (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(CToolBoxExArg, "") == 0 ||
                                 global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(GeoidSubgridFile, "") == 0)
                        {
                            CToolBox_Line = Borland.Vcl.Units.SysUtils.Format(
                                    "/BlobsAndCFGsIn_CFGOut\r\n/blob1=%s\r\n/cfg3=%s\r\n/cfg=%s\r\n%s",
                                    new object[] { 
                                        Borland.Vcl.Units.SysUtils.ExtractShortPathName(temp_CSIBFileName), 
                                        Borland.Vcl.Units.SysUtils.ExtractShortPathName(Bladepro_3DCFGFilename), 
                                        tempDCfilename, CToolBoxExArg});
                        }
                        else
                        {
                            CToolBox_Line = Borland.Vcl.Units.SysUtils.Format(
                                    "/BlobsAndCFGsIn_CFGOut\r\n/blob1=%s\r\n/blob2=%s\r\n/GeoidSubgrid=%s\r\n/cfg3=%s\r\n/cfg=%s\r\n%s",
                                    new object[] { 
                                        Borland.Vcl.Units.SysUtils.ExtractShortPathName(temp_CSIBFileName), 
                                        Borland.Vcl.Units.SysUtils.ExtractShortPathName(temp_CSIBFileName), 
                                        Borland.Vcl.Units.SysUtils.ExtractShortPathName(GeoidSubgridFile), 
                                        Borland.Vcl.Units.SysUtils.ExtractShortPathName(Bladepro_3DCFGFilename),
                                        tempDCfilename, CToolBoxExArg});
                        }
                    }
                    // An empty command records csecCToolBoxProblem and returns an empty string
                    // before anything is run.
                    if (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(CToolBox_Line, "") != 0)
                    {
                        // Written through a StreamWriter with Encoding.Default, unlike the
                        // conversion methods, which write through Tempf.WriteWideString.
                        global::System.IO.StreamWriter FileStreamWriter = new global::System.IO.StreamWriter(cLocalCTBArgs, false, global::System.Text.Encoding.Default);
                        try
                        {       
                            FileStreamWriter.WriteLine(CToolBox_Line);
                            FileStreamWriter.Close();
                        }
                        finally
                        {
                            Borland.Delphi.TObjectHelper.Free(FileStreamWriter);
                        }

                    }
                    else
                    {
                        CSErrorState.AddError(OBDAVIOErrorCode.csecCToolBoxProblem);
                        CombineCSIBFileAndCFGFile = "";
                        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                        return CombineCSIBFileAndCFGFile;
                    }
                    // Same command form as the conversion methods: executable and argument file,
                    // both in short form.
                    string CombinelCSIBFile = Borland.Vcl.Units.SysUtils.Format(
                            "%s /argsfile=%s", new object[] { 
                            Borland.Vcl.Units.SysUtils.ExtractShortPathName(PAS_Str.Units.PAS_Str.AddBackSlash(CtoolBoxProgramDir) + "CToolBox.exe"),
                            Borland.Vcl.Units.SysUtils.ExtractShortPathName(cLocalCTBArgs)});
                    // Run through the same process call as the conversions, without the extra
                    // 10000 argument, since this method has no AutomatedTesting parameter.
                    execute.Units.execute.ExecuteNonCancellableExclusiveProcess(CombinelCSIBFile);
                    // The output file's existence is the only success test; it is copied to
                    // TmpCFGFile, and the original is deleted in finally.
                    if (Borland.Vcl.Units.SysUtils.FileExists(tempDCfilename))
                    {
                        NativeApi.CopyFile(tempDCfilename, TmpCFGFile, false);
                        CombineCSIBFileAndCFGFile = TmpCFGFile;
                    }
                    else
                    {
                        CSErrorState.AddError(OBDAVIOErrorCode.csecCToolBoxProblem);
                    }
                }
                catch (global::System.Exception E)
                {
                    // Any exception gives an empty string without an entry in CSErrorState.
                    global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                    CombineCSIBFileAndCFGFile = "";
                    global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                }
            }
            finally
            {
                // Cleanup runs on every exit, including the early returns; the registry persist
                // flag is read here each time to decide about the subgrid file.
                if (Borland.Vcl.Units.SysUtils.FileExists(temp_CSIBFileName))
                {
                    Borland.Vcl.Units.SysUtils.DeleteFile(temp_CSIBFileName);
                }
                if (Borland.Vcl.Units.SysUtils.FileExists(cLocalCTBArgs))
                {
                    Borland.Vcl.Units.SysUtils.DeleteFile(cLocalCTBArgs);
                }
                if (Borland.Vcl.Units.SysUtils.FileExists(tempDCfilename))
                {
                    Borland.Vcl.Units.SysUtils.DeleteFile(tempDCfilename);
                }
                if (!ReadSubgridPersistFlag() && Borland.Vcl.Units.SysUtils.FileExists(GeoidSubgridFile))
                {
                    Borland.Vcl.Units.SysUtils.DeleteFile(GeoidSubgridFile);
                }
            }

            return CombineCSIBFileAndCFGFile;
        }

        /// <summary>
        /// Returns true when a Transform result equals TransformOK. Otherwise it records
        /// csecSiteExtentsDontMatchZone and, with dialogs enabled, shows message 24707 with the
        /// subset name, or 24436 when the name is empty.
        /// </summary>
        public static bool CheckTransformErrorCode(Brimeto.Core.Gdtic.TransformationErrorCodes code, [TFileName] string SubsetName)
        {
            bool CheckTransformErrorCode = code == TransformOK;
            if (!(CheckTransformErrorCode))
            {
                CSErrorState.AddError(OBDAVIOErrorCode.csecSiteExtentsDontMatchZone);
                if (CSErrorState.ShowCSErrorMessages)
                {
                    if (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(SubsetName, "") != 0)
                    {
                        Borland.Vcl.Units.Dialogs.MessageDlg(Pas_lang.Units.Pas_lang.FormatMsg(Pas_lang.Units.Pas_lang.DVMstr(24707), new string[] { SubsetName }), (global::Borland.Vcl.TMsgDlgType)1, (global::Borland.Vcl.TMsgDlgButtons)4, 0);
                    }
                    else
                    {
                        Borland.Vcl.Units.Dialogs.MessageDlg(Pas_lang.Units.Pas_lang.DVMstr(24436), (global::Borland.Vcl.TMsgDlgType)1, (global::Borland.Vcl.TMsgDlgButtons)4, 0);
                    }
                }
            }
            return CheckTransformErrorCode;
        }

        /// <summary>
        /// Returns true only for a coreResult of 0. The callers here pass -1 after WithinValidRange
        /// fails, so there it returns false and, with dialogs enabled, shows message 24713 naming
        /// the subset, or 24437 when the name is empty.
        /// </summary>
        public static bool CheckConvertedResult(int coreResult, [TFileName] string SubsetName)
        {
            bool CheckConvertedResult = (coreResult == 0);
            CSErrorState.AddError(OBDAVIOErrorCode.csecInvalidNorthingEasting);
            if ((CSErrorState.ShowCSErrorMessages) && !CheckConvertedResult)
            {
                if (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(SubsetName, "") != 0)
                {
                    Borland.Vcl.Units.Dialogs.MessageDlg(Pas_lang.Units.Pas_lang.FormatMsg(Pas_lang.Units.Pas_lang.DVMstr(24713), new string[] { SubsetName }), (global::Borland.Vcl.TMsgDlgType)1, (global::Borland.Vcl.TMsgDlgButtons)4, 0);
                }
                else
                {
                    Borland.Vcl.Units.Dialogs.MessageDlg(Pas_lang.Units.Pas_lang.DVMstr(24437), (global::Borland.Vcl.TMsgDlgType)1, (global::Borland.Vcl.TMsgDlgButtons)4, 0);
                }
            }
            return CheckConvertedResult;
        }

        /// <summary>
        /// Compares an imported CSIB file with the copy of the same name in ProjLocation +
        /// Import\Current\ and returns IsIdentical's result. The record from ImportedCSIBFileName
        /// must implement ICompare and does the comparing; the record from the Import\Current copy
        /// must be a coordinate system record and is passed as the third argument, the other four
        /// being null. Read failures record csecErrorOpeningDB and give false; a parse failure or a
        /// missing interface gives false silently.
        /// </summary>
        public static bool CheckForEquivalentCoordSys(
            [TFileName] string ImportedCSIBFileName, 
            [In][TFileName] string ProjLocation)
        {
            bool CheckForEquivalentCoordSys = false;
            Brimeto.Core.CSD.ICoordinateSystemRecord TempCSPtr = null;
            Brimeto.Core.CSD.ICompare CompCSPtr = null;

            object CSIBBlob1, CSIBBlob2;
            Brimeto.Core.CSD.ICSIB2 GeneralCSIB = new Brimeto.Core.CSD.CSIBGeneratorClass();
            Brimeto.Core.CSD.IRecord CSprojTest = null;
            Brimeto.Core.CSD.IRecord ImportedCSprojTest = null;

            string TheTempCoordinateSystemFile = "", TheTempCoordinateSystemLocation = "";
            // ProjLocation is joined by concatenation, so it must end with a separator.
            TheTempCoordinateSystemLocation = ProjLocation + "Import\\Current\\";
            TheTempCoordinateSystemFile = TheTempCoordinateSystemLocation + Borland.Vcl.Units.SysUtils.ExtractFileName(ImportedCSIBFileName);
            // When the copy is missing, the assertion helper __na9e2653a6652c9751c5e0669 is called
            // before anything is read.
            if (!Borland.Vcl.Units.SysUtils.FileExists(TheTempCoordinateSystemFile))
            {
                global::Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", "C:\\Dev v7.6-CYRAREX\\SVO\\CoordinateSystem.pas", 1640);
            }
            try
            {
                CSIBBlob1 = CoordinateSystem.CreateCSIBfromFile(ImportedCSIBFileName);
                CSIBBlob2 = CoordinateSystem.CreateCSIBfromFile(TheTempCoordinateSystemFile);
            }
            catch (global::System.Exception E)
            {
                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                CSErrorState.AddError(OBDAVIOErrorCode.csecErrorOpeningDB);
                if (CSErrorState.ShowCSErrorMessages)
                {
                    Borland.Vcl.Units.Dialogs.MessageDlg(Pas_lang.Units.Pas_lang.DVMstr(24435), global::Borland.Vcl.TMsgDlgType.mtError, (global::Borland.Vcl.TMsgDlgButtons)4, 0);
                }
                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                return CheckForEquivalentCoordSys;
            }
            try
            {
                // Either file parsing to no record gives false with nothing recorded.
                CSprojTest = GeneralCSIB.Read(CSIBBlob1);
                ImportedCSprojTest = GeneralCSIB.Read(CSIBBlob2);
                if ((CSprojTest == null) || (ImportedCSprojTest == null))
                {
                    global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                    return CheckForEquivalentCoordSys;
                }
            }
            catch (global::System.Exception E)
            {
                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                return CheckForEquivalentCoordSys;
            }
            if (CSprojTest is Brimeto.Core.CSD.ICompare)
            {
                CompCSPtr = (Brimeto.Core.CSD.ICompare)CSprojTest;
            }
            if (ImportedCSprojTest is Brimeto.Core.CSD.ICoordinateSystemRecord)
            {
                TempCSPtr = (Brimeto.Core.CSD.ICoordinateSystemRecord)ImportedCSprojTest;
            }
            // Both interfaces are needed for the comparison; without either, false is returned.
            if ((CompCSPtr == null) || (TempCSPtr == null))
            {
                return CheckForEquivalentCoordSys;
            }
            CheckForEquivalentCoordSys = CompCSPtr.IsIdentical((Brimeto.Core.CSD.IRecord)null, (Brimeto.Core.CSD.IRecord)null, (Brimeto.Core.CSD.IRecord)TempCSPtr, (Brimeto.Core.CSD.IRecord)null, (Brimeto.Core.CSD.IRecord)null);
            return CheckForEquivalentCoordSys;
        }

        /// <summary>
        /// Checks that every CSIB file in a list describes the same coordinate system by comparing
        /// each pair with IsIdentical, rereading the later file of each pair. On the first mismatch
        /// index1 and index2 receive the pair's positions and false is returned; with three files
        /// the pairs run (0,1), (0,2), (1,2). A null list, a single file or a read failure gives
        /// false, and the indexes are written only on a mismatch.
        /// </summary>
        public static bool CheckCoordSystems(Borland.Vcl.TStringList CSIBFileList, ref int index1, ref int index2)
        {
            bool CheckCoordSystems = false;

            object CSIBBlob1;
            Brimeto.Core.CSD.ICSIB2 GeneralCSIB = new Brimeto.Core.CSD.CSIBGeneratorClass();
            Brimeto.Core.CSD.IRecord CSprojTest1 = null;
            Brimeto.Core.CSD.IRecord CSprojTest2 = null;

            try
            {
                int i;
                if (CSIBFileList == null)
                    return CheckCoordSystems;
                for (i = 0; i <= CSIBFileList.Count - 1; i++)
                {
                    try
                    {
                        CSIBBlob1 = CoordinateSystem.CreateCSIBfromFile(CSIBFileList.get_Strings(i));
                        CSprojTest1 = GeneralCSIB.Read(CSIBBlob1);
                    }
                    catch (global::System.Exception E)
                    {
                        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                        CSErrorState.AddError(OBDAVIOErrorCode.csecErrorOpeningDB);
                        if (CSErrorState.ShowCSErrorMessages)
                        {
                            Borland.Vcl.Units.Dialogs.MessageDlg(Pas_lang.Units.Pas_lang.DVMstr(24435), (global::Borland.Vcl.TMsgDlgType)1, (global::Borland.Vcl.TMsgDlgButtons)4, 0);
                        }
                        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                        return CheckCoordSystems;
                    }
                    // A file whose record is null is skipped as the first member of a pair.
                    if (CSprojTest1 != null)
                    {
                        Brimeto.Core.CSD.ICompare2 CheckProj;
                        
                        // Direct cast: a record without ICompare2 throws, and the outer handler
                        // reports it as csecErrorOpeningDB.
                        CheckProj = (Brimeto.Core.CSD.ICompare2)CSprojTest1;

                        int j;
                        for (j = i + 1; j <= CSIBFileList.Count - 1; j++)
                        {
                            try
                            {
                                CSIBBlob1 = CreateCSIBfromFile(CSIBFileList.get_Strings(j));
                                CSprojTest2 = GeneralCSIB.Read(CSIBBlob1);
                                // A later file that parses to null ends the check with false and
                                // leaves the indexes unchanged.
                                if (CSprojTest2 == null)
                                {
                                    global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                                    return CheckCoordSystems;
                                }
                            }
                            catch (global::System.Exception E)
                            {
                                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                                CSErrorState.AddError(OBDAVIOErrorCode.csecErrorOpeningDB);
                                if (CSErrorState.ShowCSErrorMessages)
                                {
                                    Borland.Vcl.Units.Dialogs.MessageDlg(Pas_lang.Units.Pas_lang.DVMstr(24435), (global::Borland.Vcl.TMsgDlgType)1, (global::Borland.Vcl.TMsgDlgButtons)4, 0);
                                }
                                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                                return CheckCoordSystems;
                            }
                            // The result of the latest comparison becomes the return value, so the
                            // method returns true only when at least one pair was compared and all
                            // of them matched.
                            CheckCoordSystems = CheckProj.IsIdentical(CSprojTest2);
                            if (!CheckCoordSystems)
                            {
                                index1 = i;
                                index2 = j;
                                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                                return CheckCoordSystems;
                            }
                        }
                    }
                }
            }
            catch (global::System.Exception E)
            {
                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                CSErrorState.AddError(OBDAVIOErrorCode.csecErrorOpeningDB);
                if (CSErrorState.ShowCSErrorMessages)
                {
                    Borland.Vcl.Units.Dialogs.MessageDlg(Pas_lang.Units.Pas_lang.DVMstr(24435), (global::Borland.Vcl.TMsgDlgType)1, (global::Borland.Vcl.TMsgDlgButtons)4, 0);
                }
                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
            }
            return CheckCoordSystems;
        }

        /// <summary>
        /// Parses a CSIB file and returns the geoid of its coordinate system record, or null when
        /// the file cannot be read, parses to nothing, is not a coordinate system record or has no
        /// geoid. Only a read failure records csecErrorOpeningDB and may show message 24435.
        /// CSIBHasGeoid, GetCSIBGeoidName and GetCSIBGeoidFileName build on it.
        /// </summary>
        internal static Brimeto.Core.CSD.IGeoidRecord GetGeoidFromCsib([TFileName] string CSIBFileName)
        {
            Brimeto.Core.CSD.ICoordinateSystemRecord CSPtr = null;
            object CSIBBlob1;
            Brimeto.Core.CSD.IGeoidRecord Result = null;
            Brimeto.Core.CSD.ICSIB2 GeneralCSIB;
            Brimeto.Core.CSD.IRecord CSprojTest = null;
            try
            {
                GeneralCSIB = new Brimeto.Core.CSD.CSIBGeneratorClass();
                CSIBBlob1 = CreateCSIBfromFile(CSIBFileName);
            }
            catch (global::System.Exception E)
            {
                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                CSErrorState.AddError(OBDAVIOErrorCode.csecErrorOpeningDB);
                if (CSErrorState.ShowCSErrorMessages)
                {
                    Borland.Vcl.Units.Dialogs.MessageDlg(Pas_lang.Units.Pas_lang.DVMstr(24435), (global::Borland.Vcl.TMsgDlgType)1, (global::Borland.Vcl.TMsgDlgButtons)4, 0);
                }
                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                return Result;
            }
            try
            {
                CSprojTest = GeneralCSIB.Read(CSIBBlob1);
                if (CSprojTest == null)
                {
                    global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                    return Result;
                }
            }
            catch (global::System.Exception E)
            {
                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                return Result;
            }
            if (CSprojTest is Brimeto.Core.CSD.ICoordinateSystemRecord)
            {
                CSPtr = (Brimeto.Core.CSD.ICoordinateSystemRecord)CSprojTest;
            }
            
            if (CSPtr != null)
            {
                Result = CSPtr.Geoid;
            }
            return Result;
        }

        public static bool CSIBHasGeoid([TFileName] string CSIBFileName)
        {
            // A read failure also gives false here, after GetGeoidFromCsib recorded the error.
            bool CSIBHasGeoid = (GetGeoidFromCsib(CSIBFileName) != null);
            return CSIBHasGeoid;
        }

        /// <summary>
        /// Returns the geoid's name, or an empty string when there is no geoid or reading its name
        /// throws.
        /// </summary>
        public static string GetCSIBGeoidName([TFileName] string CSIBFileName)
        {
            string GetCSIBGeoidName = "";
            try
            {
                Brimeto.Core.CSD.IGeoidRecord Geo = GetGeoidFromCsib(CSIBFileName);
                if (Geo != null)
                {
                    GetCSIBGeoidName = Geo.Name;
                }
            }
            catch (global::System.Exception E)
            {
                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                GetCSIBGeoidName = "";
                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
            }
            return GetCSIBGeoidName;
        }

        /// <summary>
        /// Grid file name of the CSIB's geoid; empty when there is no geoid or the geoid is not a
        /// grid geoid. DoGeoidModelSubgridding joins it to the geo data files location.
        /// </summary>
        [return: TFileName]
        public static string GetCSIBGeoidFileName([TFileName] string CSIBFileName)
        {
            string GetCSIBGeoidFileName = "";
            
            Brimeto.Core.CSD.IGeoidRecord Geo = GetGeoidFromCsib(CSIBFileName);
            Brimeto.Core.CSD.IGridGeoidRecord GridGeo = null;

            if (Geo != null)
            {
                if (Geo is Brimeto.Core.CSD.IGridGeoidRecord)
                {
                    GridGeo = (Brimeto.Core.CSD.IGridGeoidRecord)Geo;
                }
                
                if (GridGeo != null)
                {
                    GetCSIBGeoidFileName = GridGeo.GridFileName;
                }
            }
            return GetCSIBGeoidFileName;
        }

        /// <summary>
        /// Rewrites a CSIB file in place at another CSIB version: the file is parsed, written back
        /// by the generator with CsibByteOrder and the chosen version, and the new bytes replace
        /// the file. A CSIBVersion of 0 selects Version1_0. Reading, parsing or blob-writing
        /// failures return false before the file is touched; an error while writing to disk
        /// propagates to the caller after the stream is freed.
        /// </summary>
        public static bool convertCSIBversion([TFileName] string CSIBFileName, double CSIBVersion = 0)
        {
            bool convertCSIBversion = false;

            int I;
            byte b;
            object Result;

            object CSIBBlob1;
            Brimeto.Core.CSD.ICSIB2 GeneralCSIB;
            Brimeto.Core.CSD.IRecord CSprojTest = null;
            try
            {
                GeneralCSIB = new Brimeto.Core.CSD.CSIBGeneratorClass();
                CSIBBlob1 = CreateCSIBfromFile(CSIBFileName);
            }
            catch (global::System.Exception E)
            {
                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                CSErrorState.AddError(OBDAVIOErrorCode.csecErrorOpeningDB);
                if (CSErrorState.ShowCSErrorMessages)
                {
                    Borland.Vcl.Units.Dialogs.MessageDlg(Pas_lang.Units.Pas_lang.DVMstr(24435), (global::Borland.Vcl.TMsgDlgType)1, (global::Borland.Vcl.TMsgDlgButtons)4, 0);
                }
                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                return convertCSIBversion;
            }
            try
            {
                CSprojTest = GeneralCSIB.Read(CSIBBlob1);
                if (CSprojTest == null)
                {
                    global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                    return convertCSIBversion;
                }
                GeneralCSIB.ByteOrder = CsibByteOrder;
                if (CSIBVersion == 0)
                {
                    GeneralCSIB.Version = CoordinateSystemUtils.Units.CoordinateSystemUtils.Version1_0;
                }
                else
                {
                    GeneralCSIB.Version = CSIBVersion;
                }
                
                // Write is given only the record; the datum and geoid arguments are null.
                Result = GeneralCSIB.Write(CSprojTest, (Brimeto.Core.CSD.IDatumRecord)null, (Brimeto.Core.CSD.IGeoidRecord)null);
            }
            catch (global::System.Exception E)
            {
                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                return convertCSIBversion;
            }
            // The same path is reopened with FileModeCreate and the blob is written byte by byte
            // from the array's low bound to its high bound.
            Borland.Vcl.TFileStream f = new Borland.Vcl.TFileStream(CSIBFileName, FileModeCreate);
            try
            {
                for (I = Borland.Vcl.Units.Variants.VarArrayLowBound(Result, 1); I <= Borland.Vcl.Units.Variants.VarArrayHighBound(Result, 1); I++)
                {
                    b = global::System.Convert.ToByte(Borland.Vcl.OleVariantHelper.get_Items(Result, new int[] { I }));
                    f.WriteBuffer(b, 1);
                }
            }
            finally
            {
                f.Free();

            }
            convertCSIBversion = true;
            return convertCSIBversion;
        }
    
        /// <summary>
        /// Maps a 3D extent onto grid terms, X to easting and Y to northing, and gives one
        /// elevation for the whole box: the midpoint of MinZ and MaxZ, so 10 and 30 give 20. When
        /// either Z is NaN or nullreal, Elevation becomes nullreal, which checkValidRegion treats
        /// as having no height.
        /// </summary>
        internal static void SplitBoundingExtents([In] BoundingExtents.T3DBoundingWorldExtent Extent,
            ref double MaxNorthing, ref double MaxEasting, ref double MinNorthing, ref double MinEasting, ref double Elevation)
        {
            MinEasting = Extent.MinX;
            MinNorthing = Extent.MinY;
            MaxEasting = Extent.MaxX;
            MaxNorthing = Extent.MaxY;
            if ((Borland.Vcl.Units.Math.IsNan(Extent.MaxZ)) || (Borland.Vcl.Units.Math.IsNan(Extent.MinZ)) || (Extent.MaxZ == Pas_DECL.Units.Pas_DECL.nullreal) || (Extent.MinZ == Pas_DECL.Units.Pas_DECL.nullreal))
            {
                Elevation = Pas_DECL.Units.Pas_DECL.nullreal;
            }
            else
            {
                Elevation = (Extent.MaxZ + Extent.MinZ) / 2;
            }
        }

        /// <summary>
        /// Checks that the design extent lies in the coordinate system's valid region. Needs an
        /// assigned project, then reads the CSIB; when GetRegion succeeds and the extent has an
        /// elevation, the centre and corners are transformed with convertToWGS84. Returns true when
        /// GetRegion fails or there is no elevation, since no transform is then tried; false for no
        /// project, a read failure, an exception or a failed transform.
        /// </summary>
        public static bool checkValidRegion([TFileName] string CSIBFile, [In] bool CurrentProjectAssigned, [In] string TheSubsetName, [In] BoundingExtents.T3DBoundingWorldExtent BoundingExt)
        {
            double MaxNorthing = 0, MaxEasting = 0, MinNorthing = 0, MinEasting = 0, Elevation = 0;
            double centralLat = 0, centralLong = 0, centralHeight = 0;
            double maxLat = 0, maxLong = 0, maxHeight = 0;
            double minLat = 0, minLong = 0, minHeight = 0;
            double topLeftN = 0, topleftE = 0, TLheight = 0;
            double botRightN = 0, botRightE = 0, BRheight = 0;
            object CSIBBlob1;
            bool Result = false, ProjectCoordAreaSet = false;
            Brimeto.Core.CSD.IRecord TheSelectedCoordSys = null;
            Result = false;
            ProjectCoordAreaSet = false;
            if (!CurrentProjectAssigned)
            {
                CSErrorState.AddError(OBDAVIOErrorCode.csecInvalidProject);
                if (CSErrorState.ShowCSErrorMessages)
                {
                    Borland.Vcl.Units.Dialogs.MessageDlg(Pas_lang.Units.Pas_lang.DVMstr(24740), (global::Borland.Vcl.TMsgDlgType)1, (global::Borland.Vcl.TMsgDlgButtons)4, 0);
                }
                return Result;
            }
            try
            {
                Brimeto.Core.CSD.ICSIB2 GeneralCSIB;
                object obj;
                Brimeto.Core.Gdtic.ICoordinateTransformer TempCoordTransformer;
                try
                {
                    CSIBBlob1 = CreateCSIBfromFile(CSIBFile);
                    GeneralCSIB = new Brimeto.Core.CSD.CSIBGeneratorClass();
                    TempCoordTransformer = new Brimeto.Core.Gdtic.CoordinateTransformerClass();
                    TheSelectedCoordSys = GeneralCSIB.Read(CSIBBlob1);
                }
                catch (global::System.Exception E)
                {
                    global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                    CSErrorState.AddError(OBDAVIOErrorCode.csecErrorOpeningDB);
                    if (CSErrorState.ShowCSErrorMessages)
                    {
                        Borland.Vcl.Units.Dialogs.MessageDlg(Pas_lang.Units.Pas_lang.DVMstr(24435), (global::Borland.Vcl.TMsgDlgType)1, (global::Borland.Vcl.TMsgDlgButtons)4, 0);
                    }
                    global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                    return Result;
                }
                // GetRegion also stores the found extent on TheSelectedCoordSys as a side effect.
                if (GetRegion(TheSelectedCoordSys))
                {
                    ProjectCoordAreaSet = true;
                }
                if (ProjectCoordAreaSet)
                {
                    // The transformer is loaded with the same blob that was parsed above; the load
                    // result is not part of the decision.
                    TempCoordTransformer.LoadCSIB(CSIBBlob1, out obj);

                    SplitBoundingExtents(BoundingExt, ref MaxNorthing, ref MaxEasting, ref MinNorthing, ref MinEasting, ref Elevation);

                    if (Elevation != Pas_DECL.Units.Pas_DECL.nullreal)
                    {
                        if (!convertToWGS84(MaxEasting, MinEasting, MaxNorthing,
                                                    MinNorthing, Elevation, TempCoordTransformer,
                                                    ref centralLat, ref centralLong, ref centralHeight, ref maxLat, ref maxLong, ref maxHeight,
                                                    ref minLat, ref minLong, ref minHeight, ref topLeftN, ref topleftE, ref TLheight,
                                                    ref botRightN, ref botRightE, ref BRheight, TheSubsetName))
                        {
                            global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                            return Result;
                        }
                    }
                 }
                // Reached when no transform was needed or all five passed.
                Result = true;
            }
            catch (global::System.Exception E)
            {
                // Exceptions after reading record csecErrorOpeningDB, but the dialog shows message
                // 24442 rather than 24435.
                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                CSErrorState.AddError(OBDAVIOErrorCode.csecErrorOpeningDB);
                if (CSErrorState.ShowCSErrorMessages)
                {
                    Borland.Vcl.Units.Dialogs.MessageDlg(Pas_lang.Units.Pas_lang.DVMstr(24442), (global::Borland.Vcl.TMsgDlgType)1, (global::Borland.Vcl.TMsgDlgButtons)4, 0);
                }
                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
            }
            return Result;
        }

        /// <summary>
        /// Transforms five points of a grid box at one elevation into geodetic coordinates: the
        /// centre, the maximum corner, the minimum corner, the top-left corner (NorthingMax,
        /// EastingMin) and the bottom-right corner (NorthingMin, EastingMax). Each point must
        /// return TransformOK and lie within the transformer's valid range, or the chain stops;
        /// true only when all five pass. Example: eastings 1000 to 3000 and northings 5000 to 7000
        /// give a centre of northing 6000, easting 2000. The topLeft and botRight out pairs receive
        /// latitude first, then longitude.
        /// </summary>
        public static bool convertToWGS84(double EastingMax,
                                         double EastingMin,
                                         double NorthingMax,
                                         double NorthingMin,
                                         double Elevation,
                                         Brimeto.Core.Gdtic.ICoordinateTransformer CoordinateTransformer,
                                         ref double centralLat,
                                         ref double centralLong,
                                         ref double centralHeight,
                                         ref double maxLat,
                                         ref double maxLong,
                                         ref double maxHeight,
                                         ref double minLat,
                                         ref double minLong,
                                         ref double minHeight, ref double topLeftN, ref double topleftE, ref double TLHeight,
                                         ref double botRightN, ref double botRightE, ref double BRHeight, [In] string TheSubsetName)
        {
            bool Result = false;
            double centralEast = (EastingMax + EastingMin) / 2;
            double centralNorth = (NorthingMax + NorthingMin) / 2;
            double topLeftNorthing = NorthingMax, topleftEasting = EastingMin,
                                        botRightEasting = EastingMax, botRightNorthing = NorthingMin;
            Brimeto.Core.Gdtic.TransformationErrorCodes Value;

            try
            {
                Value = CoordinateTransformer.Transform(GridCoordinates, centralNorth, centralEast,
                    Elevation, GeodeticCoordinates,
                    out centralLat, out centralLong, out centralHeight);
            }
            catch (global::System.Exception E)
            {
                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                return Result;
            }
            // A failed code is reported by CheckTransformErrorCode. An out-of-range point goes to
            // CheckConvertedResult(-1), which reports and returns false, so the right side of each
            // || only runs as an error report.
            if (CheckTransformErrorCode(Value, TheSubsetName))
            {
                // check for error
                if (CoordinateTransformer.WithinValidRange(centralLat, centralLong) || CheckConvertedResult(-1, TheSubsetName))
                {
                    try
                    {
                        Value = CoordinateTransformer.Transform(
                                GridCoordinates,
                                NorthingMax, EastingMax, Elevation,
                                GeodeticCoordinates,
                                out maxLat, out maxLong, out maxHeight);
                    }
                    catch (global::System.Exception E)
                    {
                        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                        return Result;
                    }
                    if (CheckTransformErrorCode(Value, TheSubsetName))
                    {
                        // check for error
                        if (CoordinateTransformer.WithinValidRange(maxLat, maxLong) || CheckConvertedResult(-1, TheSubsetName))
                        {
                            try
                            {
                                Value = CoordinateTransformer.Transform(
                                        GridCoordinates,
                                        NorthingMin, EastingMin, Elevation,
                                        GeodeticCoordinates,
                                        out minLat, out minLong, out minHeight);
                            }
                            catch (global::System.Exception E)
                            {
                                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                                return Result;
                            }
                            if (CheckTransformErrorCode(Value, TheSubsetName))
                            {
                                // check for error
                                if (CoordinateTransformer.WithinValidRange(minLat, minLong) || CheckConvertedResult(-1, TheSubsetName))
                                {                                    
                                    try
                                    {
                                        Value = CoordinateTransformer.Transform(GridCoordinates,
                                                topLeftNorthing, topleftEasting, Elevation,
                                                GeodeticCoordinates, out topLeftN, out topleftE,
                                                out TLHeight);
                                    }
                                    catch (global::System.Exception E)
                                    {
                                        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                                        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                                        return Result;
                                    }
                                    if (CheckTransformErrorCode(Value, TheSubsetName))
                                    {
                                        if (CoordinateTransformer.WithinValidRange(topLeftN, topleftE) || CheckConvertedResult(-1, TheSubsetName))
                                        {                                            
                                            try
                                            {
                                                Value = CoordinateTransformer.Transform(GridCoordinates,
                                                        botRightNorthing, botRightEasting, Elevation,
                                                        GeodeticCoordinates,
                                                        out botRightN, out botRightE, out BRHeight);
                                            }
                                            catch (global::System.Exception E)
                                            {
                                                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                                                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                                                return Result;
                                            }
                                            if (CheckTransformErrorCode(Value, TheSubsetName))
                                            {
                                                // check for error
                                                if (CoordinateTransformer.WithinValidRange(botRightN, botRightE) || CheckConvertedResult(-1, TheSubsetName))
                                                {
                                                    Result = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// Fits a plane-approximation site to a CSIB over the design extent and writes it as
        /// TempDir + "PA" + the CSIB's file name. The input CSIB is first rewritten in place at the
        /// chosen version; then a grid of points over the extent is transformed to geodetic
        /// coordinates and each point pair is added to a SiteAdjusterClass, run with at most 200
        /// iterations and the residual from RetrieveAdjustmentTolerancesFromRegistry. The resulting
        /// zone-based site, without its point pairs, is written at the final version. Returns false
        /// on any failure.
        /// </summary>
        public static bool createPlaneApprox([TFileName] string CSIBFile,
                                    [In][TFileName] string TempDir,
                                    [In][TFileName] string ReportsLoc,
                                    [In] bool CurrentProjectAssigned,
                                    [In] string TheSubsetName,
                                    [In] BoundingExtents.T3DBoundingWorldExtent BoundingExt,
                                    ref bool SetLastOperationCancelled,
                                    SVOCoordinateSystemOptions.TCSIBVersion UserCSIBVersion)
        {
            double MaxNorthing = 0, MaxEasting = 0, MinNorthing = 0, MinEasting = 0, ElevationAdjustment = 0;
            double Northing, Easting;
            double NorthingSpacing, EastingSpacing;
            double RefLat, RefLong, RefHeight;
            double NewCSIBVersion;
            int N, M;
            int NorthingIndex, EastingIndex;
            int NBoxes, EBoxes;
            bool LargeExtent;
            object CSIBBlob1;
            object RewrittenBlob;
            object csibBlob;
            object DestCSIBBlob;
            bool CreatePlaneApprox = false;
            string localFileName;
            string OutFilename;
            Brimeto.Core.CSD.IRecord TheSelectedCoordSys = null;
            Brimeto.Core.CSD.ICSIB2 GeneralCSIB;
            Brimeto.Core.CSD.ICoordinateSystemRecord TZone = null;
            Brimeto.Core.CSD.IZoneRecord BZone;
            Brimeto.Core.CSD.IZoneBasedSiteRecord2 SiteParams = null;
            Brimeto.Core.CSD.IConstantSeparationGeoidRecord CSGeoid;
            Brimeto.Core.CSD.ISiteRecord SARout;
            Brimeto.Core.Gdtic.ICoordinateTransformer TempCoordTransformer;
            Brimeto.Core.Gdtic.CSIBErrorCodes GTResult;
            Brimeto.Core.Gdtic.TransformationErrorCodes XerrorCode;
            Brimeto.Core.SCCalc.ICalibrator PAEngine;
            Brimeto.Core.CSD.PointPair PointCoords;
            Brimeto.Core.SCCalc.IResult PAResult;
            Borland.Vcl.TFileStream outFile;
            Brimeto.Core.CSD.CSDVBLicenseClass CSDVBLicense;
            byte b;
            int I;

            // SetLastOperationCancelled is cleared first and set only when GetRegion rejects the
            // record.
            SetLastOperationCancelled = false;
            CreatePlaneApprox = false;
            // set up filenames
            if (CurrentProjectAssigned)
            {
                // OutFilename is fixed before any work; CombineCSIBFileAndCFGFile builds the same
                // name to pass the file to the toolbox.
                Borland.Vcl.Units.SysUtils.ForceDirectories(Borland.Vcl.Units.SysUtils.ExcludeTrailingBackslash(TempDir));
                OutFilename = TempDir + "PA" + Borland.Vcl.Units.SysUtils.ExtractFileName(CSIBFile);
            }
            else
            {
                // if there is no project handy return
                CSErrorState.AddError(OBDAVIOErrorCode.csecInvalidProject);
                // Without a project csecInvalidProject is recorded and false returned, with no
                // dialog.
                return CreatePlaneApprox;
            }
            try
            {
                try
                {
                    // The screen cursor is changed for the whole fit and reset to 0 in the finally
                    // block below.
                    Borland.Vcl.Units.Forms.Screen.Cursor = (Borland.Vcl.TCursor) ((short)-11);
                    try
                    {
                        CSIBBlob1 = CreateCSIBfromFile(CSIBFile);
                        GeneralCSIB = new Brimeto.Core.CSD.CSIBGeneratorClass();
                        TempCoordTransformer = new Brimeto.Core.Gdtic.CoordinateTransformerClass();
                        PAEngine = new Brimeto.Core.SCCalc.SiteAdjusterClass();
                        CSGeoid = new Brimeto.Core.CSD.ConstantSeparationGeoidRecordClass();
                        CSDVBLicense = new Brimeto.Core.CSD.CSDVBLicenseClass();
                        // The same PointPair object is set and added for every grid point in the
                        // loops below.
                        PointCoords = CSDVBLicense.GetPointPair();
                        TheSelectedCoordSys = GeneralCSIB.Read(CSIBBlob1);
                    }
                    catch (global::System.Exception E)
                    {
                        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                        CSErrorState.AddError(OBDAVIOErrorCode.csecErrorOpeningDB);
                        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                        return CreatePlaneApprox;
                    }
                    // Without a region the record is rejected: csecCSInvalidForExtents is recorded
                    // and the caller is told the operation was cancelled.
                    if (!GetRegion(TheSelectedCoordSys))
                    {
                        CSErrorState.AddError(OBDAVIOErrorCode.csecCSInvalidForExtents);
                        SetLastOperationCancelled = true;
                        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                        return CreatePlaneApprox;
                    }
                    
                    // With the default UserCSIBVersion, Version1_4 is chosen when the record has a
                    // ground scale factor and Version1_1 otherwise; any other user choice gives
                    // Version10_5. The final write below reuses this choice.
                    if (UserCSIBVersion == default(SVOCoordinateSystemOptions.TCSIBVersion))
                    {
                        if (CoordinateSystemUtils.Units.CoordinateSystemUtils.CheckForGroundScaleFactor(TheSelectedCoordSys))
                            NewCSIBVersion = CoordinateSystemUtils.Units.CoordinateSystemUtils.Version1_4;
                        else
                            NewCSIBVersion = CoordinateSystemUtils.Units.CoordinateSystemUtils.Version1_1;
                    }
                    else
                    {
                        NewCSIBVersion = CoordinateSystemUtils.Units.CoordinateSystemUtils.Version10_5;
                    }

                    try
                    {
                        GeneralCSIB.ByteOrder = CsibByteOrder;
                        GeneralCSIB.Version = NewCSIBVersion;
                        RewrittenBlob = GeneralCSIB.Write(TheSelectedCoordSys, (Brimeto.Core.CSD.IDatumRecord)null, (Brimeto.Core.CSD.IGeoidRecord)null);
                    }
                    catch (global::System.Exception E)
                    {
                        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                        return CreatePlaneApprox;
                    }
                    // The input CSIB is deleted and written again at the new version;
                    // CombineCSIBFileAndCFGFile passes a temporary copy here.
                    if (Borland.Vcl.Units.SysUtils.FileExists(CSIBFile))
                    {
                        LibUtils.Units.LibUtils.SVODeleteFile(CSIBFile);
                    }
                    outFile = new Borland.Vcl.TFileStream(CSIBFile, FileModeCreate);
                    try
                    {
                        for (I = Borland.Vcl.Units.Variants.VarArrayLowBound(RewrittenBlob, 1); I <= Borland.Vcl.Units.Variants.VarArrayHighBound(RewrittenBlob, 1); I++)
                        {
                            b = global::System.Convert.ToByte(Borland.Vcl.OleVariantHelper.get_Items(RewrittenBlob, new int[] { I }));
                            outFile.WriteBuffer(b, 1);
                        }
                    }
                    finally
                    {
                        outFile.Free();
                    }
                    // A zone record serves as the zone directly. Otherwise the zone comes from the
                    // record's zone-based site parameters, the record's geoid is cleared and the
                    // site takes the zone's datum.
                    Brimeto.Core.CSD.csdRecordTypes temptypes = TheSelectedCoordSys.Type;
                    if (((int)temptypes & ZoneRecordTypeFlag) == ZoneRecordTypeFlag)
                    {
                        BZone = (Brimeto.Core.CSD.IZoneRecord)TheSelectedCoordSys;
                    }
                    else
                    {
                        try
                        {
                            if (!CoordinateSystemUtils.Units.CoordinateSystemUtils.GetIZoneBasedSiteRecord(TheSelectedCoordSys, ref SiteParams))
                            {
                                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                                return CreatePlaneApprox;
                            }
                            BZone = SiteParams.Zone;
                            if (TheSelectedCoordSys is Brimeto.Core.CSD.ICoordinateSystemRecord)
                            {
                                TZone = (Brimeto.Core.CSD.ICoordinateSystemRecord)TheSelectedCoordSys;
                            }
                            if (TZone == null)
                            {
                                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                                return CreatePlaneApprox;
                            }
                            TZone.Geoid = null;
                            SiteParams.Datum = BZone.Datum;
                        }
                        catch (global::System.Exception E)
                        {
                            global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                            global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                            return CreatePlaneApprox;
                        }
                    }
                    // add the separation
                    CSGeoid.Name = "CS0";
                    CSGeoid.Separation = DefaultGeoidSeparation;
                    // The record's name is kept and given to the fitted site before it is written.
                    localFileName = TheSelectedCoordSys.Name;
                    try
                    {
                        // The transformer is loaded with the rewritten blob, so point transforms
                        // use the version just written; any load code other than CsibLoadOK
                        // returns false.
                        GTResult = TempCoordTransformer.LoadCSIB(RewrittenBlob, out csibBlob);
                        if (GTResult != CsibLoadOK)
                        {
                            global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                            return CreatePlaneApprox;
                        }
                    }
                    catch (global::System.Exception E)
                    {
                        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                        return CreatePlaneApprox;
                    }
                    SplitBoundingExtents(BoundingExt, ref MaxNorthing, ref MaxEasting, ref MinNorthing, ref MinEasting, ref ElevationAdjustment);
                    // Large means either side is at least 2000. Example: a 3000 by 1500 extent is
                    // large, and with UseBufferForDesignExtents set each side grows by 2000 in
                    // total, to 5000 by 3500; smaller extents are never buffered here.
                    LargeExtent = (MaxEasting - MinEasting >= 2000) || (MaxNorthing - MinNorthing >= 2000);
                    if (LargeExtent && !AnyRestrictionOnGeoidVertAdjustPlane())
                    {
                        MinEasting -= 1000;
                        MaxEasting += 1000;
                        MinNorthing -= 1000;
                        MaxNorthing += 1000;
                    }
                    // Fewest intervals, starting at MinGridDivisions, whose spacing is at most
                    // MaxGridSpacing. Examples: 1500 gives 3 intervals of 500, 1600 gives 4 of
                    // 400, 5000 gives 10 of 500.
                    for (N = MinGridDivisions; ; N++)
                    {
                        NorthingSpacing = (MaxNorthing - MinNorthing) / N;
                        if (NorthingSpacing <= MaxGridSpacing)
                            break;
                    }
                    for (M = MinGridDivisions; ; M++)
                    {
                        EastingSpacing = (MaxEasting - MinEasting) / M;
                        if (EastingSpacing <= MaxGridSpacing)
                            break;
                    }
                    // Spacing is turned back into a count, e.g. 1500 / 500 = 3. The loops use <=,
                    // so they visit NBoxes + 1 rows and EBoxes + 1 columns, both edges included: 4
                    // by 4 points for a 1500 by 1500 extent.
                    NBoxes = (int)global::System.Math.Round((MaxNorthing - MinNorthing) / NorthingSpacing);
                    EBoxes = (int)global::System.Math.Round((MaxEasting - MinEasting) / EastingSpacing);

                    Northing = MinNorthing;
                    // Points are generated row by row from the minimum corner; each coordinate is
                    // advanced by adding the spacing rather than recomputed from the index.
                    for (NorthingIndex = 0; NorthingIndex <= NBoxes; NorthingIndex++)
                    {
                        Easting = MinEasting;
                        if (NorthingIndex > 0)
                        {
                            Northing = Northing + NorthingSpacing;
                        }
                        for (EastingIndex = 0; EastingIndex <= EBoxes; EastingIndex++)
                        {
                            if (EastingIndex > 0)
                            {
                                Easting = Easting + EastingSpacing;
                            }
                            try
                            {
                                // work out plane coordinate
                                XerrorCode = TempCoordTransformer.Transform(GridCoordinates, Northing, Easting, ElevationAdjustment,
                                        GeodeticCoordinates,
                                        out RefLat, out RefLong, out RefHeight);
                                // A transform error ends the fit with false, after
                                // CheckTransformErrorCode has recorded it.
                                if (!CheckTransformErrorCode(XerrorCode, TheSubsetName))
                                {
                                    global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                                    return CreatePlaneApprox;
                                }
                            }
                            catch (global::System.Exception E)
                            {
                                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                                return CreatePlaneApprox;
                            }
                            // An out-of-range point also ends the fit, after CheckConvertedResult
                            // has reported it.
                            if (!TempCoordTransformer.WithinValidRange(RefLat, RefLong) && !CheckConvertedResult(-1, TheSubsetName))
                            {
                                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                                return CreatePlaneApprox;
                            }
                            // The zone's geoid is cleared before each SetZone; the point pair
                            // joins the geodetic position to the grid position at the
                            // ElevationAdjustment height.
                            BZone.Geoid = null;
                            try
                            {
                                PAEngine.SetZone(BZone);
                                ((Brimeto.Core.CSD.ICalibrationPointPair)PointCoords).Set(RefLat, RefLong, RefHeight, Northing, Easting, ElevationAdjustment);

                                PAEngine.Add(PointCoords);
                            }
                            catch (global::System.Exception E)
                            {
                                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                                return CreatePlaneApprox;
                            }
                        }
                    }
                    try
                    {
                        // The calibrator is limited to 200 iterations; when it does not converge
                        // csecReduceExtents is recorded.
                        PAEngine.SetMaxIteration(200);
                    }
                    catch (global::System.Exception E)
                    {
                        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                        return CreatePlaneApprox;
                    }
                    double MaxResidual = RetrieveAdjustmentTolerancesFromRegistry();
                    PAEngine.SetMaxResidual(MaxResidual);
                    try
                    {
                        PAEngine.Calculate(out PAResult);
                    }
                    catch (global::System.Exception E)
                    {
                        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                        return CreatePlaneApprox;
                    }

                    if (!PAResult.Converged())
                    {
                        CSErrorState.AddError(OBDAVIOErrorCode.csecReduceExtents);
                        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                        return CreatePlaneApprox;
                    }
                    // The fitted site must implement IZoneBasedSiteRecord2; otherwise false is
                    // returned.
                    SARout = PAResult.GetSiteRecord();
                    if (SARout is Brimeto.Core.CSD.IZoneBasedSiteRecord2)
                    {
                        SiteParams = (Brimeto.Core.CSD.IZoneBasedSiteRecord2)SARout;
                    }
                    if (SiteParams == null)
                    {
                        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                        return CreatePlaneApprox;
                    }
                    try
                    {
                        SiteParams.Name = localFileName;
                        GeneralCSIB.ByteOrder = CsibByteOrder;
                        // With the default UserCSIBVersion, Version1_4 is kept but Version1_1 is
                        // written as Version1_0; otherwise Version10_5 is written, after a check
                        // through the assertion helper that it was chosen above.
                        if (UserCSIBVersion == default(SVOCoordinateSystemOptions.TCSIBVersion))
                        {
                            if (NewCSIBVersion == CoordinateSystemUtils.Units.CoordinateSystemUtils.Version1_4)
                            {
                                GeneralCSIB.Version = NewCSIBVersion;
                            }
                            else
                                GeneralCSIB.Version = CoordinateSystemUtils.Units.CoordinateSystemUtils.Version1_0;
                        }
                        else
                        {
                            if (NewCSIBVersion != CoordinateSystemUtils.Units.CoordinateSystemUtils.Version10_5)
                                global::Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", "C:\\Dev v7.6-CYRAREX\\SVO\\CoordinateSystem.pas", 2738);
                            GeneralCSIB.Version = NewCSIBVersion;
                        }
                        // get rid of the transformed points from the CSIB as they are not required and chew space in CSIB
                        CoordinateSystemUtils.Units.CoordinateSystemUtils.EmptyPointPairsCollection(SiteParams);

                        DestCSIBBlob = GeneralCSIB.Write((Brimeto.Core.CSD.IRecord)SiteParams, (Brimeto.Core.CSD.IDatumRecord)null, (Brimeto.Core.CSD.IGeoidRecord)null);
                    }
                    catch (global::System.Exception E)
                    {
                        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                        return CreatePlaneApprox;
                    }
                    // The plane approximation is written byte by byte to OutFilename, opened with
                    // FileModeCreate.
                    outFile = new Borland.Vcl.TFileStream(OutFilename, FileModeCreate);
                    try
                    {
                        for (I = Borland.Vcl.Units.Variants.VarArrayLowBound(DestCSIBBlob, 1); I <= Borland.Vcl.Units.Variants.VarArrayHighBound(DestCSIBBlob, 1); I++)
                        {
                            b = global::System.Convert.ToByte(Borland.Vcl.OleVariantHelper.get_Items(DestCSIBBlob, new int[] { I }));
                            outFile.WriteBuffer(b, 1);
                        }
                    }
                    finally
                    {
                        outFile.Free();
                    }
                }
                finally
                {
                    Borland.Vcl.Units.Forms.Screen.Cursor = (Borland.Vcl.TCursor) ((short)0);
                }
            }
            catch (global::System.Exception E)
            {
                // Any exception not handled above records csecErrorOpeningDB and gives false.
                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                CSErrorState.AddError(OBDAVIOErrorCode.csecErrorOpeningDB);
                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                return CreatePlaneApprox;
            }
            CreatePlaneApprox = true;
            return CreatePlaneApprox;
        }

        /// <summary>
        /// Reads CurrentGeoDBFile from the shared key under the current user root into filePath.
        /// When the key cannot be opened, filePath becomes an empty string and false is returned;
        /// OpenKey is called with false, so a missing key is not created.
        /// </summary>
        public static bool GetCsdDatabasePath(ref string filePath)
        {
            bool openedKeys = false;
            global::SeeThruRegistry.TSeeThruRegistry registry = new global::SeeThruRegistry.TSeeThruRegistry();
            try
            {
                registry.RootKey = Borland.Vcl.THandleHelper.op_Implicit(HKeyCurrentUser);
                if (registry.OpenKey("Software\\Brimeto\\Share\\", false))
                {
                    filePath = registry.ReadString("CurrentGeoDBFile");
                    registry.CloseKey();
                    openedKeys = true;
                }
                else
                {
                    filePath = "";
                }
            }
            finally
            {
                registry.Free();
            }
            return openedKeys;
        }

        /// <summary>
        /// Same pattern as GetCsdDatabasePath for CurrentGeoDataDirectory; GetRegion joins the
        /// result to a grid file name and treats an empty value as no data directory.
        /// </summary>
        public static bool GetGeoDataDirectory(ref string filePath)
        {
            bool openedKeys = false;
            global::SeeThruRegistry.TSeeThruRegistry registry = new global::SeeThruRegistry.TSeeThruRegistry();
            try
            {
                registry.RootKey = Borland.Vcl.THandleHelper.op_Implicit(HKeyCurrentUser);
                if (registry.OpenKey("SOFTWARE\\Brimeto\\Share", false))
                {
                    filePath = registry.ReadString("CurrentGeoDataDirectory");
                    registry.CloseKey();
                    openedKeys = true;
                }
                else
                {
                    filePath = "";
                }
            }
            finally
            {
                registry.Free();
            }
            return openedKeys;
        }

        /// <summary>
        /// Maps a status to success: 0 gives true; any other value records csecErrorOpeningDB,
        /// shows message 24435 when dialogs are enabled and gives false.
        /// </summary>
        internal static bool CheckCsdOperation(int Status)
        {
            if (Status != 0)
            {
                CSErrorState.AddError(OBDAVIOErrorCode.csecErrorOpeningDB);
                if (CSErrorState.ShowCSErrorMessages)
                {
                    Borland.Vcl.Units.Dialogs.MessageDlg(Pas_lang.Units.Pas_lang.DVMstr(24435), global::Borland.Vcl.TMsgDlgType.mtError, (global::Borland.Vcl.TMsgDlgButtons)4, 0);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks that the geoid in a CSIB matches the geoid of the same name in the current CSD
        /// database. A CSIB without a geoid passes; a geoid absent from the database fails;
        /// otherwise the database geoid's IsIdentical decides. A database or CSIB that cannot be
        /// read records csecErrorOpeningDB and gives false.
        /// </summary>
        public static bool CheckCsdForParticularGeoid([TFileName] string CSIBFileName)
        {
            Brimeto.Core.CSD.ICoordinateSystemRecord csPtrLocal = null;
            Brimeto.Core.CSD.IRecordCollection GeoidColPtr = null;
            int Status = 0;

            bool Result = false;
            Status = 0;
            try
            {
                object csibBlob;
                Brimeto.Core.CSD.ICSIB2 GeneralCSIB;
                Brimeto.Core.CSD.IRecord CSprojTest = null;
                Brimeto.Core.CSD.IRecord CSRecord = null;

                GeneralCSIB = new Brimeto.Core.CSD.CSIBGeneratorClass();
                
                Brimeto.Core.CSD.IDatabase TheDatabase;
                Brimeto.Core.CSD.IDatabaseReader TheReader = new Brimeto.Core.CSD.WorkAreaDatabaseClass();
                Brimeto.Core.CSD.ICSDRegistry CSDregistry = new Brimeto.Core.CSD.CSDRegistryClass();

                string CSDfile = CSDregistry.CurrentCSDPath;

                TheDatabase = TheReader.Read(CSDfile);
                // Status becomes 1 so that CheckCsdOperation reports the unreadable database; any
                // non-zero value would have the same effect.
                if (TheDatabase == null)
                {
                    Status = 1;
                }

                if (!CheckCsdOperation(Status))
                {
                    global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                    return Result;
                }
                if (TheDatabase != null)
                {
                    GeoidColPtr = TheDatabase.Geoids;
                }
                    
                // A database without a geoid collection gives false with nothing recorded.
                if (GeoidColPtr == null)
                {
                    global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                    return Result;
                }
                try
                {
                    csibBlob = CreateCSIBfromFile(CSIBFileName);
                    CSprojTest = GeneralCSIB.Read(csibBlob);
                    if (CSprojTest == null)
                    {
                        Status = 1;
                    }

                    if (!CheckCsdOperation(Status))
                    {
                        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                        return Result;
                    }
                }
                catch (global::System.Exception E)
                {
                    global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                    CSErrorState.AddError(OBDAVIOErrorCode.csecErrorOpeningDB);
                    if (CSErrorState.ShowCSErrorMessages)
                    {
                        Borland.Vcl.Units.Dialogs.MessageDlg(Pas_lang.Units.Pas_lang.DVMstr(24435), global::Borland.Vcl.TMsgDlgType.mtError, (global::Borland.Vcl.TMsgDlgButtons)4, 0);                        
                    }
                    global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                    return Result;
                }

                // A CSIB record that is not a coordinate system record gives false silently.
                if (CSprojTest is Brimeto.Core.CSD.ICoordinateSystemRecord)
                {
                    csPtrLocal = (Brimeto.Core.CSD.ICoordinateSystemRecord)CSprojTest;
                }
                
                if (csPtrLocal == null)
                {
                    global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                    return Result;
                }

                Brimeto.Core.CSD.IGeoidRecord TheGeoidPtr = csPtrLocal.Geoid;                    
                if (TheGeoidPtr == null)
                {
                    Result = true;
                    global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                    return Result;
                }

                string TheGeoid = TheGeoidPtr.Name;
                try
                {
                    // An exception from the lookup is treated like a geoid missing from the
                    // database.
                    CSRecord = GeoidColPtr.Item(TheGeoid);
                }
                catch (global::System.Exception E)
                {
                    global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                    CSRecord = null;
                    global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                }
                if (CSRecord == null)
                {
                    global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                    return Result;
                }
                
                // Direct cast: a database geoid without ICompare2 throws, and the outer handler
                // reports it as csecErrorOpeningDB.
                Brimeto.Core.CSD.ICompare2 CheckTheGeoid = (Brimeto.Core.CSD.ICompare2)CSRecord;

                Result = CheckTheGeoid.IsIdentical((Brimeto.Core.CSD.IRecord)TheGeoidPtr);

            }
            catch (global::System.Exception E)
            {
                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;

                CSErrorState.AddError(OBDAVIOErrorCode.csecErrorOpeningDB);
                if (CSErrorState.ShowCSErrorMessages)
                {
                    Borland.Vcl.Units.Dialogs.MessageDlg(Pas_lang.Units.Pas_lang.DVMstr(24435), global::Borland.Vcl.TMsgDlgType.mtError, (global::Borland.Vcl.TMsgDlgButtons)4, 0);
                }
                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
            }
            return Result;
        }

        /// <summary>
        /// Checks whether a record can be written as a CSIB blob at CSIBVersion; the blob itself is
        /// discarded. When the record has a ground scale factor, the object returned by Clone is
        /// written instead, after its ground scalar is set to DefaultGroundScalar, both false
        /// offsets to DefaultFalseOffset and its location and computed-scalar flags cleared. For
        /// the record as given, an OLE error with OleErrorCSIBSiteUnits still counts as valid;
        /// other write errors give false.
        /// </summary>
        public static bool ValidityCheck(
            Brimeto.Core.CSD.IRecord inIRecord,
            Brimeto.Core.CSD.IDatumRecord inDatumRecord,
            Brimeto.Core.CSD.IGeoidRecord inGeoidRecord, double CSIBVersion)
        {
            bool Result = false;
            object CSIBBlob1;
            Brimeto.Core.CSD.ICSIB2 GeneralCSIB;
            Brimeto.Core.CSD.IRecord RSprojTest = null;
            Brimeto.Core.CSD.ICoordinateSystemRecord CSPtr = null;
            Brimeto.Core.CSD.IZoneBasedSiteRecord2 CSSiteRec2 = null;
            try
            {
                GeneralCSIB = new Brimeto.Core.CSD.CSIBGeneratorClass();
                if (CoordinateSystemUtils.Units.CoordinateSystemUtils.CheckForGroundScaleFactor(inIRecord))
                {
                    try
                    {
                        RSprojTest = inIRecord.Clone();
                    }
                    catch (global::System.Exception E)
                    {
                        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                        return Result;
                    }
                    // A failed or null clone, or one that is not a zone-based coordinate system
                    // record, gives false with nothing recorded.
                    if (RSprojTest == null)
                    {
                        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                        return Result;
                    }

                    if (RSprojTest is Brimeto.Core.CSD.ICoordinateSystemRecord)
                    {
                        CSPtr = (Brimeto.Core.CSD.ICoordinateSystemRecord)RSprojTest;
                    }

                    if (CSPtr == null)
                    {
                        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                        return Result;
                    }

                    if (CSPtr is Brimeto.Core.CSD.IZoneBasedSiteRecord2)
                    {
                        CSSiteRec2 = (Brimeto.Core.CSD.IZoneBasedSiteRecord2)CSPtr;
                    }

                    if (CSSiteRec2 == null)
                    {
                        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                        return Result;
                    }
                    if (CSSiteRec2 != null)
                    {
                        CSSiteRec2.GroundCoordScalar = DefaultGroundScalar;
                        CSSiteRec2.HasLocation = false;
                        CSSiteRec2.FalseNorthingOffset = DefaultFalseOffset;
                        CSSiteRec2.FalseEastingOffset = DefaultFalseOffset;
                        CSSiteRec2.IsComputedGroundCoordScalar = false;
                    }
                    
                }
                // A failure while setting byte order or version records csecCSIBCouldNotBeCreated
                // with a literal English message.
                try
                {
                    GeneralCSIB.ByteOrder = CsibByteOrder;
                    GeneralCSIB.Version = CSIBVersion;
                }
                catch (global::System.Exception E)
                {
                    global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                    CSErrorState.AddError(OBDAVIOErrorCode.csecCSIBCouldNotBeCreated);
                    if (CSErrorState.ShowCSErrorMessages)
                    {
                        Borland.Vcl.Units.Dialogs.MessageDlg("CSIB file format could not be created", global::Borland.Vcl.TMsgDlgType.mtError, (global::Borland.Vcl.TMsgDlgButtons)4, 0);
                    }
                    global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                    return Result;
                }
                // RSprojTest is set only on the ground-scale path, so it decides which record is
                // written.
                if (RSprojTest != null)
                {
                    try
                    {
                        CSIBBlob1 = GeneralCSIB.Write(RSprojTest, inDatumRecord, inGeoidRecord);
                    }
                    catch (global::System.Exception E)
                    {
                        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                        return Result;
                    }
                }
                else
                {
                    try
                    {
                        CSIBBlob1 = GeneralCSIB.Write(inIRecord, inDatumRecord, inGeoidRecord);
                    }
                    catch (Borland.Vcl.EOleSysError E)
                    {
                        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                        Borland.Vcl.EOleSysError EOleError = E;
                        if (EOleError.ErrorCode != OleErrorCSIBSiteUnits)
                        {
                            global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                            return Result;
                        }
                        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                    }
                }
                Result = true;
            }
            catch (global::System.Exception E)
            {
                // Unexpected exceptions record csecErrorOpeningDB and show message 24450.
                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                Result = false;
                CSErrorState.AddError(OBDAVIOErrorCode.csecErrorOpeningDB);
                if (CSErrorState.ShowCSErrorMessages)
                {
                    Borland.Vcl.Units.Dialogs.MessageDlg(Pas_lang.Units.Pas_lang.DVMstr(24450), global::Borland.Vcl.TMsgDlgType.mtError, (global::Borland.Vcl.TMsgDlgButtons)4, 0);
                }

                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
            }
            return Result;
        }

        /// <summary>
        /// True unless UseBufferForDesignExtents is set; a true result keeps createPlaneApprox and
        /// TransformExtentFromLocalCoordinatesToWGS84 from widening the extent by 1000.
        /// </summary>
        public static bool AnyRestrictionOnGeoidVertAdjustPlane()
        {
            bool restrict;
            restrict = !UseBufferForDesignExtents;
            return restrict;
        }

        /// <summary>
        /// Returns AdjustmentToleranceValue, which starts at kAdjustmentTolerance (0.003); this
        /// method reads no registry value.
        /// </summary>
        public static double RetrieveAdjustmentTolerancesFromRegistry()
        {
            double tol = AdjustmentToleranceValue;
            return tol;
        }

        /// <summary>
        /// Records csecFailedToWriteSubgriddedGeoidFile and, with dialogs enabled, shows message
        /// 28561 naming the subgrid file; both handlers in DoGeoidModelSubgridding use it.
        /// </summary>
        internal static void ReportSubgridWriteError([In] ref string SubgridFileName)
        {
            CSErrorState.AddError(OBDAVIOErrorCode.csecFailedToWriteSubgriddedGeoidFile);
            if (CSErrorState.ShowCSErrorMessages)
            {
                Borland.Vcl.Units.Dialogs.MessageDlg(Pas_lang.Units.Pas_lang.FormatMsg(Pas_lang.Units.Pas_lang.DVMstr(28561), new string[] { SubgridFileName }), (global::Borland.Vcl.TMsgDlgType)1, (global::Borland.Vcl.TMsgDlgButtons)4, 0);
            }
        }

        /// <summary>
        /// Cuts the part of the CSIB's grid geoid model that covers the design extent into a
        /// subgrid file beside the CSIB, named after the model file with kSubgriddedGeoidFileExt.
        /// The extent becomes geodetic bounds through TransformExtentFromLocalCoordinatesToWGS84
        /// and is checked against the model's bounds and the kGeoidModelSubGridSize limit before
        /// WriteSubgrid runs. Returns true only when WriteSubgrid reports a positive value.
        /// GeoidSubgridFile is set once the name is known, so it can name a file even after a
        /// failure.
        /// </summary>
        public static bool DoGeoidModelSubgridding(
            [TFileName] string CSIBFileName,
            [In] BoundingExtents.T3DBoundingWorldExtent BoundingExt,
            [In] string TheSubsetName,
            out string GeoidSubgridFile)
        {
            bool DoGeoidModelSubgridding = false;
            double Lat_max, Lon_max, Lat_min, Lon_min;
            double MaxSubgridLongitude;
            bool ExtentsWithinGeoidModel;
            int MaxSubgridSize;
            int GeneratedSize;

            GeoidSubgridFile = "";
            // Blanks are stripped from the name; an empty result records
            // csecProblemWithSubgriddingGeoidModel and returns false.
            CSIBFileName = PAS_Str.Units.PAS_Str.strip_blanks(CSIBFileName);
            if (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(CSIBFileName, "") == 0)
            {
                CSErrorState.AddError(OBDAVIOErrorCode.csecProblemWithSubgriddingGeoidModel);
                return DoGeoidModelSubgridding;
            }

            // Model path: the geo data files location plus the geoid grid file name read from the
            // CSIB.
            string GeoidModelFile = Borland.Vcl.Units.SysUtils.IncludeTrailingBackslash(SVOCoordinateSystemOptions.Units.SVOCoordinateSystemOptions.GetGeoDataFilesLocation())
                                    + PAS_Str.Units.PAS_Str.strip_blanks(GetCSIBGeoidFileName(CSIBFileName));
            if (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(GeoidModelFile, "") == 0)
            {
                CSErrorState.AddError(OBDAVIOErrorCode.csecProblemWithSubgriddingGeoidModel);
                return DoGeoidModelSubgridding;
            }
            // A model file that does not exist records csecGeoidModelFileDoesNotExist and shows
            // message 28560 with its path.
            if (!Borland.Vcl.Units.SysUtils.FileExists(GeoidModelFile))
            {
                CSErrorState.AddError(OBDAVIOErrorCode.csecGeoidModelFileDoesNotExist);
                if (CSErrorState.ShowCSErrorMessages)
                {
                    Borland.Vcl.Units.Dialogs.MessageDlg(Pas_lang.Units.Pas_lang.FormatMsg(Pas_lang.Units.Pas_lang.DVMstr(28560), new string[] { GeoidModelFile }), (global::Borland.Vcl.TMsgDlgType)1, (global::Borland.Vcl.TMsgDlgButtons)4, 0);
                }
                return DoGeoidModelSubgridding;
            }
            Brimeto.Core.CSD.ISubgridder Subgridder = new Brimeto.Core.CSD.SubgridderClass();
            if (Subgridder == null)
            {
                CSErrorState.AddError(OBDAVIOErrorCode.csecProblemWithSubgriddingGeoidModel);
                return DoGeoidModelSubgridding;
            }
            try
            {
                try
                {
                    // The subgrid file goes into the CSIB's own folder, so in
                    // CombineCSIBFileAndCFGFile it lands in TempDir next to the temporary copy.
                    GeoidSubgridFile = (Borland.Vcl.Units.SysUtils.ExtractFilePath(CSIBFileName)
                                        + Borland.Vcl.Units.SysUtils.ChangeFileExt(Borland.Vcl.Units.SysUtils.ExtractFileName(GeoidModelFile), kSubgriddedGeoidFileExt));
                    // The model is opened before the old subgrid file is deleted, and CloseGrid
                    // runs in finally on every path after this point.
                    Subgridder.OpenGrid(GeoidModelFile);

                    if (Borland.Vcl.Units.SysUtils.FileExists(GeoidSubgridFile))
                    {
                        Borland.Vcl.Units.SysUtils.DeleteFile(GeoidSubgridFile);
                    }
                    try
                    {
                        if (!TransformExtentFromLocalCoordinatesToWGS84(CSIBFileName, BoundingExt, TheSubsetName,
                                    out Lat_max, out Lon_max, out Lat_min, out Lon_min))
                        {
                            global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                            return DoGeoidModelSubgridding;
                        }

                        MaxSubgridLongitude = Subgridder.MaximumLongitude;
                        // Longitude wrap: when the model's maximum longitude lies π or more below
                        // its minimum, 2π is added. Example: minimum 3.0 and maximum -3.0 differ
                        // by -6.0, so the maximum used becomes about 3.283.
                        if ((Subgridder.MaximumLongitude - Subgridder.MinimumLongitude) <= -global::System.Math.PI)
                            MaxSubgridLongitude += 2 * global::System.Math.PI;

                        // All four design bounds must lie inside the model; otherwise
                        // CheckConvertedResult reports it and returns false.
                        ExtentsWithinGeoidModel = (Subgridder.MinimumLatitude <= Lat_min) &&
                            (Subgridder.MaximumLatitude >= Lat_max) &&
                            (Subgridder.MinimumLongitude <= Lon_min) &&
                            (MaxSubgridLongitude >= Lon_max);
                        if (!ExtentsWithinGeoidModel && !CheckConvertedResult(-1, TheSubsetName))
                        {
                            global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                            return DoGeoidModelSubgridding;
                        }

                        MaxSubgridSize = kGeoidModelSubGridSize;
                        GeneratedSize = Subgridder.SubgridSize(Lat_min, Lon_min,
                                        Lat_max, Lon_max);
                        // Example: a generated size of 1100 exceeds 1024, records
                        // csecCreatedSubgriddedGeoidFileOversized and shows messages 28562 and
                        // 28563 with the subset name.
                        if (Borland.Vcl.Units.Math.CompareValue(GeneratedSize, MaxSubgridSize) == Borland.Vcl.TValueRelationship.GreaterThanValue)
                        {
                            CSErrorState.AddError(OBDAVIOErrorCode.csecCreatedSubgriddedGeoidFileOversized);
                            if (CSErrorState.ShowCSErrorMessages)
                            {
                                Borland.Vcl.Units.Dialogs.MessageDlg(Pas_lang.Units.Pas_lang.FormatMsg(Pas_lang.Units.Pas_lang.DVMstr(28562) + "\r\n" + Pas_lang.Units.Pas_lang.DVMstr(28563), new string[] { TheSubsetName }), global::Borland.Vcl.TMsgDlgType.mtError, (global::Borland.Vcl.TMsgDlgButtons)4, 0);
                            }
                            global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                            return DoGeoidModelSubgridding;
                        }
                        // A zero or negative result from WriteSubgrid records
                        // csecEmptyCreatedSubgriddedGeoidFile and leaves the result false.
                        if (Subgridder.WriteSubgrid(GeoidSubgridFile,
                                        Subgridder.Description,
                                        Lat_min, Lon_min,
                                        Lat_max, Lon_max) > 0)
                        {
                            DoGeoidModelSubgridding = true;
                        }
                        else
                        {
                            CSErrorState.AddError(OBDAVIOErrorCode.csecEmptyCreatedSubgriddedGeoidFile);
                            if (CSErrorState.ShowCSErrorMessages)
                            {
                                Borland.Vcl.Units.Dialogs.MessageDlg(Pas_lang.Units.Pas_lang.FormatMsg(Pas_lang.Units.Pas_lang.DVMstr(28564), new string[] { GeoidSubgridFile }), (global::Borland.Vcl.TMsgDlgType)1, (global::Borland.Vcl.TMsgDlgButtons)4, 0);
                            }
                        }
                    }
                    catch (global::System.Exception E)
                    {
                        // Exceptions from the transform or the subgrid calls, and in the outer
                        // handler from OpenGrid or the delete, are reported as a write failure.
                        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                        ReportSubgridWriteError(ref GeoidSubgridFile);
                        global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                    }
                }
                catch (global::System.Exception E)
                {
                    global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                    ReportSubgridWriteError(ref GeoidSubgridFile);
                    global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                }
            }
            finally
            {
                Subgridder.CloseGrid();
            }
            return DoGeoidModelSubgridding;
        }

        /// <summary>
        /// Loads the CSIB into a transformer and converts the maximum and minimum grid corners of
        /// the design extent to geodetic coordinates: LatitudeMax and LongitudeMax come from
        /// (MaxNorthing, MaxEasting), LatitudeMin and LongitudeMin from (MinNorthing, MinEasting).
        /// Returns false when reading, loading or either transform fails, with the outputs left at
        /// 0 or partly filled. Unlike createPlaneApprox, the 1000 buffer applies whenever the
        /// restriction is off, whatever the extent's size.
        /// </summary>
        public static bool TransformExtentFromLocalCoordinatesToWGS84([In][TFileName] string CSIBFileName, [In] BoundingExtents.T3DBoundingWorldExtent BoundingExt,
            [In] string TheSubsetName, out double LatitudeMax, out double LongitudeMax, out double LatitudeMin, out double LongitudeMin)
        {
            double MaxNorthing = 0, MaxEasting = 0, MinNorthing = 0, MinEasting = 0, MaxHeight = 0;
            double x_var;

            Brimeto.Core.Gdtic.TransformationErrorCodes transReturn;
            bool TransformExtentFromLocalCoordinatesToWGS84 = false;

            object CSIBFile_CSIBBlob;
            Brimeto.Core.Gdtic.CSIBErrorCodes conversionResult;
            object csibBlob;
            Brimeto.Core.Gdtic.ICoordinateTransformer TheTransformer;

            // The outputs start at 0 so every early return leaves them defined.
            LatitudeMax = 0;
            LongitudeMax = 0;
            LatitudeMin = 0;
            LongitudeMin = 0;
            try
            {
                CSIBFile_CSIBBlob = CoordinateSystem.CreateCSIBfromFile(CSIBFileName);
                TheTransformer = new Brimeto.Core.Gdtic.CoordinateTransformerClass();
            }
            catch (global::System.Exception E)
            {
                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                return TransformExtentFromLocalCoordinatesToWGS84;
            }
            try
            {
                conversionResult = TheTransformer.LoadCSIB(CSIBFile_CSIBBlob, out csibBlob);
                if (conversionResult != CsibLoadOK)
                {
                    global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                    return TransformExtentFromLocalCoordinatesToWGS84;
                }
            }
            catch (global::System.Exception E)
            {
                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                return TransformExtentFromLocalCoordinatesToWGS84;
            }

            // MaxHeight receives the midpoint elevation from SplitBoundingExtents, which may be
            // nullreal; it is the height for both transforms.
            SplitBoundingExtents(BoundingExt, ref MaxNorthing, ref MaxEasting, ref MinNorthing, ref MinEasting, ref MaxHeight);
            if (!AnyRestrictionOnGeoidVertAdjustPlane())
            {
                MinNorthing = MinNorthing - 1000;
                MaxNorthing = MaxNorthing + 1000;
                MinEasting = MinEasting - 1000;
                MaxEasting = MaxEasting + 1000;
            }

            try
            {
                transReturn = TheTransformer.Transform(
                                GridCoordinates, // in
                                MaxNorthing, MaxEasting, MaxHeight,
                                GeodeticCoordinates, // out
                                out LatitudeMax, out LongitudeMax, out x_var);
                // A failed code is recorded by CheckTransformErrorCode; unlike convertToWGS84 no
                // valid-range test is made here, since DoGeoidModelSubgridding compares the bounds
                // with the model itself.
                if (!CheckTransformErrorCode(transReturn, TheSubsetName))
                {
                    global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                    return TransformExtentFromLocalCoordinatesToWGS84;
                }
            }
            catch (global::System.Exception E)
            {
                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                return TransformExtentFromLocalCoordinatesToWGS84;
            }
            try
            {
                transReturn = TheTransformer.Transform(
                                GridCoordinates, // in
                                MinNorthing, MinEasting, MaxHeight,
                                GeodeticCoordinates, //out
                                out LatitudeMin, out LongitudeMin, out x_var);
                if (!CheckTransformErrorCode(transReturn, TheSubsetName))
                {
                    global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                    return TransformExtentFromLocalCoordinatesToWGS84;
                }
            }
            catch (global::System.Exception E)
            {
                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                global::Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                return TransformExtentFromLocalCoordinatesToWGS84;
            }
            TransformExtentFromLocalCoordinatesToWGS84 = true;
            return TransformExtentFromLocalCoordinatesToWGS84;
        }

        /// <summary>
        /// Calls Initialise on the shared CSErrorState; the static constructor calls this after
        /// running the other units' class constructors.
        /// </summary>
        public static void InitialiseErrorState()
        {
            CSErrorState.Initialise();
        }
    }
}
