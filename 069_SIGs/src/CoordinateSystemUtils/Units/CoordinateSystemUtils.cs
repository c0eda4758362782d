/*
 * Loads, inspects, validates and rewrites coordinate-system records stored as CSIB byte blocks,
 * using the Brimeto.Core.CSD interfaces together with Borland VCL file, variant and dialog
 * helpers. CreateCSIBfromFile copies a file into a byte variant array that
 * GetCSIRecordFromCSIBFile and the file overload of EmptyPointPairsCollection hand to a
 * CSIBGeneratorClass reader, while getCSIBDataBlock goes the other way and turns a record into a
 * block after choosing a writer version. The validation methods narrow a record to its zone,
 * either directly or through a zone-based site, and then test datum, projection, shift-grid and
 * azimuth conventions. GetCSIBVersion reads the version number stored in a file header, and its
 * Double overload maps that number onto the option enum used by the validators. All state is
 * static: CheckHResult stores the last core result, and the static constructor sets the version
 * numbers.
 */
using System;
using System.Text;

namespace CoordinateSystemUtils.Units
{
    /// <summary>
    /// Static-only helper class; every member is static, so the version fields and LastCoreResult
    /// are shared by all callers in the process.
    /// </summary>
    public sealed class CoordinateSystemUtils
    {
        /// <summary>
        /// Version numbers that CSIB readers and writers accept. These are ordinary public static
        /// fields set in the static constructor, so any code can reassign them. GetCSIBVersion uses
        /// Version1_0 and Version10_5 as the plausible range for a header value, and
        /// getCSIBDataBlock picks Version1_4, Version1_1 or Version10_5 from these fields.
        /// </summary>
        public static Double Version1_0;
        public static Double Version1_1;
        public static Double Version1_4;
        public static Double Version10_4;
        public static Double Version10_5;
        public static String outRecordName;
        public static Brimeto.Core.CSD.IRecord CsInRecord;
        public static Brimeto.Core.CSD.IRecord CsOutRecord;

        /// <summary>
        /// Raw result code from the most recent CheckHResult call. LastCOREErrorCode reads it back,
        /// so it holds whatever was checked last, whether the check passed or failed.
        /// </summary>
        internal static int LastCoreResult;
        /// <summary>
        /// Scale treated as "no ground scaling". CheckForGroundScaleFactor compares a record's
        /// scalar against it with exact equality.
        /// </summary>
        internal static Double GroundScaleUnity;

        /// <summary>
        /// Mode values for Borland.Vcl.TFileStream: CreateCSIBfromFile opens with FileModeOpenRead,
        /// and the file overload of EmptyPointPairsCollection recreates the file with
        /// FileModeCreate.
        /// </summary>
        private const ushort FileModeOpenRead = 0;
        private const ushort FileModeCreate = 65535;
        /// <summary>
        /// Cursor values: HourGlassCursor is shown while CreateCSIBfromFile reads, and
        /// DefaultCursor is put back in its finally block.
        /// </summary>
        private const short HourGlassCursor = -11;
        private const short DefaultCursor = 0;
        /// <summary>
        /// Element type handed to VarArrayCreate, so the CSIB block is a variant array of single
        /// bytes.
        /// </summary>
        private const int VarByte = 17;
        /// <summary>
        /// Byte order assigned to CSIBGeneratorClass instances before they write, both in
        /// getCSIBDataBlock and when a reader is reused as a writer.
        /// </summary>
        private const int NullByteOrder = 2;
        /// <summary>
        /// Bit masks tested with (type &amp; mask) == mask. For ZoneBasedSiteRecordFlags every bit
        /// of the mask must be present. Because the zone bit is always tested first, a type
        /// carrying both patterns is handled as a zone. MapProjShiftGridDatumType (512 + 2) and
        /// GridShiftDatumType (512 + 4) both contain the datum bit.
        /// </summary>
        private const int DatumRecordFlag = 512;
        private const int MapProjShiftGridDatumType = 514;
        private const int GridShiftDatumType = 516;
        private const int ZoneRecordFlag = 2048;
        private const int ZoneBasedSiteRecordFlags = 8193;
        /// <summary>
        /// Zone type compared exactly, not as a mask, in ValidateForUnsupportedCSData.
        /// </summary>
        private const int LCC2SPProjectionForRevisedMtType = 2069;
        /// <summary>
        /// EOleSysError code that getCSIBDataBlock treats as "version not supported", which
        /// triggers its retry with a fallback version.
        /// </summary>
        private const int CSIBVersionNotSupportedError = 18153498;

        /// <summary>
        /// Runs once before the first use of the class. It sets the version numbers, a zero last
        /// result, and a ground scale of 1.0.
        /// </summary>
        static CoordinateSystemUtils()
        {
            Version1_0 = 1.0;
            Version1_1 = 1.1;
            Version1_4 = 1.4;
            Version10_4 = 10.4;
            Version10_5 = 10.5;
            LastCoreResult = 0;
            GroundScaleUnity = 1.0;
        }
        //******************************************************************


        public static Boolean CheckHResult(int coreResult)
        {
            // The code is stored before conversion, so LastCOREErrorCode reports it whether or not
            // the check succeeds.
            LastCoreResult = (int)coreResult;
            Boolean clResult = false;
            // Any nonzero LongBool from HresultToBool counts as success; the method returns false
            // only for a zero LongBool.
            if (NativeApi.HresultToBool(coreResult) != (Borland.Delphi.LongBool)0)
            {
                clResult = true;
            }
            return clResult;
        }
        //******************************************************************


        public static int LastCOREErrorCode()
        {
            // Returns 0 until CheckHResult has been called at least once.
            int m_result = LastCoreResult;
            return m_result;
        }
        //******************************************************************


        public static Boolean GetStringParameter(Brimeto.Core.CSD.IParameterCollection ParamColl, string ParamName, ref string Value)
        {
            Boolean m_result = false;
            // Value is cleared first, so it is "" after a missing parameter or a caught exception.
            Value = "";
            try
            {
                Brimeto.Core.CSD.IParameter TheParam = ParamColl.ItemByName(ParamName);
                if (TheParam != null)
                {
                    // The 'as' cast yields null when the parameter value is not a string, yet the
                    // method still returns true in that case.
                    Value = (TheParam.Value) as string;
                    m_result = true;
                }
            }
            catch (Exception E)
            {
                // Unwraps RuntimeWrappedException so that non-Exception throws are handled the
                // same way. The exception is parked in the runtime field, then cleared, and
                // swallowed; the caller only sees a false result.
                Exception E1 = ((Exception)E is System.Runtime.CompilerServices.RuntimeWrappedException ? (Exception)((System.Runtime.CompilerServices.RuntimeWrappedException)E).WrappedException : E);
                Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E1;
                m_result = false;
                Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
            }
            return m_result;
        }
        //******************************************************************


        public static Boolean GetBooleanParameter(Brimeto.Core.CSD.IParameterCollection ParamColl, string ParamName, ref Boolean Value)
        {
            // Value and the return value both start false, so a missing parameter is reported as
            // false.
            Value = false;
            Boolean m_result = false;
            try
            {
                Brimeto.Core.CSD.IParameter TheParam = ParamColl.ItemByName(ParamName);
                if (TheParam != null)
                {
                    // Direct unboxing cast; a value that is not a boxed Boolean throws, and the
                    // catch below resets Value to false.
                    Value = (Boolean)(TheParam.Value);
                }
            }
            catch (Exception E)
            {
                Exception E1 = ((Exception)E is System.Runtime.CompilerServices.RuntimeWrappedException ? (Exception)((System.Runtime.CompilerServices.RuntimeWrappedException)E).WrappedException : E);
                Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E1;
                Value = false;
                Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
            }
            // The return value is the parameter value itself. A missing parameter, a failed lookup
            // and a parameter set to false all return false.
            m_result = Value;
            return m_result;
        }
        //******************************************************************


        public static Boolean GetDoubleParameter(Brimeto.Core.CSD.IParameterCollection ParamColl, string ParamName, ref Double Value)
        {
            Boolean m_result = false;
            Value = 0.0;
            try
            {
                Brimeto.Core.CSD.IParameter TheParam = ParamColl.ItemByName(ParamName);
                if (TheParam != null)
                {
                    // Unboxing requires a boxed Double. A boxed integer, for example, throws here,
                    // and the method then returns false with Value left at 0.0.
                    Value = (Double)(TheParam.Value);
                    m_result = true;
                }
            }
            catch (Exception E)
            {
                Exception E1 = ((Exception)E is System.Runtime.CompilerServices.RuntimeWrappedException ? (Exception)((System.Runtime.CompilerServices.RuntimeWrappedException)E).WrappedException : E);
                Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E1;
                m_result = false;
                Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
            }
            return m_result;
        }
        //******************************************************************


        public static Boolean GetEnumParameter(Brimeto.Core.CSD.IParameterCollection ParamColl, string ParamName, ref int Value)
        {
            Boolean m_result = false;
            Value = 0;
            Brimeto.Core.CSD.IParameter TheParam = null;
            Brimeto.Core.CSD.IEnumeratedParameter TheEnumParam = null;
            try
            {
                TheParam = ParamColl.ItemByName(ParamName);
                if (TheParam != null)
                {
                    // A parameter that exists but is not an IEnumeratedParameter leaves
                    // TheEnumParam null, so the method returns false with Value 0.
                    if ((TheParam) is Brimeto.Core.CSD.IEnumeratedParameter)
                    {
                        TheEnumParam = (TheParam) as Brimeto.Core.CSD.IEnumeratedParameter;
                    }
                    if (TheEnumParam != null)
                    {
                        // Reports the position of the selected choice (Index), not the choice's
                        // value.
                        Value = TheEnumParam.Index;
                        m_result = true;
                    }
                }
            }
            catch (Exception E)
            {
                Exception E1 = ((Exception)E is System.Runtime.CompilerServices.RuntimeWrappedException ? (Exception)((System.Runtime.CompilerServices.RuntimeWrappedException)E).WrappedException : E);
                Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E1;
                m_result = false;
                Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
            }
            return m_result;
        }
        //******************************************************************


        public static Boolean SetZoneParameter(Brimeto.Core.CSD.IParameterCollection ParamColl, string ParamName, ref Double Value)
        {
            Boolean m_result = false;
            try
            {
                // Writes the double boxed into the named parameter. Value is passed by ref but is
                // never changed here, and a missing name returns false without any write.
                Brimeto.Core.CSD.IParameter TheParam = ParamColl.ItemByName(ParamName);
                if (TheParam != null)
                {
                    TheParam.Value = Value;
                    m_result = true;
                }
            }
            catch (Exception E)
            {
                Exception E1 = ((Exception)E is System.Runtime.CompilerServices.RuntimeWrappedException ? (Exception)((System.Runtime.CompilerServices.RuntimeWrappedException)E).WrappedException : E);
                Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E1;
                m_result = false;
                Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
            }
            return m_result;
        }
        //******************************************************************


        public static Boolean GetIShiftGridParametersRecord(Brimeto.Core.CSD.IRecord AIRecord, ref Brimeto.Core.CSD.IShiftGridParameters ShiftGridParameter)
        {
            Boolean m_result = false;
            // A null record fails the 'is' test and returns false. The ref argument is only
            // assigned on success, so on failure it keeps whatever the caller passed in.
            if ((AIRecord) is Brimeto.Core.CSD.ICoordinateSystemRecord)
            {
                Brimeto.Core.CSD.ICoordinateSystemRecord CsRec = (AIRecord) as Brimeto.Core.CSD.ICoordinateSystemRecord;
                if ((CsRec) is Brimeto.Core.CSD.IShiftGridParameters)
                {
                    ShiftGridParameter = (CsRec) as Brimeto.Core.CSD.IShiftGridParameters;
                    if (ShiftGridParameter != null)
                    {
                        m_result = true;
                    }
                }
            }
            return m_result;
        }
        //******************************************************************


        public static Boolean GetIZoneBasedSiteRecord(Brimeto.Core.CSD.IRecord AIRecord, ref Brimeto.Core.CSD.IZoneBasedSiteRecord2 ZoneBasedSiteRecord)
        {
            Boolean m_result = false;
            if ((AIRecord) is Brimeto.Core.CSD.ICoordinateSystemRecord)
            {
                Brimeto.Core.CSD.ICoordinateSystemRecord CsRec = (AIRecord) as Brimeto.Core.CSD.ICoordinateSystemRecord;
                // Both the coordinate-system record test and the site test must pass.
                // ValidateForUnsupportedCSData relies on this to reach the zone of a zone-based
                // site.
                if ((CsRec) is Brimeto.Core.CSD.IZoneBasedSiteRecord2)
                {
                    ZoneBasedSiteRecord = (CsRec) as Brimeto.Core.CSD.IZoneBasedSiteRecord2;
                    if (ZoneBasedSiteRecord != null)
                    {
                        m_result = true;
                    }
                }
            }
            return m_result;
        }
        //******************************************************************


        public static Boolean GetIDirectCalibratedSiteRecord(Brimeto.Core.CSD.IRecord AIRecord, ref Brimeto.Core.CSD.IDirectCalibratedSiteRecord DirectCalibratedSiteRecord)
        {
            Boolean m_result = false;
            if ((AIRecord) is Brimeto.Core.CSD.ICoordinateSystemRecord)
            {
                Brimeto.Core.CSD.ICoordinateSystemRecord CsRec = (AIRecord) as Brimeto.Core.CSD.ICoordinateSystemRecord;
                // The same narrowing pattern as the two methods above, aimed at
                // IDirectCalibratedSiteRecord.
                if ((CsRec) is Brimeto.Core.CSD.IDirectCalibratedSiteRecord)
                {
                    DirectCalibratedSiteRecord = (CsRec) as Brimeto.Core.CSD.IDirectCalibratedSiteRecord;
                    if (DirectCalibratedSiteRecord != null)
                    {
                        m_result = true;
                    }
                }
            }
            return m_result;
        }
        //******************************************************************


        public static Boolean CheckForGroundScaleFactor(Brimeto.Core.CSD.IRecord inIRecord)
        {
            Boolean m_result = false;
            Double GrdScaleFactor;
            Brimeto.Core.CSD.ICoordinateSystemRecord CSIRecord = null;
            Brimeto.Core.CSD.IZoneBasedSiteRecord2 ZoneBasedSite = null;
            // Only zone-based site records can report a ground scale. Null records, other record
            // kinds, and sites whose scalar equals GroundScaleUnity all return false.
            if (inIRecord != null)
            {
                if ((inIRecord) is Brimeto.Core.CSD.ICoordinateSystemRecord)
                {
                    CSIRecord = (inIRecord as Brimeto.Core.CSD.ICoordinateSystemRecord);
                }
                if (CSIRecord != null)
                {
                    if ((CSIRecord) is Brimeto.Core.CSD.IZoneBasedSiteRecord2)
                    {
                        ZoneBasedSite = (CSIRecord) as Brimeto.Core.CSD.IZoneBasedSiteRecord2;
                    }
                    if (ZoneBasedSite != null)
                    {
                        GrdScaleFactor = ZoneBasedSite.GroundCoordScalar;
                        // Exact comparison: a scalar of 0.9996 returns true, and getCSIBDataBlock
                        // in auto mode then forces Version1_4.
                        if (GrdScaleFactor != CoordinateSystemUtils.GroundScaleUnity)
                        {
                            m_result = true;
                        }
                    }
                }
            }
            return m_result;
        }
        //******************************************************************


        public static object CreateCSIBfromFile(string CSIBFilename)
        {
            // The stream is opened before the outer try block. If opening fails, the exception
            // propagates before the cursor is changed, so nothing needs restoring.
            Borland.Vcl.TFileStream CSIBFileStream = new Borland.Vcl.TFileStream(CSIBFilename, FileModeOpenRead);
            try
            {
                Borland.Vcl.Units.Forms.Screen.Cursor = (Borland.Vcl.TCursor)HourGlassCursor;
                int CSIBSize = (int)CSIBFileStream.Size;
                // Bounds run from 0 to size-1; a 100-byte file gives indices 0..99, one per byte
                // read below.
                object CSIBData = Borland.Vcl.Units.Variants.VarArrayCreate(new int[] { 0, CSIBSize - 1 }, VarByte);
                try
                {
                    int I;
                    I = 0;
                    CSIBFileStream.Position = 0;
                    Byte Byte1 = 0;
                    while (CSIBFileStream.Position < CSIBFileStream.Size)
                    {
                        {
                            CSIBFileStream.ReadBuffer(ref Byte1, 1);
                            Borland.Vcl.OleVariantHelper.set_Items(CSIBData, new int[] { I }, (object)Byte1);
                            ++I;
                        }
                    }
                }
                finally
                {
                    //Do nothing
                }
                return CSIBData;
            }
            finally
            {
                // Runs on success and on failure: frees the stream and puts back the default
                // cursor after the block has been returned or an exception has left.
                CSIBFileStream.Free();
                Borland.Vcl.Units.Forms.Screen.Cursor = (Borland.Vcl.TCursor)DefaultCursor;
            }
        }
        //******************************************************************


        public static Boolean IsSouthAzimuth(Brimeto.Core.CSD.IRecord InIRecord)
        {
            Brimeto.Core.CSD.ICoordinateSystemRecord CoordRec = null;
            Brimeto.Core.CSD.IZoneBasedSiteRecord2 ZBsite = null;
            Brimeto.Core.CSD.IZoneRecord zone = null;
            Brimeto.Core.CSD.IAZIParameters AziParam = null;
            Brimeto.Core.CSD.csdRecordTypes RType;
            Boolean m_result = false;
            if (InIRecord != null)
            {
                if ((InIRecord) is Brimeto.Core.CSD.ICoordinateSystemRecord)
                {
                    CoordRec = (InIRecord as Brimeto.Core.CSD.ICoordinateSystemRecord);
                }
                // The zone is taken from the record itself when the zone bit is set, otherwise
                // from the Zone of a zone-based site.
                RType = InIRecord.Type;
                if (((int)RType & ZoneRecordFlag) == ZoneRecordFlag)
                {
                    zone = (InIRecord) as Brimeto.Core.CSD.IZoneRecord;
                }
                else if (((int)RType & ZoneBasedSiteRecordFlags) == ZoneBasedSiteRecordFlags)
                {
                    if (CoordRec != null)
                    {
                        if ((CoordRec) is Brimeto.Core.CSD.IZoneBasedSiteRecord2)
                        {
                            ZBsite = CoordRec as Brimeto.Core.CSD.IZoneBasedSiteRecord2;
                        }
                    }
                    if (ZBsite != null)
                    {
                        zone = ZBsite.Zone;
                    }
                }
                else
                {
                    // Records of any other type are not south-azimuth.
                    return m_result;
                }
                if (zone != null)
                {
                    if ((zone) is Brimeto.Core.CSD.IAZIParameters)
                    {
                        AziParam = (zone) as Brimeto.Core.CSD.IAZIParameters;
                    }
                }
                if (AziParam != null)
                {
                    // Only zones exposing IAZIParameters can be south-azimuth; every other path
                    // leaves the result false.
                    m_result = AziParam.IsSouthAzimuth;
                }
            }
            return m_result;
        }
        //******************************************************************


        public static Boolean ValidateForUnsupportedCSData(Brimeto.Core.CSD.IRecord InIRecord, SVOCoordinateSystemOptions.TCSIBVersion CSIBVersion, Boolean ExtendedGridSupport, out MivaDex.TxTELLANIAExportDesignErrorCode CSErrorCode)
        {
            Brimeto.Core.CSD.ICoordinateSystemRecord CoordRec = null;
            Brimeto.Core.CSD.IZoneRecord zone = null;
            Brimeto.Core.CSD.IZoneBasedSiteRecord2 ZBSite = null;
            Brimeto.Core.CSD.IShiftGridParameters ShiftGrid = null;
            if (InIRecord == null)
            {
                // A null record is reported through the runtime assertion helper with the message
                // "Assertion failure".
                Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", "C:\\Dev v7.6-CYRAREX\\SVO\\CoordinateSystemUtils.pas", 525);
            }
            Brimeto.Core.CSD.csdRecordTypes RType;
            Boolean m_result = false;
            // The error code starts as expOK. Some early returns below give false while leaving it
            // at expOK, so callers must check the Boolean, not only the code.
            CSErrorCode = MivaDex.TxTELLANIAExportDesignErrorCode.expOK;
            if ((InIRecord) is Brimeto.Core.CSD.ICoordinateSystemRecord)
            {
                CoordRec = (InIRecord) as Brimeto.Core.CSD.ICoordinateSystemRecord;
            }
            if (CoordRec == null)
            {
                // Records that are not coordinate-system records are rejected with
                // expProblemWithCoordSystem.
                CSErrorCode = MivaDex.TxTELLANIAExportDesignErrorCode.expProblemWithCoordSystem;
                return m_result;
            }
            RType = InIRecord.Type;
            if (((int)RType & ZoneRecordFlag) == ZoneRecordFlag)
            {
                zone = (InIRecord) as Brimeto.Core.CSD.IZoneRecord;
            }
            else if (((int)RType & ZoneBasedSiteRecordFlags) == ZoneBasedSiteRecordFlags)
            {
                // Zone-based sites must be reachable as IZoneBasedSiteRecord2; otherwise the
                // method returns false with expOK.
                if (!GetIZoneBasedSiteRecord(InIRecord, ref ZBSite))
                {
                    return m_result;
                }
            }
            else
            {
                return m_result;
            }
            if (ZBSite != null)
            {
                // For sites, the zone comes from the site; for zone records it was set above. The
                // datum and types below are then read from that zone.
                zone = ZBSite.Zone;
            }
            Brimeto.Core.CSD.csdRecordTypes ZoneType = zone.Type;
            Brimeto.Core.CSD.IDatumRecord theDatum = zone.Datum;
            Brimeto.Core.CSD.csdRecordTypes DatumType = theDatum.Type;
            // If the datum type lacks the datum bit, the result stays false. The projection and
            // shift-grid checks below are then skipped, and the method returns false with expOK.
            if (((int)DatumType & DatumRecordFlag) == DatumRecordFlag)
            {
                // MapProjShiftGridDatumType is always rejected, and GridShiftDatumType only
                // without extended grid support. Any other datum type passes this step.
                switch ((int)DatumType)
                {
                    case MapProjShiftGridDatumType:
                        CSErrorCode = MivaDex.TxTELLANIAExportDesignErrorCode.expUnsupportedDatum;
                        break;
                    case GridShiftDatumType:
                        if (!ExtendedGridSupport)
                        {
                            CSErrorCode = MivaDex.TxTELLANIAExportDesignErrorCode.expUnsupportedDatum;
                        }
                        break;
                }
                if (CSErrorCode != MivaDex.TxTELLANIAExportDesignErrorCode.expOK)
                {
                    m_result = false;
                }
                else
                {
                    m_result = true;
                }
            }
            // The projection check applies only when the datum step passed and the zone type
            // carries the zone bit.
            if ((m_result) && (((int)ZoneType & ZoneRecordFlag) == ZoneRecordFlag))
            {
                if ((int)ZoneType == LCC2SPProjectionForRevisedMtType)
                {
                    CSErrorCode = MivaDex.TxTELLANIAExportDesignErrorCode.expUnsupportedProjection;
                }
                if (CSErrorCode != MivaDex.TxTELLANIAExportDesignErrorCode.expOK)
                {
                    m_result = false;
                }
                else
                {
                    m_result = true;
                }
            }
            // Without extended grid support, a coordinate system that names a shift-grid file is
            // rejected. For example, datum 516 with ExtendedGridSupport true and a zone type other
            // than 2069 skips this step and returns true.
            if ((m_result) && (!ExtendedGridSupport))
            {
                if ((CoordRec) is Brimeto.Core.CSD.IShiftGridParameters)
                {
                    ShiftGrid = (CoordRec) as Brimeto.Core.CSD.IShiftGridParameters;
                }
                // The file name is compared with the empty string through the runtime helper; a
                // nonzero result marks the grid as unsupported.
                if ((ShiftGrid != null) && (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(ShiftGrid.ShiftGridFileName, "") != 0))
                {
                    CSErrorCode = MivaDex.TxTELLANIAExportDesignErrorCode.expUnsupportedShiftGrid;
                    m_result = false;
                }
            }
            return m_result;
        }
        //******************************************************************


        public static Boolean ValidateForUnsupportedCSConventions(Brimeto.Core.CSD.IRecord InIRecord, SVOCoordinateSystemOptions.TCSIBVersion CSIBFileVersion, string CSFileName = "")
        {
            Brimeto.Core.CSD.ICoordinateSystemRecord CoordRec = null;
            Brimeto.Core.CSD.IZoneBasedSiteRecord2 ZBsite = null;
            Brimeto.Core.CSD.IZoneRecord zone = null;
            Brimeto.Core.CSD.IAZIParameters AziParam = null;
            if (InIRecord == null)
            {
                Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", "C:\\Dev v7.6-CYRAREX\\SVO\\CoordinateSystemUtils.pas", 647);
            }
            Brimeto.Core.CSD.csdRecordTypes RType;
            Boolean m_result = false;
            if ((InIRecord) is Brimeto.Core.CSD.ICoordinateSystemRecord)
            {
                CoordRec = (InIRecord) as Brimeto.Core.CSD.ICoordinateSystemRecord;
            }
            // Non-coordinate-system records and types without the zone or site bits return false;
            // no exception is raised.
            if (CoordRec != null)
            {
                RType = InIRecord.Type;
                if (((int)RType & ZoneRecordFlag) == ZoneRecordFlag)
                {
                    zone = (InIRecord) as Brimeto.Core.CSD.IZoneRecord;
                }
                else if (((int)RType & ZoneBasedSiteRecordFlags) == ZoneBasedSiteRecordFlags)
                {
                    if (CoordRec != null)
                    {
                        if ((CoordRec) is Brimeto.Core.CSD.IZoneBasedSiteRecord2)
                        {
                            ZBsite = CoordRec as Brimeto.Core.CSD.IZoneBasedSiteRecord2;
                        }
                    }
                    if (ZBsite != null)
                    {
                        zone = ZBsite.Zone;
                    }
                }
                else
                {
                    return m_result;
                }
                if (zone != null)
                {
                    if ((zone) is Brimeto.Core.CSD.IAZIParameters)
                    {
                        AziParam = (zone) as Brimeto.Core.CSD.IAZIParameters;
                    }
                }
                if (AziParam != null)
                {
                    // By default only the plain convention is accepted: north azimuth, with grid
                    // axes neither south nor west.
                    m_result = !AziParam.IsSouthAzimuth && !AziParam.IsSouthGridAxis && !AziParam.IsWestGridAxis;
                    // CSIB 10.50 also accepts all three flags set, or south azimuth with neither
                    // axis flag. For example, IsSouthAzimuth true with both axis flags false fails
                    // the first test but passes here, and with any other version it stays false.
                    if ((!m_result) && (CSIBFileVersion == SVOCoordinateSystemOptions.TCSIBVersion.csib10p50))
                    {
                        m_result = AziParam.IsSouthAzimuth && AziParam.IsSouthGridAxis && AziParam.IsWestGridAxis 
                            || !AziParam.IsSouthGridAxis && !AziParam.IsWestGridAxis;
                    }
                }
            }
            return m_result;
        }
        //******************************************************************


        public static Brimeto.Core.CSD.IRecord GetCSIRecordFromCSIBFile(string CSIBFileName)
        {
            Brimeto.Core.CSD.IRecord m_result = null;
            // The reader is created before the file is loaded, so a load failure still leaves it
            // unused.
            Brimeto.Core.CSD.ICSIB2 CSIBReader = new Brimeto.Core.CSD.CSIBGeneratorClass();
            object CSIBData;
            try
            {
                {
                    CSIBData = CreateCSIBfromFile(CSIBFileName);
                }
            }
            catch (Exception e)
            {
                Exception E = ((Exception)e is System.Runtime.CompilerServices.RuntimeWrappedException ? (Exception)((System.Runtime.CompilerServices.RuntimeWrappedException)e).WrappedException : e);
                Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                // A failure to load the file shows the localized error message 24435 and returns
                // null.
                Borland.Vcl.Units.Dialogs.MessageDlg(Pas_lang.Units.Pas_lang.DVMstr(24435), Borland.Vcl.TMsgDlgType.mtError, Borland.Vcl.TMsgDlgButtons.mbOK, 0);
                Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                return m_result;
            }
            try
            {
                {
                    // A failure to parse the block is swallowed and gives null, with no message
                    // shown.
                    m_result = CSIBReader.Read(CSIBData);
                }
            }
            catch (Exception E2)
            {
                Exception E1 = ((Exception)E2 is System.Runtime.CompilerServices.RuntimeWrappedException ? (Exception)((System.Runtime.CompilerServices.RuntimeWrappedException)E2).WrappedException : E2);
                Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E1;
                m_result = null;
                Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
            }
            return m_result;
        }
        //******************************************************************


        public static String UnsupportedCSConventionsMessage(string CSFileName)
        {
            // Joins two localized strings with a space and formats the result with the file name
            // as the only argument.
            string TempFormat = Pas_lang.Units.Pas_lang.DVMstr(28395) + " " + Pas_lang.Units.Pas_lang.DVMstr(28396);
             String m_result = Pas_lang.Units.Pas_lang.FormatMsg(TempFormat, new string[]{ CSFileName});
            return m_result;
        }
        //******************************************************************


        public static object getCSIBDataBlock( Brimeto.Core.CSD.IRecord inIRecord,  Brimeto.Core.CSD.IDatumRecord inDatumRecord,  Brimeto.Core.CSD.IGeoidRecord inGeoidRecord,  Double CSIBVersion, SVOCoordinateSystemOptions.TCSIBVersion UserCSIBVersion)
        {
            Brimeto.Core.CSD.ICSIB2 CSIBWriter = new Brimeto.Core.CSD.CSIBGeneratorClass();
            object m_result;
            // Byte order is set before the version and before the write.
            CSIBWriter.ByteOrder = (Brimeto.Core.CSD.csdEndianType)NullByteOrder;
            // In auto mode, a record with a non-unity ground scale forces Version1_4, whatever
            // version the caller passed in.
            if ((UserCSIBVersion == SVOCoordinateSystemOptions.TCSIBVersion.csibAuto) && CheckForGroundScaleFactor(inIRecord)) CSIBVersion = Version1_4; 
              bool Error = false;
              bool UseOldVersion = false;
              try
              {
                      // Setting Version can throw EOleSysError. The following steps decide whether
                      // to retry with an older version or to fail.
                      CSIBWriter.Version = CSIBVersion;
              }
              catch (Borland.Vcl.EOleSysError e)
              {
                Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = e;
                Borland.Vcl.EOleSysError CSIBWriterError = e;
                // Only CSIBVersionNotSupportedError leads to a retry. Any other error keeps Error
                // set, and the method then throws "CSIB format error".
                if (CSIBWriterError.ErrorCode == CSIBVersionNotSupportedError)
                {
                  UseOldVersion = true;
                }
                Error = true;
                Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
              }
              catch (Exception e)
              {
                Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = e;
                Exception E1 = e;
                Error = true;
                Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
              }
              if (UseOldVersion)
              {
                try
                {
                  {
                    // Fallback: Version1_1 in auto mode, otherwise Version10_5. For example, auto
                    // mode with a ground scale of 0.9996 tries 1.4 first, then 1.1 if that version
                    // is refused.
                    if (UserCSIBVersion == SVOCoordinateSystemOptions.TCSIBVersion.csibAuto)
                    {
                      CSIBWriter.Version = Version1_1;
                    }
                    else
                    {
                      CSIBWriter.Version = Version10_5;
                    }
                    Error = false;
                  }
                }
                catch (Exception E2)
                {
                  Exception E1 = ((Exception)E2 is System.Runtime.CompilerServices.RuntimeWrappedException ? (Exception)((System.Runtime.CompilerServices.RuntimeWrappedException)E2).WrappedException : E2);
                  Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E1;
                  // A failure of the fallback version is rethrown unchanged instead of being
                  // turned into the format error.
                  throw;
                }
              }
              if (Error) throw new Exception("CSIB format error"); 
              // Writes the record together with the given datum and geoid records, in the version
              // chosen above.
              m_result = CSIBWriter.Write(inIRecord, inDatumRecord, inGeoidRecord);
            return m_result;
        }
        //******************************************************************


        public static void EmptyPointPairsCollection(Brimeto.Core.CSD.IZoneBasedSiteRecord2 pZBSite)
        {
            int PointCount;
            Brimeto.Core.CSD.IPointPairCollection pPointPairs = null;
            if (pZBSite == null)
            {

                // A null site is reported through the assertion helper, and the method then
                // returns without changes.
                Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("No IZoneBasedSiteRecord2 exists!", "C:\\Dev v7.6-CYRAREX\\SVO\\CoordinateSystemUtils.pas", 881);
                return;
            }
            if ((pZBSite) is Brimeto.Core.CSD.IPointPairCollection)
            {
                pPointPairs = (pZBSite) as Brimeto.Core.CSD.IPointPairCollection;
            }
            if (pPointPairs != null)
            {
                PointCount = pPointPairs.Count;
                // Empty is called only when the collection holds at least one pair.
                if (PointCount > 0)
                {
                    pPointPairs.Empty();
                }
            }
        }
        //******************************************************************

        // Method to empty the point pairs collection for a CSIB file.
        public static void EmptyPointPairsCollection(string CSIBFileName)
        {
            Brimeto.Core.CSD.IZoneBasedSiteRecord2 TheCoordRecord = null;
            // A missing file is reported through the assertion helper, and the method returns
            // without touching anything.
            if (!Borland.Vcl.Units.SysUtils.FileExists(CSIBFileName))
            {

                Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("CSIB file dose not exist!", "C:\\Dev v7.6-CYRAREX\\SVO\\CoordinateSystemUtils.pas", 927);
                return;
            }

            int I;
            Brimeto.Core.CSD.IRecord TheCScDesRec = null;
            Brimeto.Core.CSD.ICSIB2 CSIBReader;
            CSIBReader = new Brimeto.Core.CSD.CSIBGeneratorClass();
            object CSIBData;
            try
            {
                {
                    CSIBData = CreateCSIBfromFile(CSIBFileName);
                    // Loading and parsing share one handler. Either failure shows the localized
                    // message 24450 and leaves the file unchanged.
                    TheCScDesRec = CSIBReader.Read(CSIBData);
                }
            }
            catch (Exception e)
            {
                Exception E = ((Exception)e is System.Runtime.CompilerServices.RuntimeWrappedException ? (Exception)((System.Runtime.CompilerServices.RuntimeWrappedException)e).WrappedException : e);
                Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                Borland.Vcl.Units.Dialogs.MessageDlg(Pas_lang.Units.Pas_lang.DVMstr(24450), Borland.Vcl.TMsgDlgType.mtError, Borland.Vcl.TMsgDlgButtons.mbOK, 0);
                Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                return;
            }
            Double CSIBFileVersion;
            try
            {
                {
                    // The same generator is reused as the writer. Its version is set to the one
                    // read from the file header, so the rewritten file keeps its original CSIB
                    // version.
                    CSIBReader.ByteOrder = (Brimeto.Core.CSD.csdEndianType)NullByteOrder;
                    CSIBFileVersion = GetCSIBVersion(CSIBFileName);
                    CSIBReader.Version = CSIBFileVersion;
                    // Records that are not zone-based sites are left alone, and the file is not
                    // rewritten.
                    if ((TheCScDesRec) is Brimeto.Core.CSD.IZoneBasedSiteRecord2)
                    {
                        TheCoordRecord = (TheCScDesRec) as Brimeto.Core.CSD.IZoneBasedSiteRecord2;
                    } if (TheCoordRecord == null)
                    {
                        Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                        return;
                    } EmptyPointPairsCollection(TheCoordRecord);
                    // Writes with null datum and geoid, so only the coordinate-system record goes
                    // into the new block.
                    CSIBData = CSIBReader.Write(TheCScDesRec, null, null);
                }
            }
            catch (Exception e1)
            {
                Exception E1 = ((Exception)e1 is System.Runtime.CompilerServices.RuntimeWrappedException ? (Exception)((System.Runtime.CompilerServices.RuntimeWrappedException)e1).WrappedException : e1);
                Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E1;
                Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                // Any failure while preparing or writing is swallowed, and the method returns
                // before the file is deleted.
                return;
            } LibUtils.Units.LibUtils.SVODeleteFile(CSIBFileName);
            Borland.Vcl.TFileStream CSIBFileStream = new Borland.Vcl.TFileStream(CSIBFileName, FileModeCreate);
            try
            {
         
                // CSIBSize holds the array's lower bound and LongWord1 its upper bound. The loop
                // writes every index from lower to upper inclusive; for bounds 0..99, LongWord1
                // becomes 100 and 100 bytes are written.
                int CSIBSize = Borland.Vcl.Units.Variants.VarArrayLowBound(Borland.Vcl.OleVariantHelper.op_Implicit(CSIBData), 1);
                int LongWord1 = Borland.Vcl.Units.Variants.VarArrayHighBound(Borland.Vcl.OleVariantHelper.op_Implicit(CSIBData), 1);
                I = CSIBSize;
                // An array whose upper bound is below its lower bound writes nothing, leaving an
                // empty file.
                if (LongWord1 >= I)
                {
                    LongWord1 = LongWord1 + 1;
                    do
                    {
                        Byte Byte1;
                        Byte1 = Borland.Vcl.OleVariantHelper.op_Implicit(Borland.Vcl.OleVariantHelper.get_Items(CSIBData, new int[] { I }));
                        CSIBFileStream.WriteBuffer(Byte1, 1);
                        ++I;
                    }
                    while (I != LongWord1);
                }
            }
            finally
            {
                CSIBFileStream.Free();
            }
        }
        //******************************************************************

        public static Double GetCSIBVersion(String CSIBFileName)
        {
            if (!Borland.Vcl.Units.SysUtils.FileExists(CSIBFileName))
            {
                // A missing file is reported through the assertion helper before the stream is
                // opened below.
                Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("The selected CSIB file does not exist!", "C:\\Dev v7.6-CYRAREX\\SVO\\CoordinateSystemUtils.pas", 1019);
            }
            int I;
            System.IO.BinaryReader reader = null;
            Double m_result;
            System.IO.FileStream stream = new System.IO.FileStream(CSIBFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            Byte[] Buf, Buf2 = null;
            try
            {
                {
                    reader = new System.IO.BinaryReader(stream);
                    try
                    {
                        // The version is the 8-byte double at offset 8 of the header. BinaryReader
                        // reads it little-endian.
                        reader.BaseStream.Seek(8, System.IO.SeekOrigin.Begin);
                        m_result = reader.ReadDouble();
                        // A value outside 1.0..10.5 is taken to be stored in the other byte order.
                        // Its 8 bytes are reversed and reread, and the reread value is not
                        // range-checked again.
                        if (m_result < Version1_0 || m_result > Version10_5)
                        {
                            Buf = BitConverter.GetBytes(m_result);
                            // Buf2 is still null here, so put stays an all-zero 8-byte buffer that
                            // the loop below fills.
                            Byte[] buf2 = Buf2;
                            Byte[] put = new Byte[8];
                            if (buf2 != null)
                            {
                                int length = buf2.Length < 8 ? buf2.Length : 8;
                                for (int i = 0; i < length; i++) put[i] = buf2[i];
                            }
                            Buf2 = put;
                            // Reverses the bytes: Buf2[0] receives Buf[7], Buf2[1] receives
                            // Buf[6], and so on down to Buf2[7] = Buf[0].
                            for (I = Buf2.Length - 1; I >= 0; I--)
                            {
                                Buf2[I] = Buf[Buf2.Length - 1 - I];
                            }
                            m_result = BitConverter.ToDouble(Buf2, 0);
                        }
                    }
                    finally
                    {
                        // Closing the BinaryReader also closes its stream. The outer finally
                        // closes and disposes the stream again, which also covers the case where
                        // the reader was never created.
                        reader.Close();
                    }
                }
            }
            finally
            {
                stream.Close();
                stream.Dispose();
            }
            return m_result;
        }
        //******************************************************************

        public static SVOCoordinateSystemOptions.TCSIBVersion GetCSIBVersion(Double CSIBFileVersion)
        {
            SVOCoordinateSystemOptions.TCSIBVersion m_result;
            // Exact comparison: only 10.5 maps to csib10p50. Every other value, including 1.1 and
            // 1.4, maps to csib1p0.
            if (CSIBFileVersion == Version10_5)
            {
                m_result = SVOCoordinateSystemOptions.TCSIBVersion.csib10p50;
            }
            else
            {
                m_result = SVOCoordinateSystemOptions.TCSIBVersion.csib1p0;
            }
            return m_result;
        }
        //******************************************************************

        public static Boolean ValidateImportedCoordinateSystem(string CSIBFileName, SVOCoordinateSystemOptions.TCSIBVersion UserCSIBVersion)
        {
            Boolean m_result;
            Double filever = GetCSIBVersion(CSIBFileName);
            // Accepts when the file's mapped version equals the user's choice, or whenever the
            // user chose 10.50. For example, a 1.1 file gives csib1p0: it passes for a csib1p0
            // choice and fails for csibAuto.
            if ((GetCSIBVersion(filever) == UserCSIBVersion) || (UserCSIBVersion == SVOCoordinateSystemOptions.TCSIBVersion.csib10p50))
            {
                m_result = true;
            }
            else
            {
                m_result = false;
            }
            if (!m_result)
            {

                // On rejection, shows localized message 28565 formatted with the application
                // product name; the caller receives false.
                string TempFormat = Pas_lang.Units.Pas_lang.DVMstr(28565);
                Borland.Vcl.Units.Dialogs.MessageDlg(Pas_lang.Units.Pas_lang.FormatMsg(TempFormat, new string[]{ branding.Units.branding.Application_ProductName()}),
                                 Borland.Vcl.TMsgDlgType.mtError, Borland.Vcl.TMsgDlgButtons.mbOK, 0);
            }
            return m_result;
        }
        //******************************************************************


    } // end class CoordinateSystemUtils
} // end namespace CoordinateSystemUtils.Units
