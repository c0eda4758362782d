/*
 * Gathers triangles, linework and guidance alignments in three accumulators and writes them out as
 * NFF design (SVD) and linework (SVL) files, optionally with a coordinate system calibration file.
 * It also converts existing NFF files back to TTM or DXF, and PRO or DC road files to DXF, TTM and
 * road XML through native import routines. Every public export wrapper ends up in
 * ExportDesignFiles, which calls ExportFile for each output, which calls
 * GenerateFileFromAccumulaters to build a fresh NFF object in fAccumulatedSVDNFFFile or
 * fAccumulatedSVLNFFFile. ExportDesignFiles then reads those two shared fields again to apply
 * memory checks and re-save them. Callers must fill the accumulators through Triangles, Linework
 * and GuidanceAlignments before exporting, and Clear empties them for reuse.
 */
namespace GarriVia
{
    using System;
    using System.ComponentModel;
    using System.Collections;
    using System.Collections.Specialized;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Reflection;

    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using MivaDex;
    using NFFTypes;
    using NortaBex;
    using NFF;
    using NFFLinework;
    using SVODecls;
    using TTM;
    using Brimeto.Core.CSD;
    using CoordinateSystem;
    using BoundingExtents;
    using SVOCoordinateSystemOptions;

    [TUnitNameAttribute("GarriVia")]
    public partial class TGarriVia : System.IDisposable
    {
        /// <summary>
        /// TIN source for SVD generation. Its TTM vertices also give the calibration extents in
        /// ExportDesignFiles when it holds any vertices.
        /// </summary>
        protected internal NFFTINAccumulator.TNFFTriangleAccumulator fTriangleAccumulator;
        /// <summary>
        /// Linework source whose DXFFile feeds every SVL variant. Its bounding extents are used for
        /// calibration when the TIN has no vertices.
        /// </summary>
        protected internal NFFLineworkAccumulator.TNFFLineworkAccumulator fLineworkAccumulator;
        /// <summary>
        /// Named guidance alignments. They are read only when a guidance alignment file is
        /// generated.
        /// </summary>
        protected internal NFFGuidanceAlignmentAccumulator.TNFFGuidanceAlignmentAccumulator fGuidanceAlignmentAccumulator;
        /// <summary>
        /// Last design NFF object built by GenerateFileFromAccumulaters. It is replaced on each SVD
        /// generation and left null when the build has no data or fails. ExportDesignFiles re-saves
        /// it after applying the memory check.
        /// </summary>
        protected internal NFF.TNFFFile fAccumulatedSVDNFFFile;
        /// <summary>
        /// Last linework NFF object built for any SVL file type, under the same replace-or-null
        /// rules as the design slot.
        /// </summary>
        protected internal NFF.TNFFFile fAccumulatedSVLNFFFile;
        /// <summary>
        /// File type recorded after a successful SVD build.
        /// </summary>
        protected internal TCTCTFileTypeToGenerate fAccumulatedSVDNFFFileType;
        /// <summary>
        /// File type recorded after a successful SVL build of any kind.
        /// </summary>
        protected internal TCTCTFileTypeToGenerate fAccumulatedSVLNFFFileType;
        /// <summary>
        /// NFF file loaded by ConvertFile; each call assigns a new object here.
        /// </summary>
        protected internal NFF.TNFFFile fImportedNFFFile;
        /// <summary>
        /// Zone type copied into each new avoidance zone file. ExportAvoidanceZone sets it just
        /// before exporting.
        /// </summary>
        protected internal TNFFAvoidanceZoneType FAvoidanceZoneType;
        protected internal int fDummyfield;
        /// <summary>
        /// Guard that makes Dispose free the owned objects only once.
        /// </summary>
        protected internal bool Disposed_;

        /// <summary>
        /// Validates the request, writes the design and linked files into location, shrinks the SVD
        /// grid and retries while the size check fails, then optionally writes a CSIB block and
        /// builds a .cfg calibration file. It ends by deleting temporaries, and deleting outputs on
        /// failure. The out names come back as full paths of files that really exist, or as empty
        /// strings. Error codes are returned rather than thrown, except for exceptions from steps
        /// outside its try blocks.
        /// </summary>
        internal TxTELLANIAExportDesignErrorCode ExportDesignFiles([TFileName] string location, [TFileName] string designName, [TFileName] string tempPath, TCTCTFileTypeToGenerate designFileType, TCTCTFileTypeToGenerate linkedFileType, TMachineSystemType machineSystemType, byte machineSystemVersion, IRecord csRecord, out string designFileName, out string linkedFileName, out string cfgFileName, [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool useDesignBuffer, [System.Runtime.InteropServices.DefaultParameterValueAttribute(0.003)] double adjustmentTolerance, [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool extendedCSSupport, [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool embedGeoidModel, [System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool extendedGridSupport)
        {
            string csibFileName = null;
            TNFFErrorStatus nffStatus = default(TNFFErrorStatus);
            // Filled by CheckDesignExportSize through ref. The values from the last loop pass also
            // drive ApplyMemCheckToGestalt after the loop.
            int designSize = 0, backgroundSize = 0, sizeLimit = 0, designExtra = 0, backgroundExtra = 0;
            double minX = 0, minY = 0, minZ = 0, maxX = 0, maxY = 0, maxZ = 0;
            TxTELLANIAExportDesignErrorCode result;
            // Cleared first so that every early return leaves the out names empty.
            designFileName = "";
            linkedFileName = "";
            cfgFileName = "";
            // An empty design name fails before any file is touched.
            if (string.IsNullOrEmpty(designName))
                return TxTELLANIAExportDesignErrorCode.expFileDoesNotExist;

            bool supportsExtendedGrids;
            // Types 1 to 3 support extended grids only with version 24 or later and the caller's
            // flag. Otherwise the paving family test decides. For example, type 2 at version 30
            // with the flag passes here, while the same type without the flag falls through to the
            // bitmask test.
            if ((byte)machineSystemType >= 1 && (byte)machineSystemType < 4 && machineSystemVersion >= 24 && extendedGridSupport)
            {
                supportsExtendedGrids = true;
            }
            else
            {
                int pavingFlags;
                // Types from 16 up lie beyond the 16-bit family mask, so they count as
                // non-members. For type 3 the test reads bit value 8 (1 << 3) of
                // kPavingSystemFamilyMembers.
                if ((byte)machineSystemType >= 16)
                    pavingFlags = 0;
                else
                    pavingFlags = (ushort)SVODecls.Units.SVODecls.kPavingSystemFamilyMembers & (1 << (byte)machineSystemType);
                // A paving family member also needs version 5 or later.
                supportsExtendedGrids = pavingFlags != 0 && machineSystemVersion >= 5;
            }

            // A special zone is rejected up front when the machine cannot take extended grids, so
            // no files are written.
            bool isSpecialZone = GarriVia.Units.GarriVia.IsSpecialZone(csRecord);
            if (isSpecialZone && !supportsExtendedGrids)
                return TxTELLANIAExportDesignErrorCode.expUnsupportedSnakeGrid;

            bool exportCoordinateSystem = false;
            // Trailing delimiters let every path below be built by plain string concatenation.
            location = SysUtils.IncludeTrailingPathDelimiter(location);
            tempPath = SysUtils.IncludeTrailingPathDelimiter(tempPath);
            // Only SVD, or a type whose byte value is 6 or 7, passes. Anything else returns before
            // files are copied or generated.
            if (designFileType != TCTCTFileTypeToGenerate.fttgSVDFile && ((byte)designFileType < 6 || (byte)designFileType >= 8))
                return TxTELLANIAExportDesignErrorCode.expFileTypeNotSupported;

            // The design file name is set only for SVD and TSD. For other types it stays empty,
            // and the linked file alone is produced.
            if (designFileType == TCTCTFileTypeToGenerate.fttgSVDFile || designFileType == TCTCTFileTypeToGenerate.fttgTSDFile)
                designFileName = designName + GarriVia.Units.GarriVia.GetFileExtension(designFileType);
            if (linkedFileType != TCTCTFileTypeToGenerate.fttgNone)
                linkedFileName = designName + GarriVia.Units.GarriVia.GetFileExtension(linkedFileType);
            // A sloping (TSD) design is never generated here. It must already exist in tempPath
            // under designName plus its extension.
            if (designFileType == TCTCTFileTypeToGenerate.fttgTSDFile && !SysUtils.FileExists(tempPath + designFileName))
                return TxTELLANIAExportDesignErrorCode.expTSDFileNotSuppplied;

            // Copies the pre-built file from tempPath into location. For TSD this copy is the
            // design output; for SVD the loop deletes it and regenerates the file.
            NativeApi.CopyFile(tempPath + designFileName, location + designFileName, false);
            // The NFF version chosen from machine type and version is used for every file
            // generated in this call.
            TNFFFileVersion nffVersion = SVOProjectOptionsUtils.Units.SVOProjectOptionsUtils.GetMachineSystemNFFFileVersion(machineSystemType, machineSystemVersion, SVODecls.THardwarePlatform.hpUnknown);

            // The CSIB path lies in tempPath and is set for SVD or TSD designs, or for 3D line
            // guidance. In other cases it stays null, which keeps the calibration steps below from
            // building a .cfg file.
            switch (designFileType)
            {
                case TCTCTFileTypeToGenerate.fttgSVDFile:
                case TCTCTFileTypeToGenerate.fttgTSDFile: csibFileName = tempPath + designName + ".csib"; break;
                default: if (linkedFileType == TCTCTFileTypeToGenerate.fttgSVL3DLineGuidanceFile) csibFileName = tempPath + designName + ".csib"; break;
            }

            // The SVD grid starts at 50. Each oversize retry multiplies it by 0.8, rounded, with a
            // floor of 25, giving 50, 40, 32, 26 and then 25 (0.8 × 26 = 20.8 is raised to 25),
            // after which no further retry happens.
            int gridSize = 50;
            bool retry;
            do
            {
                retry = false;
                // Starting at NothingToExport means a call with no design file reports that,
                // unless the linked export says otherwise.
                TCTCTComponentErrorCode designResult = TCTCTComponentErrorCode.cecNothingToExport;
                TCTCTComponentErrorCode linkedResult;
                // An SVD left from a previous pass is deleted for regeneration. A copied TSD file
                // is kept and counted as a successful design.
                if (SysUtils.FileExists(location + designFileName))
                {
                    if (designFileType == TCTCTFileTypeToGenerate.fttgSVDFile)
                        NativeApi.DeleteFile(location + designFileName);
                    designResult = TCTCTComponentErrorCode.cecOK;
                }
                // Earlier outputs are removed because ExportFile refuses to overwrite an existing
                // file (cecFileExists).
                if (SysUtils.FileExists(location + linkedFileName))
                    NativeApi.DeleteFile(location + linkedFileName);
                if (SysUtils.FileExists(csibFileName))
                    NativeApi.DeleteFile(csibFileName);
                // Only SVD is generated here, using the current grid size, so each retry rebuilds
                // it at the smaller grid.
                if (!string.IsNullOrEmpty(designFileName) && designFileType == TCTCTFileTypeToGenerate.fttgSVDFile)
                    designResult = ExportFile(location + designFileName, designFileType, nffVersion, gridSize);
                // The linked file is built only when the design succeeded or had nothing to
                // export, using the default linework grid (-1). An empty linked file inherits the
                // design result, so when both are empty the call reports NothingToExport.
                if (!string.IsNullOrEmpty(linkedFileName) && (designResult == TCTCTComponentErrorCode.cecNothingToExport || designResult == TCTCTComponentErrorCode.cecOK))
                {
                    linkedResult = ExportFile(location + linkedFileName, linkedFileType, nffVersion, -1);
                    if (linkedResult == TCTCTComponentErrorCode.cecNothingToExport)
                        linkedResult = designResult;
                }
                else
                {
                    linkedResult = designResult;
                }

                if (linkedResult != TCTCTComponentErrorCode.cecOK)
                {
                    // Component codes are translated into the export error code space the callers
                    // return.
                    result = GarriVia.Units.GarriVia.ConvertComponentErrorToExport(linkedResult);
                }
                else
                {
                    // The design size is checked when an SVD is produced or when the linked file
                    // is 3D line guidance. The other flags tell CheckDesignExportSize which kind
                    // of linked file it measures.
                    bool checkDesign = linkedFileType == TCTCTFileTypeToGenerate.fttgSVL3DLineGuidanceFile || designFileType == TCTCTFileTypeToGenerate.fttgSVDFile;
                    result = GarriVia.Units.GarriVia.CheckDesignExportSize(checkDesign, (linkedFileType == TCTCTFileTypeToGenerate.fttgSVLSiteBackgndFile), (linkedFileType == TCTCTFileTypeToGenerate.fttgSVLAvoidZoneFile), (linkedFileType == TCTCTFileTypeToGenerate.fttgSVL3DLineGuidanceFile), (linkedFileType == TCTCTFileTypeToGenerate.fttgSVL3DLineGuidanceFile), location, designFileName, linkedFileName, machineSystemType, machineSystemVersion, ref designSize, ref backgroundSize, ref sizeLimit, ref designExtra, ref backgroundExtra);
                    // An oversize result leads to a retry only when an SVD object exists, its
                    // measured size is above zero and the grid is still above 25. Otherwise result
                    // keeps whatever CheckDesignExportSize returned.
                    if (designSize + backgroundSize > sizeLimit || result == TxTELLANIAExportDesignErrorCode.expTINTooDense || result == TxTELLANIAExportDesignErrorCode.expDesignAndBackgroundFilesTooLarge)
                    {
                        if (fAccumulatedSVDNFFFile != null && designSize > 0 && gridSize > 25)
                        {
                            // checked makes an overflow in the conversion throw instead of
                            // wrapping.
                            int reducedGridSize = checked((int)System.Math.Round(0.8 * gridSize));
                            if (25 > reducedGridSize) gridSize = 25; else gridSize = reducedGridSize;
                            retry = true;
                            // Resetting to expOK is what keeps the while condition true for
                            // another pass.
                            result = TxTELLANIAExportDesignErrorCode.expOK;
                        }
                    }
                }
            }
            while (result == TxTELLANIAExportDesignErrorCode.expOK && retry);

            // After the loop, the files ExportFile wrote are overwritten from the in-memory
            // objects once ApplyMemCheckToGestalt has adjusted them with the measured size and
            // limit.
            if (result == TxTELLANIAExportDesignErrorCode.expOK)
            {
                if (designFileType == TCTCTFileTypeToGenerate.fttgSVDFile && fAccumulatedSVDNFFFile != null && fAccumulatedSVDNFFFile.HasData())
                {
                    GarriVia.Units.GarriVia.ApplyMemCheckToGestalt(fAccumulatedSVDNFFFile, designSize, sizeLimit, machineSystemType, machineSystemVersion);
                    try
                    {
                        fAccumulatedSVDNFFFile.SaveToFile(location + designFileName, ref nffStatus);
                        // The NFF status is mapped to a component code and then to an export code.
                        // An exception while saving becomes expFailedToSaveFile instead.
                        result = GarriVia.Units.GarriVia.ConvertComponentErrorToExport(GarriVia.Units.GarriVia.ConvertNFFErrorToComponentCode(nffStatus));
                    }
                    catch (System.Exception)
                    {
                        result = TxTELLANIAExportDesignErrorCode.expFailedToSaveFile;
                    }
                }
                // The linked file is re-saved only if the design save succeeded.
                if (result == TxTELLANIAExportDesignErrorCode.expOK && fAccumulatedSVLNFFFile != null && fAccumulatedSVLNFFFile.HasData())
                {
                    int linkedSize;
                    // 3D line guidance was measured as design data by CheckDesignExportSize, so
                    // its size comes from designSize. Other linked files use backgroundSize.
                    if (linkedFileType == TCTCTFileTypeToGenerate.fttgSVL3DLineGuidanceFile)
                        linkedSize = designSize;
                    else
                        linkedSize = backgroundSize;
                    GarriVia.Units.GarriVia.ApplyMemCheckToGestalt(fAccumulatedSVLNFFFile, linkedSize, sizeLimit, machineSystemType, machineSystemVersion);
                    try
                    {
                        fAccumulatedSVLNFFFile.SaveToFile(location + linkedFileName, ref nffStatus);
                        result = GarriVia.Units.GarriVia.ConvertComponentErrorToExport(GarriVia.Units.GarriVia.ConvertNFFErrorToComponentCode(nffStatus));
                    }
                    catch (System.Exception)
                    {
                        result = TxTELLANIAExportDesignErrorCode.expFailedToSaveFile;
                    }
                }
            }

            // Calibration is attempted only when a coordinate system record is given.
            if (result == TxTELLANIAExportDesignErrorCode.expOK && csRecord != null)
            {
                try
                {
                    // Special zones never produce a calibration file. Otherwise
                    // IsMemoryCheckRequired decides, and only then is the record validated against
                    // the CS and grid support.
                    exportCoordinateSystem = !isSpecialZone && GarriVia.Units.GarriVia.IsMemoryCheckRequired(machineSystemType, machineSystemVersion, csRecord, extendedGridSupport);
                    if (exportCoordinateSystem)
                        result = GarriVia.Units.GarriVia.ValidateCoordinateSystemForExport(csRecord, extendedCSSupport, supportsExtendedGrids);
                    if (exportCoordinateSystem && result == TxTELLANIAExportDesignErrorCode.expOK)
                    {

                        // CSIB version 1.0 is the default; extended CS support switches the block
                        // to version 10.5.
                        TCSIBVersion csibVersion = TCSIBVersion.csib1p0;
                        double csibVersionNumber = CoordinateSystemUtils.Units.CoordinateSystemUtils.Version1_0;
                        if (extendedCSSupport)
                        {
                            csibVersion = TCSIBVersion.csib10p50;
                            csibVersionNumber = CoordinateSystemUtils.Units.CoordinateSystemUtils.Version10_5;
                        }
                        // The CSIB data returns as a variant byte array, which is written one byte
                        // at a time to csibFileName in tempPath. ForceDirectories makes sure the
                        // location folder exists for the later .cfg copy.
                        object csibData = CoordinateSystemUtils.Units.CoordinateSystemUtils.getCSIBDataBlock(csRecord, null, null, csibVersionNumber, csibVersion);
                        SysUtils.ForceDirectories(SysUtils.ExcludeTrailingPathDelimiter(location));
                        TFileStream csibStream = new TFileStream(csibFileName, 65535);
                        try
                        {
                            int lowBound = Variants.VarArrayLowBound(csibData, 1);
                            int highBound = Variants.VarArrayHighBound(csibData, 1);
                            for (int index = lowBound; index <= highBound; index++)
                            {
                                byte dataByte = System.Convert.ToByte(((System.Array)csibData).GetValue(index));
                                csibStream.WriteBuffer(dataByte, 1);
                            }
                        }
                        finally
                        {
                            csibStream.Free();
                        }
                    }
                }
                catch (System.Exception)
                {
                    result = TxTELLANIAExportDesignErrorCode.expUnableToAccessCoordSystem;
                }
                if (result == TxTELLANIAExportDesignErrorCode.expOK & exportCoordinateSystem)
                {
                    T3DBoundingWorldExtent extents;
                    // The calibration extents come from the TIN vertices when any exist, otherwise
                    // from the linework bounds.
                    if (fTriangleAccumulator.TTM != null && fTriangleAccumulator.TTM.Vertices.Count > 0)
                    {
                        fTriangleAccumulator.TTM.Vertices.GetLimits(ref minX, ref minY, ref minZ, ref maxX, ref maxY, ref maxZ);
                        extents = new T3DBoundingWorldExtent(minX, minY, maxX, maxY, minZ, maxZ);
                    }
                    else
                    {
                        fLineworkAccumulator.GetBoundingExtents(ref minX, ref minY, ref minZ, ref maxX, ref maxY, ref maxZ);
                        extents = new T3DBoundingWorldExtent(minX, minY, maxX, maxY, minZ, maxZ);
                    }
                    bool csModified = false;
                    // The shared CS error state is silenced and emptied so that only errors from
                    // this combine step are collected, and the first of them is reported.
                    CoordinateSystem.Units.CoordinateSystem.CSErrorState.ShowCSErrorMessages = false;
                    CoordinateSystem.Units.CoordinateSystem.CSErrorState.CSErrors = new OBDAVIOErrorCode[0];
                    TSVOCoordinateSystemOptions csOptions = new TSVOCoordinateSystemOptions();
                    try
                    {
                        csOptions.CSIBVersion = TCSIBVersion.csib1p0;
                        if (extendedCSSupport)
                            csOptions.CSIBVersion = TCSIBVersion.csib10p50;
                        csOptions.EmbedGeoidModel = embedGeoidModel;

                        // These are static settings on the CoordinateSystem unit, so they remain
                        // in effect after this call.
                        CoordinateSystem.Units.CoordinateSystem.UseBufferForDesignExtents = useDesignBuffer;
                        CoordinateSystem.Units.CoordinateSystem.AdjustmentToleranceValue = adjustmentTolerance;

                        // Combines the CSIB file into a .cfg. On success it is copied into
                        // location under the CSIB file name with a .cfg extension. If nothing was
                        // produced, the first recorded CS error is reported, or
                        // expProblemWithCoordSystem when none was recorded.
                        cfgFileName = CoordinateSystem.Units.CoordinateSystem.CombineCSIBFileAndCFGFile(csibFileName, false, tempPath, location, "", true, designName, extents, ref csModified, SVOUtils2.Units.SVOUtils2.GetCtoolBoxProgramDir(), csOptions);
                        if (SysUtils.FileExists(cfgFileName))
                        {
                            NativeApi.CopyFile(cfgFileName, location + SysUtils.ChangeFileExt(SysUtils.ExtractFileName(csibFileName), ".cfg"), false);
                        }
                        else if (CoordinateSystem.Units.CoordinateSystem.CSErrorState.AnyErrors())
                        {
                            result = GarriVia.Units.GarriVia.ConvertCSErrorToExp(CoordinateSystem.Units.CoordinateSystem.CSErrorState.CSErrors[0]);
                        }
                        else
                        {
                            result = TxTELLANIAExportDesignErrorCode.expProblemWithCoordSystem;
                        }
                    }
                    finally
                    {
                        csOptions.Free();
                    }
                }
            }

            // On any failure, every output already placed in location is deleted so callers never
            // see a partial set.
            if (result != TxTELLANIAExportDesignErrorCode.expOK)
            {
                if (SysUtils.FileExists(location + designFileName))
                    NativeApi.DeleteFile(location + designFileName);
                if (SysUtils.FileExists(location + linkedFileName))
                    NativeApi.DeleteFile(location + linkedFileName);
                if (SysUtils.FileExists(cfgFileName))
                    NativeApi.DeleteFile(cfgFileName);
                if (SysUtils.FileExists(location + SysUtils.ChangeFileExt(SysUtils.ExtractFileName(csibFileName), ".cfg")))
                    NativeApi.DeleteFile(location + SysUtils.ChangeFileExt(SysUtils.ExtractFileName(csibFileName), ".cfg"));
            }
            // The temporary CSIB and .cfg are always removed, as is the TSD source in tempPath.
            if (SysUtils.FileExists(csibFileName))
                NativeApi.DeleteFile(csibFileName);
            if (SysUtils.FileExists(cfgFileName))
                NativeApi.DeleteFile(cfgFileName);
            if (designFileType == TCTCTFileTypeToGenerate.fttgTSDFile && SysUtils.FileExists(tempPath + designFileName))
                NativeApi.DeleteFile(tempPath + designFileName);
            // From here cfgFileName names the copy in location. It is deleted when no calibration
            // was exported in this call, so a .cfg from an earlier export does not remain beside
            // the new files.
            cfgFileName = location + SysUtils.ChangeFileExt(SysUtils.ExtractFileName(csibFileName), ".cfg");
            if (!exportCoordinateSystem && SysUtils.FileExists(cfgFileName))
                NativeApi.DeleteFile(cfgFileName);
            // The out names become full paths when the file exists and empty strings when it does
            // not.
            if (!SysUtils.FileExists(location + designFileName))
                designFileName = "";
            else
                designFileName = location + designFileName;
            if (!SysUtils.FileExists(location + linkedFileName))
                linkedFileName = "";
            else
                linkedFileName = location + linkedFileName;
            if (!SysUtils.FileExists(cfgFileName))
                cfgFileName = "";
            return result;
        }

        /// <summary>
        /// Maps each native PRO import code to the component code of the same meaning. The three OK
        /// variants all become cecOK, and any value not listed stays cecError.
        /// </summary>
        internal TCTCTComponentErrorCode MapImportErrorCode([System.Runtime.InteropServices.In] TPROImportErrorCode importError)
        {
            TCTCTComponentErrorCode result = TCTCTComponentErrorCode.cecError;
            switch (importError)
            {
                case TPROImportErrorCode.proerrOK:
                case TPROImportErrorCode.proerrDCFileIOErr_EX_OK:
                case TPROImportErrorCode.proerrDCFileIOErr_IM_OK:
                    result = TCTCTComponentErrorCode.cecOK;
                    break;
                case TPROImportErrorCode.proerrNothingToExport:
                    result = TCTCTComponentErrorCode.cecNothingToExport;
                    break;
                case TPROImportErrorCode.proerrFailedToExportDataFromPROFileToDXFFile:
                    result = TCTCTComponentErrorCode.cecFailedToExportDataFromPROFileToDXFFile;
                    break;
                case TPROImportErrorCode.proerrPROFileContainsNoLayers:
                    result = TCTCTComponentErrorCode.cecPROFileContainsNoLayers;
                    break;
                case TPROImportErrorCode.proerrNoBackgroundLineworksInPROFile:
                    result = TCTCTComponentErrorCode.cecNoBackgroundLineworksInPROFile;
                    break;
                case TPROImportErrorCode.proerrFailedToOpenPROFile:
                    result = TCTCTComponentErrorCode.cecFailedToOpenPROFile;
                    break;
                case TPROImportErrorCode.proerrFailedToImportLineworkFromPROFile:
                    result = TCTCTComponentErrorCode.cecFailedToImportLineworkFromPROFile;
                    break;
                case TPROImportErrorCode.proerrFailedToImportSurfacesFromPROFile:
                    result = TCTCTComponentErrorCode.cecFailedToImportSurfacesFromPROFile;
                    break;
                case TPROImportErrorCode.proerrNoLoadableSurfacesInPROFile:
                    result = TCTCTComponentErrorCode.cecNoLoadableSurfacesInPROFile;
                    break;
                case TPROImportErrorCode.proerrPROFileContainsNoTrianges:
                    result = TCTCTComponentErrorCode.cecPROFileContainsNoTrianges;
                    break;
                case TPROImportErrorCode.proerrNoRoadDataFoundInPROFile:
                    result = TCTCTComponentErrorCode.cecNoRoadDataFoundInPROFile;
                    break;
                case TPROImportErrorCode.proerrUnableToCalculateRoadGeometryDistance:
                    result = TCTCTComponentErrorCode.cecUnableToCalculateRoadGeometryDistance;
                    break;
                case TPROImportErrorCode.proerrUnhandledCenterlineSegmentTypeInPROFile:
                    result = TCTCTComponentErrorCode.cecUnhandledCenterlineSegmentTypeInPROFile;
                    break;
                case TPROImportErrorCode.proerrUnknownCenterlineSegmentTypeInPROFile:
                    result = TCTCTComponentErrorCode.cecUnknownCenterlineSegmentTypeInPROFile;
                    break;
                case TPROImportErrorCode.proerrFailedToImportRoadDataFromPROFile:
                    result = TCTCTComponentErrorCode.cecFailedToImportRoadDataFromPROFile;
                    break;
                case TPROImportErrorCode.proerrDCFileIOErr_EX_DLLFailed:
                    result = TCTCTComponentErrorCode.cecDCFileIOErr_EX_DLLFailed;
                    break;
                case TPROImportErrorCode.proerrDCFileIOErr_EX_FunctionFailed:
                    result = TCTCTComponentErrorCode.cecDCFileIOErr_EX_FunctionFailed;
                    break;
                case TPROImportErrorCode.proerrDCFileIOErr_EX_BadFileFailed:
                    result = TCTCTComponentErrorCode.cecDCFileIOErr_EX_BadFileFailed;
                    break;
                case TPROImportErrorCode.proerrDCFileIOErr_EX_DCFailed:
                    result = TCTCTComponentErrorCode.cecDCFileIOErr_EX_DCFailed;
                    break;
                case TPROImportErrorCode.proerrDCFileIOErr_EX_RoadJobFailed:
                    result = TCTCTComponentErrorCode.cecDCFileIOErr_EX_RoadJobFailed;
                    break;
                case TPROImportErrorCode.proerrDCFileIOErr_EX_NoVAL:
                    result = TCTCTComponentErrorCode.cecDCFileIOErr_EX_NoVAL;
                    break;
                case TPROImportErrorCode.proerrDCFileIOErr_EX_HALFailed:
                    result = TCTCTComponentErrorCode.cecDCFileIOErr_EX_HALFailed;
                    break;
                case TPROImportErrorCode.proerrDCFileIOErr_EX_VALFailed:
                    result = TCTCTComponentErrorCode.cecDCFileIOErr_EX_VALFailed;
                    break;
                case TPROImportErrorCode.proerrDCFileIOErr_EX_XSECFailed:
                    result = TCTCTComponentErrorCode.cecDCFileIOErr_EX_XSECFailed;
                    break;
                case TPROImportErrorCode.proerrDCFileIOErr_EX_WriteFailed:
                    result = TCTCTComponentErrorCode.cecDCFileIOErr_EX_WriteFailed;
                    break;
                case TPROImportErrorCode.proerrDCFileIOErr_EX_NegativeOffsetWritten:
                    result = TCTCTComponentErrorCode.cecDCFileIOErr_EX_NegativeOffsetWritten;
                    break;
                case TPROImportErrorCode.proerrDCFileIOErr_IM_DLLFailed:
                    result = TCTCTComponentErrorCode.cecDCFileIOErr_IM_DLLFailed;
                    break;
                case TPROImportErrorCode.proerrDCFileIOErr_IM_FunctionFailed:
                    result = TCTCTComponentErrorCode.cecDCFileIOErr_IM_FunctionFailed;
                    break;
                case TPROImportErrorCode.proerrDCFileIOErr_IM_BadName:
                    result = TCTCTComponentErrorCode.cecDCFileIOErr_IM_BadName;
                    break;
                case TPROImportErrorCode.proerrDCFileIOErr_IM_ReadFailed:
                    result = TCTCTComponentErrorCode.cecDCFileIOErr_IM_ReadFailed;
                    break;
                case TPROImportErrorCode.proerrDCFileIOErr_IM_NoFile:
                    result = TCTCTComponentErrorCode.cecDCFileIOErr_IM_NoFile;
                    break;
                case TPROImportErrorCode.proerrDCFileIOErr_IM_Memory:
                    result = TCTCTComponentErrorCode.cecDCFileIOErr_IM_Memory;
                    break;
                case TPROImportErrorCode.proerrDCFileIOErr_IM_Parse:
                    result = TCTCTComponentErrorCode.cecDCFileIOErr_IM_Parse;
                    break;
                case TPROImportErrorCode.proerrDCFileIOErr_IM_Unknown:
                    result = TCTCTComponentErrorCode.cecDCFileIOErr_IM_Unknown;
                    break;
                case TPROImportErrorCode.proerrDCFileIOErr_IM_HALFailed:
                    result = TCTCTComponentErrorCode.cecDCFileIOErr_IM_HALFailed;
                    break;
                case TPROImportErrorCode.proerrDCFileIOErr_IM_VALFailed:
                    result = TCTCTComponentErrorCode.cecDCFileIOErr_IM_VALFailed;
                    break;
                case TPROImportErrorCode.proerrDCFileIOErr_IM_RoadJobFailed:
                    result = TCTCTComponentErrorCode.cecDCFileIOErr_IM_RoadJobFailed;
                    break;
                case TPROImportErrorCode.proerrDCFileIOErr_IM_SuperFailed:
                    result = TCTCTComponentErrorCode.cecDCFileIOErr_IM_SuperFailed;
                    break;
                case TPROImportErrorCode.proerrDCFileIOErr_IM_XSECFailed:
                    result = TCTCTComponentErrorCode.cecDCFileIOErr_IM_XSECFailed;
                    break;
                case TPROImportErrorCode.proerrDCFileIOErr_IM_PlacementFailed:
                    result = TCTCTComponentErrorCode.cecDCFileIOErr_IM_PlacementFailed;
                    break;
                case TPROImportErrorCode.proerrDCFileIOErr_IM_RoadNameExists:
                    result = TCTCTComponentErrorCode.cecDCFileIOErr_IM_RoadNameExists;
                    break;
                case TPROImportErrorCode.proerrDCFileIOErr_IM_TemplateWiden:
                    result = TCTCTComponentErrorCode.cecDCFileIOErr_IM_TemplateWiden;
                    break;
                case TPROImportErrorCode.proerrDCFileIOErr_IM_SuperPivotNotCenter:
                    result = TCTCTComponentErrorCode.cecDCFileIOErr_IM_SuperPivotNotCenter;
                    break;
                case TPROImportErrorCode.proerrExceptionOnRoadImportFromPROFile:
                    result = TCTCTComponentErrorCode.cecExceptionOnRoadImportFromPROFile;
                    break;
                case TPROImportErrorCode.proerrNoRoadDesignForRegionInPROFile:
                    result = TCTCTComponentErrorCode.cecNoRoadDesignForRegionInPROFile;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Builds the producer identification string written into generated NFF files. It also sets
        /// the shared unit globals to metres, degrees, square metres and north-east grid
        /// orientation.
        /// </summary>
        protected internal void Setup()
        {
            // Uses the version of the assembly whose method called Setup.
            System.Version assemblyVersion = System.Reflection.Assembly.GetCallingAssembly().GetName().Version;
            string versionText;
            // A missing version gives " UNKNOWN", with a leading space, in the version slot.
            if (assemblyVersion == null)
                versionText = " UNKNOWN";
            else
                versionText = assemblyVersion.ToString();
            TNFFFileSystemIdentificationStringMgr identificationStringMgr = TNFFFileSystemIdentificationStringMgr.Instance(TNFFFileSystemIdentificationStringMgr.TIdentificationSource.ComponentHost);
            // The two %s placeholders are filled in order by SysUtils.Format with the version text
            // and the host name.
            string format = "Producer: TELLANIA SiteVision file generator component version %s hosted by %s";

            identificationStringMgr.SystemIdentificationString = SysUtils.Format(format, new object[] { versionText, GetComponentHostName() });

            // These are process-wide statics. ConvertFile later passes
            // local_display_distance_units to the DXF writer.
            Pas_Var.Units.Pas_Var.local_display_distance_units = Pas_DECL.distance_units_type.metres;
            Pas_Var.Units.Pas_Var.local_angle_units = Pas_DECL.angle_units_type.degrees;
            Pas_Var.Units.Pas_Var.local_sdr_angle_units = Pas_DECL.angle_units_type.degrees;
            Pas_Var.Units.Pas_Var.local_display_area_units = Pas_DECL.area_units_type.sq_metres;
            Pas_Var.Units.Pas_Var.local_GridOrientation = Pas_DECL.GridOrientation_type.goNorthEast;
        }


        /// <summary>
        /// Frees the target slot, builds a new NFF object of the requested type from the
        /// accumulators, checks the site extents and adds the data. It returns cecOK only when the
        /// object holds data. On any exception other than an assertion failure, the object is freed
        /// and result is returned, which is cecError unless a range check wrote its own code into
        /// it through ref.
        /// </summary>
        protected internal TCTCTComponentErrorCode GenerateFileFromAccumulaters(TCTCTFileTypeToGenerate FileType, TNFFFileVersion Version, [System.Runtime.InteropServices.DefaultParameterValueAttribute(-1)] int SVDgridSize)
        {
            double minX = 0, minY = 0, minZ = 0, maxX = 0, maxY = 0, maxZ = 0;
            TTTMHeaderRecord header;
            int alignmentIndex, entityIndex;
            TCTCTComponentErrorCode result;
            TNFFBoundingBox boundingBox;
            // Only the slot matching the type is freed, so building an SVL leaves the SVD object
            // intact for ExportDesignFiles, and the reverse.
            if (FileType == TCTCTFileTypeToGenerate.fttgSVDFile)
            {
                object fileToFree = fAccumulatedSVDNFFFile;
                SysUtils.FreeAndNil(ref fileToFree);
                fAccumulatedSVDNFFFile = fileToFree as NFF.TNFFFile;
            }
            else
            {
                object fileToFree = fAccumulatedSVLNFFFile;
                SysUtils.FreeAndNil(ref fileToFree);
                fAccumulatedSVLNFFFile = fileToFree as NFF.TNFFFile;
            }
            result = TCTCTComponentErrorCode.cecError;
            try
            {
                switch (FileType)
                {
                    case TCTCTFileTypeToGenerate.fttgSVDFile:
                        // SVD uses the caller's grid size, which ExportDesignFiles shrinks on each
                        // retry.
                        fAccumulatedSVDNFFFile = new NFF.TNFFFile(TNFFFileType.nfftDesign, Version, SVDgridSize);
                        header = fTriangleAccumulator.TTM.Header;
                        header.CalcCompressedHeader();
                        // The grid origin comes from the TIN header's easting and northing bounds,
                        // computed before the TIN is added.
                        fAccumulatedSVDNFFFile.CalcGridOrigin(header.MinimumEasting, header.MinimumNorthing, header.MaximumEasting, header.MaximumNorthing);
                        // Extents are checked only when triangles exist. The TIN is added even
                        // when empty, and the HasData test below decides the outcome.
                        if (fTriangleAccumulator.TTM.Triangles.Count > 0)
                        {
                            if (GarriVia.Units.GarriVia.CheckSiteExtents(ref result, header.MinimumEasting, header.MinimumNorthing, header.MaximumEasting, header.MaximumNorthing))
                            {
                                // When CheckSiteExtents returns true it has already set result,
                                // and this throw leads to the catch, which frees the new object
                                // and returns that code.
                                throw new System.Exception("Range check error.");
                            }
                        }
                        fAccumulatedSVDNFFFile.AddTIN(fTriangleAccumulator.TTM, fTriangleAccumulator.ModelName);
                        break;
                    // Background, site background and avoidance zone files differ only in the NFF
                    // class created. All three import the DXF as background only.
                    case TCTCTFileTypeToGenerate.fttgSVLBackkgndFile:
                        fAccumulatedSVLNFFFile = new NFF.TNFFFile(TNFFFileType.nfftLinework, Version, NFFTypes.Units.NFFTypes.kNFFLineworkGridSize);
                        fLineworkAccumulator.DXFFile.GetExtents(ref minX, ref minY, ref minZ, ref maxX, ref maxY, ref maxZ);
                        if (fLineworkAccumulator.DXFFile.Entities.Count > 0 && GarriVia.Units.GarriVia.CheckSiteExtents(ref result, minX, minY, maxX, maxY))
                        {
                            throw new System.Exception("Range check error.");
                        }
                        fAccumulatedSVLNFFFile.CalcGridOrigin(minX, minY, maxX, maxY);
                        fAccumulatedSVLNFFFile.AddDXF(fLineworkAccumulator.DXFFile, TNFFImportDXFOption.nffBackgroundOnly);
                        break;
                    case TCTCTFileTypeToGenerate.fttgSVLSiteBackgndFile:
                        fAccumulatedSVLNFFFile = new NFF.TNFFSiteBackgroundFile(Version);
                        fLineworkAccumulator.DXFFile.GetExtents(ref minX, ref minY, ref minZ, ref maxX, ref maxY, ref maxZ);
                        if (fLineworkAccumulator.DXFFile.Entities.Count > 0 && GarriVia.Units.GarriVia.CheckSiteExtents(ref result, minX, minY, maxX, maxY))
                        {
                            throw new System.Exception("Range check error.");
                        }
                        fAccumulatedSVLNFFFile.CalcGridOrigin(minX, minY, maxX, maxY);
                        fAccumulatedSVLNFFFile.AddDXF(fLineworkAccumulator.DXFFile, TNFFImportDXFOption.nffBackgroundOnly);
                        break;
                    case TCTCTFileTypeToGenerate.fttgSVLAvoidZoneFile:
                        fAccumulatedSVLNFFFile = new NFF.TNFFAvoidanceZoneFile(Version);
                        // The zone type comes from the field set by ExportAvoidanceZone.
                        fAccumulatedSVLNFFFile.AvoidanceZoneType = FAvoidanceZoneType;
                        fLineworkAccumulator.DXFFile.GetExtents(ref minX, ref minY, ref minZ, ref maxX, ref maxY, ref maxZ);
                        if (fLineworkAccumulator.DXFFile.Entities.Count > 0 && GarriVia.Units.GarriVia.CheckSiteExtents(ref result, minX, minY, maxX, maxY))
                        {
                            throw new System.Exception("Range check error.");
                        }
                        fAccumulatedSVLNFFFile.CalcGridOrigin(minX, minY, maxX, maxY);
                        fAccumulatedSVLNFFFile.AddDXF(fLineworkAccumulator.DXFFile, TNFFImportDXFOption.nffBackgroundOnly);
                        break;
                    // 3D line guidance also checks elevation and imports the DXF with nffBoth
                    // instead of background only.
                    case TCTCTFileTypeToGenerate.fttgSVL3DLineGuidanceFile:
                        fAccumulatedSVLNFFFile = new NFF.TNFFFile(TNFFFileType.nfftLinework, Version, NFFTypes.Units.NFFTypes.kNFFLineworkGridSize);
                        fLineworkAccumulator.DXFFile.GetExtents(ref minX, ref minY, ref minZ, ref maxX, ref maxY, ref maxZ);
                        if (fLineworkAccumulator.DXFFile.Entities.Count > 0)
                        {
                            // The || short-circuits, so when the elevation check fails the site
                            // check is skipped and result holds the elevation code.
                            if (GarriVia.Units.GarriVia.CheckElevationExtents(ref result, minZ, maxZ) ||
                            GarriVia.Units.GarriVia.CheckSiteExtents(ref result, minX, minY, maxX, maxY))
                            {
                                throw new System.Exception("Range check error.");
                            }
                        }
                        fAccumulatedSVLNFFFile.CalcGridOrigin(minX, minY, maxX, maxY);
                        fAccumulatedSVLNFFFile.AddDXF(fLineworkAccumulator.DXFFile, TNFFImportDXFOption.nffBoth);
                        break;

                    // Guidance alignment files take their extents from the linework. When there is
                    // none, the bounds that GetExtents reported are widened by each alignment
                    // entity's bounding box.
                    case TCTCTFileTypeToGenerate.fttgSVLGuidanceAlignmentFile:
                        fAccumulatedSVLNFFFile = new NFF.TNFFFile(TNFFFileType.nfftLinework, Version, NFFTypes.Units.NFFTypes.kNFFLineworkGridSize);
                        fLineworkAccumulator.DXFFile.GetExtents(ref minX, ref minY, ref minZ, ref maxX, ref maxY, ref maxZ);
                        if (fLineworkAccumulator.DXFFile.Entities.Count > 0 && GarriVia.Units.GarriVia.CheckSiteExtents(ref result, minX, minY, maxX, maxY))
                        {
                            throw new System.Exception("Range check error.");
                        }
                        if (fLineworkAccumulator.DXFFile.Entities.Count < 1)
                        {
                            for (alignmentIndex = 0; alignmentIndex < fGuidanceAlignmentAccumulator.NamedGuidanceIDs.Count; alignmentIndex++)
                            {
                                for (entityIndex = 0; entityIndex < fGuidanceAlignmentAccumulator.NamedGuidanceIDs[alignmentIndex].GuidanceAlignment.Entities.Count; entityIndex++)
                                {
                                    boundingBox = fGuidanceAlignmentAccumulator.NamedGuidanceIDs[alignmentIndex].GuidanceAlignment.Entities[entityIndex].BoundingBox();
                                    if (minX > boundingBox.MinX)
                                        minX = boundingBox.MinX;
                                    if (minY > boundingBox.MinY)
                                        minY = boundingBox.MinY;
                                    if (maxX < boundingBox.MaxX)
                                        maxX = boundingBox.MaxX;
                                    if (maxY < boundingBox.MaxY)
                                        maxY = boundingBox.MaxY;
                                }
                            }
                        }
                        fAccumulatedSVLNFFFile.CalcGridOrigin(minX, minY, maxX, maxY);
                        fAccumulatedSVLNFFFile.AddDXF(fLineworkAccumulator.DXFFile, TNFFImportDXFOption.nffBackgroundOnly);
                        // Each named guidance ID is paired by index with its alignment, and both
                        // are added as clones. One refusal returns cecError immediately, leaving
                        // the partly built object in the slot.
                        for (alignmentIndex = 0; alignmentIndex < fGuidanceAlignmentAccumulator.NamedGuidanceIDs.Count; alignmentIndex++)
                        {
                            if (!fAccumulatedSVLNFFFile.AddGuidanceAlignment(fGuidanceAlignmentAccumulator.NamedGuidanceIDs[alignmentIndex].Clone(), (TNFFGuidableAlignmentEntity)fGuidanceAlignmentAccumulator.GuidanceAlignments[alignmentIndex].Clone()))
                            {
                                result = TCTCTComponentErrorCode.cecError;
                                return result;
                            }
                        }
                        // Processing runs once, after every alignment has been added.
                        fAccumulatedSVLNFFFile.ProcessGuidanceAlignments();
                        break;
                    default:
                        // An unsupported type returns with its slot already freed and null.
                        result = TCTCTComponentErrorCode.cecFileTypeNotSupported;
                        return result;
                }
                // An empty build frees its object so the slot reads null. 3D lines are judged by
                // the entities in ThreeDLineDesignGridFile, guidance files by the count of named
                // IDs, and the other types by HasData, each with its own return code.
                if (FileType == TCTCTFileTypeToGenerate.fttgSVDFile)
                {
                    fAccumulatedSVDNFFFileType = FileType;
                    if (!fAccumulatedSVDNFFFile.HasData())
                    {
                        object fileToFree = fAccumulatedSVDNFFFile;
                        SysUtils.FreeAndNil(ref fileToFree);
                        fAccumulatedSVDNFFFile = fileToFree as NFF.TNFFFile;
                        result = TCTCTComponentErrorCode.cecNothingToExport;
                        return result;
                    }
                }
                else
                {
                    fAccumulatedSVLNFFFileType = FileType;
                    if (FileType == TCTCTFileTypeToGenerate.fttgSVL3DLineGuidanceFile && fAccumulatedSVLNFFFile.ThreeDLineDesignGridFile.Entities.Count < 1)
                    {
                        object fileToFree = fAccumulatedSVLNFFFile;
                        SysUtils.FreeAndNil(ref fileToFree);
                        fAccumulatedSVLNFFFile = fileToFree as NFF.TNFFFile;
                        result = TCTCTComponentErrorCode.cecNoLinework3DSelected;
                        return result;
                    }
                    else if (FileType == TCTCTFileTypeToGenerate.fttgSVLGuidanceAlignmentFile && fGuidanceAlignmentAccumulator.NamedGuidanceIDs.Count < 1)
                    {
                        object fileToFree = fAccumulatedSVLNFFFile;
                        SysUtils.FreeAndNil(ref fileToFree);
                        fAccumulatedSVLNFFFile = fileToFree as NFF.TNFFFile;
                        result = TCTCTComponentErrorCode.cecNoGuidanceAlignmentExported;
                        return result;
                    }
                    else if (!fAccumulatedSVLNFFFile.HasData())
                    {
                        object fileToFree = fAccumulatedSVLNFFFile;
                        SysUtils.FreeAndNil(ref fileToFree);
                        fAccumulatedSVLNFFFile = fileToFree as NFF.TNFFFile;
                        result = TCTCTComponentErrorCode.cecNothingToExport;
                        return result;
                    }
                }
                result = TCTCTComponentErrorCode.cecOK;
            }
            catch (EAssertionFailed)
            {
                throw;
            }
            catch (System.Exception)
            {
                if (FileType == TCTCTFileTypeToGenerate.fttgSVDFile)
                {
                    object fileToFree = fAccumulatedSVDNFFFile;
                    SysUtils.FreeAndNil(ref fileToFree);
                    fAccumulatedSVDNFFFile = fileToFree as NFF.TNFFFile;
                }
                else
                {
                    object fileToFree = fAccumulatedSVLNFFFile;
                    SysUtils.FreeAndNil(ref fileToFree);
                    fAccumulatedSVLNFFFile = fileToFree as NFF.TNFFFile;
                }
            }
            return result;
        }


        /// <summary>
        /// Names the host process for the identification string. It uses the entry assembly's name
        /// and version, or, when there is no managed entry assembly, the module file name of the
        /// main instance followed by " version unknown".
        /// </summary>
        protected internal string GetComponentHostName()
        {
            System.Version hostVersion;
            string hostName;
            if (System.Reflection.Assembly.GetEntryAssembly() == null)
                hostName = SysUtils.ExtractFileName(GarteRex.Units.GarteRex.GetModuleName(WinUtils.MainInstance())) + " version unknown";
            else
            {
                string assemblyName = System.Reflection.Assembly.GetEntryAssembly().GetName().Name;
                hostVersion = System.Reflection.Assembly.GetEntryAssembly().GetName().Version;
                if (hostVersion == null)
                    hostName = assemblyName + " version UNKNOWN";
                else
                    hostName = assemblyName + " version " + hostVersion.ToString();
            }
            return hostName;
        }


        /// <summary>
        /// Returns the triangle accumulator as its interface. Callers add to the same object that
        /// SVD generation reads.
        /// </summary>
        protected internal ITriangleAccumulator GetTriangleAccumulator()
        {
            ITriangleAccumulator accumulator = fTriangleAccumulator;
            return accumulator;
        }


        /// <summary>
        /// Returns the linework accumulator as its interface. Additions go to the DXFFile that
        /// every SVL build reads.
        /// </summary>
        protected internal ILineworkAccumulator GetLineworkAccumulator()
        {
            ILineworkAccumulator accumulator = fLineworkAccumulator;
            return accumulator;
        }


        /// <summary>
        /// Returns the guidance alignment accumulator as its interface, the same object read when
        /// guidance alignment files are built.
        /// </summary>
        protected internal IGuidanceAlignmentAccumulator GetGuidanceAlignmentAccumulator()
        {
            IGuidanceAlignmentAccumulator accumulator = fGuidanceAlignmentAccumulator;
            return accumulator;
        }

        // Component Creation ////////////////////////////


        public TGarriVia()
        {
            // The accumulators exist from construction. The generated NFF slots stay null until
            // the first export.
            fTriangleAccumulator = new NFFTINAccumulator.TNFFTriangleAccumulator();
            fLineworkAccumulator = new NFFLineworkAccumulator.TNFFLineworkAccumulator();
            fGuidanceAlignmentAccumulator = new NFFGuidanceAlignmentAccumulator.TNFFGuidanceAlignmentAccumulator();
            Setup();
        }





        /// <summary>
        /// Frees the three accumulators and both generated NFF objects. Disposed_ stops a second
        /// call from freeing them again.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                fTriangleAccumulator.Free();
                fLineworkAccumulator.Free();
                fGuidanceAlignmentAccumulator.Free();
                fAccumulatedSVDNFFFile.Free();
                fAccumulatedSVLNFFFile.Free();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Empties the accumulators, which remain alive, and frees both generated files. FreeAndNil
        /// works on a local object, and the cast back writes null into each field.
        /// </summary>
        public void Clear()
        {
            fTriangleAccumulator.Clear();
            fLineworkAccumulator.Clear();
            fGuidanceAlignmentAccumulator.Clear();
            object designFile = fAccumulatedSVDNFFFile;
            SysUtils.FreeAndNil(ref designFile);
            fAccumulatedSVDNFFFile = designFile as NFF.TNFFFile;
            object lineworkFile = fAccumulatedSVLNFFFile;
            SysUtils.FreeAndNil(ref lineworkFile);
            fAccumulatedSVLNFFFile = lineworkFile as NFF.TNFFFile;
        }

        /// <summary>
        /// Refuses, in this order, an existing target (cecFileExists), a missing folder
        /// (cecPathDoesNotExist) and a version outside the real NFF range
        /// (cecInvalidFileExtension). It then generates the NFF object for the type and saves it,
        /// mapping the save status to a component code.
        /// </summary>
        public TCTCTComponentErrorCode ExportFile([TFileName] string FileName, TCTCTFileTypeToGenerate FileType, TNFFFileVersion Version, [System.Runtime.InteropServices.DefaultParameterValueAttribute(-1)] int SVDgridSize)
        {
            TCTCTComponentErrorCode result;
            TNFFErrorStatus nffStatus = default(TNFFErrorStatus);
            if (SysUtils.FileExists(FileName))
                result = TCTCTComponentErrorCode.cecFileExists;
            else if (!SysUtils.DirectoryExists(SysUtils.ExtractFilePath(FileName)))
                result = TCTCTComponentErrorCode.cecPathDoesNotExist;
            else if (!Borland.Vcl.Units.Math.InRange((byte)Version, (byte)NFFTypes.Units.NFFTypes.TNFFFirstRealFileVersion, (byte)NFFTypes.Units.NFFTypes.TNFFLastRealFileVersion))
                result = TCTCTComponentErrorCode.cecInvalidFileExtension;
            else
            {
                result = GenerateFileFromAccumulaters(FileType, Version, SVDgridSize);
                if (result == TCTCTComponentErrorCode.cecOK)
                {
                    // After a cecOK build the slot must be set. A null slot is treated as an
                    // assertion failure, which GenerateFileFromAccumulaters would let through
                    // rather than convert.
                    if (FileType == TCTCTFileTypeToGenerate.fttgSVDFile)
                    {
                        if (fAccumulatedSVDNFFFile == null)
                        {
                            throw new EAssertionFailed("Assertion failure (C:\\Dev v7.6-CYRAREX\\TELLANIAComponents\\GarriVia.pas, line 2546)");
                        }
                        if (fAccumulatedSVDNFFFile.HasData())
                        {
                            fAccumulatedSVDNFFFile.SaveToFile(FileName, ref nffStatus);
                            result = GarriVia.Units.GarriVia.ConvertNFFErrorToComponentCode(nffStatus);
                        }
                        else
                        {
                            result = TCTCTComponentErrorCode.cecNothingToExport;
                        }
                    }
                    else
                    {
                        if (fAccumulatedSVLNFFFile == null)
                        {
                            throw new EAssertionFailed("Assertion failure (C:\\Dev v7.6-CYRAREX\\TELLANIAComponents\\GarriVia.pas, line 2557)");
                        }
                        if (fAccumulatedSVLNFFFile.HasData())
                        {
                            fAccumulatedSVLNFFFile.SaveToFile(FileName, ref nffStatus);
                            result = GarriVia.Units.GarriVia.ConvertNFFErrorToComponentCode(nffStatus);
                        }
                        else
                        {
                            result = TCTCTComponentErrorCode.cecNothingToExport;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Exports only a site background file. It passes no coordinate system record, so no .cfg
        /// is produced, and uses the default buffer and tolerance flags.
        /// </summary>
        public TxTELLANIAExportDesignErrorCode ExportSiteBackground([TFileName] string Location, [TFileName] string DesignName, [TFileName] string TempPath, TMachineSystemType MachineSystemType, byte MachineSystemVersion, out string DesignFileName, out string BackgroundFileName, out string newCFGFileName)
        {
            TxTELLANIAExportDesignErrorCode result = ExportDesignFiles(Location, DesignName, TempPath, TCTCTFileTypeToGenerate.fttgNone, TCTCTFileTypeToGenerate.fttgSVLSiteBackgndFile, MachineSystemType, MachineSystemVersion, null, out DesignFileName, out BackgroundFileName, out newCFGFileName, false, 0.003, false, false, false);
            return result;
        }

        /// <summary>
        /// Exports a 3D line guidance file with no design file. Its size is counted as design data,
        /// and calibration is produced when the record and machine allow it.
        /// </summary>
        public TxTELLANIAExportDesignErrorCode Export3DLinework([TFileName] string Location, [TFileName] string DesignName, [TFileName] string TempPath, TMachineSystemType MachineSystemType, byte MachineSystemVersion, IRecord csdcIRecord, out string DesignFileName, out string BackgroundFileName, out string newCFGFileName, bool UserDesignBuffer, double AdjustmentTolerance, bool ExtendedCSSupport, bool EmbedGeoidModel, bool ExtendedGridSupport)
        {
            TxTELLANIAExportDesignErrorCode result = ExportDesignFiles(Location, DesignName, TempPath, TCTCTFileTypeToGenerate.fttgNone, TCTCTFileTypeToGenerate.fttgSVL3DLineGuidanceFile, MachineSystemType, MachineSystemVersion, csdcIRecord, out DesignFileName, out BackgroundFileName, out newCFGFileName, UserDesignBuffer, AdjustmentTolerance, ExtendedCSSupport, EmbedGeoidModel, ExtendedGridSupport);
            return result;
        }

        /// <summary>
        /// The zone type must be stored before the export because GenerateFileFromAccumulaters
        /// reads it from the field.
        /// </summary>
        public TxTELLANIAExportDesignErrorCode ExportAvoidanceZone([TFileName] string Location, [TFileName] string DesignName, [TFileName] string TempPath, TMachineSystemType MachineSystemType, byte MachineSystemVersion, TNFFAvoidanceZoneType AvoidanceZoneType, out string DesignFileName, out string BackgroundFileName, out string newCFGFileName)
        {
            FAvoidanceZoneType = AvoidanceZoneType;
            TxTELLANIAExportDesignErrorCode result = ExportDesignFiles(Location, DesignName, TempPath, TCTCTFileTypeToGenerate.fttgNone, TCTCTFileTypeToGenerate.fttgSVLAvoidZoneFile, MachineSystemType, MachineSystemVersion, null, out DesignFileName, out BackgroundFileName, out newCFGFileName, false, 0.003, false, false, false);
            return result;
        }

        /// <summary>
        /// Exports an SVD design with a background linework file. Any exception escaping
        /// ExportDesignFiles becomes expError, and the out names were cleared beforehand so they
        /// stay empty in that case.
        /// </summary>
        public TxTELLANIAExportDesignErrorCode ExportDesign([TFileName] string Location, [TFileName] string DesignName, [TFileName] string TempPath, TMachineSystemType MachineSystemType, byte MachineSystemVersion, IRecord csdcIRecord, out string DesignFileName, out string BackgroundFileName, out string newCFGFileName, bool UserDesignBuffer, double AdjustmentTolerance, bool ExtendedCSSupport, bool EmbedGeoidModel, bool ExtendedGridSupport)
        {
            TxTELLANIAExportDesignErrorCode result;
            DesignFileName = "";
            BackgroundFileName = "";
            newCFGFileName = "";
            try
            {
                result = ExportDesignFiles(Location, DesignName, TempPath, TCTCTFileTypeToGenerate.fttgSVDFile, TCTCTFileTypeToGenerate.fttgSVLBackkgndFile, MachineSystemType, MachineSystemVersion, csdcIRecord, out DesignFileName, out BackgroundFileName, out newCFGFileName, UserDesignBuffer, AdjustmentTolerance, ExtendedCSSupport, EmbedGeoidModel, ExtendedGridSupport);
            }
            catch (System.Exception)
            {
                result = TxTELLANIAExportDesignErrorCode.expError;
            }
            return result;
        }

        /// <summary>
        /// Exports an SVD design together with a guidance alignment linework file, under the same
        /// exception handling.
        /// </summary>
        public TxTELLANIAExportDesignErrorCode ExportDesignWithGuidance([TFileName] string Location, [TFileName] string DesignName, [TFileName] string TempPath, TMachineSystemType MachineSystemType, byte MachineSystemVersion, IRecord csdcIRecord, out string DesignFileName, out string BackgroundFileName, out string newCFGFileName, bool UserDesignBuffer, double AdjustmentTolerance, bool ExtendedCSSupport, bool EmbedGeoidModel, bool ExtendedGridSupport)
        {
            TxTELLANIAExportDesignErrorCode result;
            DesignFileName = "";
            BackgroundFileName = "";
            newCFGFileName = "";
            try
            {
                result = ExportDesignFiles(Location, DesignName, TempPath, TCTCTFileTypeToGenerate.fttgSVDFile, TCTCTFileTypeToGenerate.fttgSVLGuidanceAlignmentFile, MachineSystemType, MachineSystemVersion, csdcIRecord, out DesignFileName, out BackgroundFileName, out newCFGFileName, UserDesignBuffer, AdjustmentTolerance, ExtendedCSSupport, EmbedGeoidModel, ExtendedGridSupport);
            }
            catch (System.Exception)
            {
                result = TxTELLANIAExportDesignErrorCode.expError;
            }
            return result;
        }

        /// <summary>
        /// Exports a sloping TSD design, which must already exist in TempPath, with a background
        /// linework file.
        /// </summary>
        public TxTELLANIAExportDesignErrorCode ExportSlopingDesign([TFileName] string Location, [TFileName] string DesignName, [TFileName] string TempPath, TMachineSystemType MachineSystemType, byte MachineSystemVersion, IRecord csdcIRecord, out string DesignFileName, out string BackgroundFileName, out string newCFGFileName, bool UserDesignBuffer, double AdjustmentTolerance, bool ExtendedCSSupport, bool EmbedGeoidModel, bool ExtendedGridSupport)
        {
            TxTELLANIAExportDesignErrorCode result;
            DesignFileName = "";
            BackgroundFileName = "";
            newCFGFileName = "";
            try
            {
                result = ExportDesignFiles(Location, DesignName, TempPath, TCTCTFileTypeToGenerate.fttgTSDFile, TCTCTFileTypeToGenerate.fttgSVLBackkgndFile, MachineSystemType, MachineSystemVersion, csdcIRecord, out DesignFileName, out BackgroundFileName, out newCFGFileName, UserDesignBuffer, AdjustmentTolerance, ExtendedCSSupport, EmbedGeoidModel, ExtendedGridSupport);
            }
            catch (System.Exception)
            {
                result = TxTELLANIAExportDesignErrorCode.expError;
            }
            return result;
        }

        /// <summary>
        /// Loads an NFF file with an object matching FileType at the newest real version. It
        /// rejects unsupported versions and files holding only guidance alignments, then writes one
        /// TTM per surface for SVD or one DXF for the linework types. strReturn lists every file
        /// written. A guidance alignment type loads but reaches the default branch and returns
        /// cecFileTypeNotSupported.
        /// </summary>
        public TCTCTComponentErrorCode ConvertFile([TFileName] string FileName, TCTCTFileTypeToGenerate FileType, [TFileName] string TargetFileName, out ArrayList strReturn)
        {
            TCTCTComponentErrorCode result = TCTCTComponentErrorCode.cecOK;
            strReturn = new ArrayList();
            if (!SysUtils.DirectoryExists(SysUtils.ExtractFilePath(FileName)))
            {
                result = TCTCTComponentErrorCode.cecPathDoesNotExist;
            }
            else if (!SysUtils.FileExists(FileName))
            {
                result = TCTCTComponentErrorCode.cecFileDoesNotExist;
            }
            else
            {
                switch (FileType)
                {
                    case TCTCTFileTypeToGenerate.fttgSVDFile:
                        fImportedNFFFile = new NFF.TNFFFile(TNFFFileType.nfftDesign, NFFTypes.Units.NFFTypes.TNFFLastRealFileVersion, NFFTypes.Units.NFFTypes.kNFFSurfaceGridSize);
                        break;
                    case TCTCTFileTypeToGenerate.fttgSVLBackkgndFile:
                        fImportedNFFFile = new NFF.TNFFFile(TNFFFileType.nfftLinework, NFFTypes.Units.NFFTypes.TNFFLastRealFileVersion, NFFTypes.Units.NFFTypes.kNFFLineworkGridSize);
                        break;
                    case TCTCTFileTypeToGenerate.fttgSVLSiteBackgndFile:
                        fImportedNFFFile = new NFF.TNFFSiteBackgroundFile(NFFTypes.Units.NFFTypes.TNFFLastRealFileVersion);
                        break;
                    case TCTCTFileTypeToGenerate.fttgSVLAvoidZoneFile:
                        fImportedNFFFile = new NFF.TNFFAvoidanceZoneFile(NFFTypes.Units.NFFTypes.TNFFLastRealFileVersion);
                        break;
                    case TCTCTFileTypeToGenerate.fttgSVL3DLineGuidanceFile:
                        fImportedNFFFile = new NFF.TNFFFile(TNFFFileType.nfftLinework, NFFTypes.Units.NFFTypes.TNFFLastRealFileVersion, NFFTypes.Units.NFFTypes.kNFFLineworkGridSize);
                        break;
                    case TCTCTFileTypeToGenerate.fttgSVLGuidanceAlignmentFile:
                        fImportedNFFFile = new NFF.TNFFFile(TNFFFileType.nfftLinework, NFFTypes.Units.NFFTypes.TNFFLastRealFileVersion, NFFTypes.Units.NFFTypes.kNFFLineworkGridSize);
                        break;
                    default:
                        return TCTCTComponentErrorCode.cecFileTypeNotSupported;
                }
                try
                {
                    // Any load exception returns cecFailedToLoadFile.
                    fImportedNFFFile.LoadFromFile(FileName);
                    if (fImportedNFFFile.UnsupportedFileVersion)
                    {
                        return TCTCTComponentErrorCode.cecNFFUnsupportedVersion;
                    }
                    if (fImportedNFFFile.Grids.Count <= 0 && fImportedNFFFile.GuidanceAlignments.Count > 0 && fImportedNFFFile.ThreeDLineDesignGridFile.Entities.Count == 0)
                    {
                        return TCTCTComponentErrorCode.cecNFFContainsGuidanceAlignmentsOnly;
                    }
                }
                catch (System.Exception)
                {
                    return TCTCTComponentErrorCode.cecFailedToLoadFile;
                }
                switch (FileType)
                {
                    case TCTCTFileTypeToGenerate.fttgSVDFile:
                        if (fImportedNFFFile.Surfaces.Count == 0)
                        {
                            return TCTCTComponentErrorCode.cecNFFContainsNoSurfaces;
                        }
                        int surfaceCount = fImportedNFFFile.Surfaces.Count;
                        for (int surfaceIndex = 0; surfaceIndex < surfaceCount; surfaceIndex++)
                        {
                            // A named surface that resolves into the target folder is saved under
                            // its own name; otherwise the target name is used, with " [ n ]" added
                            // for surfaces after the first. For target out\site.ttm and two
                            // unnamed surfaces this gives out\site.ttm and out\site [ 1 ].ttm. A
                            // surface named ..\x resolves elsewhere and falls back.
                            string ttmFileName = System.IO.Path.GetDirectoryName(TargetFileName) + "\\" + System.IO.Path.GetFileNameWithoutExtension(TargetFileName);
                            string surfaceFileName = System.IO.Path.GetDirectoryName(TargetFileName) + "\\" + fImportedNFFFile.Surfaces[surfaceIndex].Name;
                            if (!string.IsNullOrEmpty(fImportedNFFFile.Surfaces[surfaceIndex].Name) && IsInSameFolder(surfaceFileName + System.IO.Path.GetExtension(TargetFileName), ttmFileName + System.IO.Path.GetExtension(TargetFileName)))
                            {
                                ttmFileName = surfaceFileName;
                            }
                            else if (surfaceIndex > 0)
                            {
                                ttmFileName = ttmFileName + " [ " + SysUtils.IntToStr(surfaceIndex) + " ]";
                            }
                            ttmFileName = ttmFileName + System.IO.Path.GetExtension(TargetFileName);
                            TBrimetoTINModel tinModel = new TBrimetoTINModel();
                            try
                            {
                                fImportedNFFFile.ConvertSurfaceToTTM(fImportedNFFFile.Grids, fImportedNFFFile.Surfaces[surfaceIndex], tinModel);
                                try
                                {
                                    tinModel.SaveToFile(ttmFileName, 0.000000001, 0.000000001, true);
                                    strReturn.Add(ttmFileName);
                                }
                                catch (System.Exception)
                                {
                                    // The first failed save returns at once. TTM files already
                                    // written stay on disk and in strReturn, and the finally still
                                    // frees the model.
                                    return TCTCTComponentErrorCode.cecFailedToSaveFile;
                                }
                            }
                            finally
                            {
                                tinModel.Free();
                            }
                        }
                        break;
                    case TCTCTFileTypeToGenerate.fttgSVLBackkgndFile:
                    case TCTCTFileTypeToGenerate.fttgSVLSiteBackgndFile:
                    case TCTCTFileTypeToGenerate.fttgSVLAvoidZoneFile:
                    case TCTCTFileTypeToGenerate.fttgSVL3DLineGuidanceFile:
                        try
                        {
                            // Lengths are written in the display distance units that Setup set to
                            // metres.
                            if (!fImportedNFFFile.SaveLineWorkAsDXFFile(TargetFileName, Pas_Var.Units.Pas_Var.local_display_distance_units))
                            {
                                return TCTCTComponentErrorCode.cecFailedToConvertFile;
                            }
                            strReturn.Add(TargetFileName);
                        }
                        catch (System.Exception)
                        {
                            return TCTCTComponentErrorCode.cecFailedToSaveFile;
                        }
                        break;
                    default:
                        result = TCTCTComponentErrorCode.cecFileTypeNotSupported;
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Runs three native imports from one PRO file: linework to TargetFileNameDXF, surfaces to
        /// TTM files and road data to XML files, with the last two written into the DXF target's
        /// folder. Each failing step adds its code to ErrorCodes, but after the argument checks the
        /// method always returns cecOK, so callers must inspect ErrorCodes.
        /// </summary>
        public TCTCTComponentErrorCode ConvertPROFile([TFileName] string FileName, [TFileName] string TargetFileNameDXF, double XSInterval, double Tolerance, int SurfaceType, ref int PROFileUnits, ref StringCollection TargetFileNamesTTM, ref StringCollection TargetFileNamesXML, ref string ErrorAtStation, ref ArrayList ErrorCodes)
        {
            TCTCTComponentErrorCode result;
            if (string.IsNullOrEmpty(TargetFileNameDXF) || TargetFileNamesTTM == null || TargetFileNamesXML == null || ErrorCodes == null)
            {
                result = TCTCTComponentErrorCode.cecError;
            }
            else if (!SysUtils.DirectoryExists(SysUtils.ExtractFilePath(FileName)))
            {
                result = TCTCTComponentErrorCode.cecPathDoesNotExist;
            }
            else if (!SysUtils.FileExists(FileName))
            {
                result = TCTCTComponentErrorCode.cecFileDoesNotExist;
            }
            else
            {
                TPROImportErrorCode importResult;
                // The native routines take ANSI strings in unmanaged memory.
                IntPtr fileNamePtr = Marshal.StringToHGlobalAnsi(FileName);
                IntPtr targetPathPtr = Marshal.StringToHGlobalAnsi(TargetFileNameDXF);
                importResult = GarriVia.Units.GarriVia.ImportLineworksFromPROFile(fileNamePtr, targetPathPtr, ref PROFileUnits);
                result = MapImportErrorCode(importResult);
                if (result != TCTCTComponentErrorCode.cecOK)
                {
                    ErrorCodes.Add(result);
                }
                // Surfaces and road data are written into the DXF target's folder, given with a
                // trailing separator.
                targetPathPtr = Marshal.StringToHGlobalAnsi(System.IO.Path.GetDirectoryName(TargetFileNameDXF) + System.IO.Path.DirectorySeparatorChar.ToString());
                IntPtr fileListPtr;
                importResult = GarriVia.Units.GarriVia.ImportSurfacesFromPROFile(fileNamePtr, targetPathPtr, out fileListPtr);
                // The native side returns the produced file names as one '?'-separated string,
                // which AddFilesToFileList splits.
                string fileList = Marshal.PtrToStringAnsi(fileListPtr);
                result = MapImportErrorCode(importResult);
                if (result != TCTCTComponentErrorCode.cecOK)
                {
                    ErrorCodes.Add(result);
                }
                AddFilesToFileList(fileList, TargetFileNamesTTM);
                IntPtr errorStationPtr;
                importResult = GarriVia.Units.GarriVia.ImportRoadDataFromPROFile(fileNamePtr, targetPathPtr, XSInterval, Tolerance, SurfaceType, out fileListPtr, out errorStationPtr);
                fileList = Marshal.PtrToStringAnsi(fileListPtr);
                result = MapImportErrorCode(importResult);
                // The station at which road import failed is read back as text.
                ErrorAtStation = Marshal.PtrToStringAnsi(errorStationPtr);
                if (result != TCTCTComponentErrorCode.cecOK)
                {
                    ErrorCodes.Add(result);
                }
                AddFilesToFileList(fileList, TargetFileNamesXML);
                result = TCTCTComponentErrorCode.cecOK;
            }
            return result;
        }

        /// <summary>
        /// Converts a DC road file to a road XML file through the native routine, writing into
        /// TempDirectory. TargetFileNameRXL changes only when the conversion returns cecOK.
        /// </summary>
        public TCTCTComponentErrorCode ConvertDCRoadFile([TFileName] string FileName, [TFileName] string TempDirectory, [TFileName] ref string TargetFileNameRXL)
        {
            TCTCTComponentErrorCode result;
            if (!SysUtils.DirectoryExists(SysUtils.ExtractFilePath(FileName)))
            {
                result = TCTCTComponentErrorCode.cecPathDoesNotExist;
            }
            else if (!SysUtils.FileExists(FileName))
            {
                result = TCTCTComponentErrorCode.cecFileDoesNotExist;
            }
            else
            {
                IntPtr rxlFileNamePtr;
                result = GarriVia.Units.GarriVia.ConvertDCRoadFileToRoadXMLFile(Marshal.StringToHGlobalAnsi(FileName), Marshal.StringToHGlobalAnsi(TempDirectory), out rxlFileNamePtr);
                if (result == TCTCTComponentErrorCode.cecOK)
                {
                    TargetFileNameRXL = Marshal.PtrToStringAnsi(rxlFileNamePtr);
                }
            }
            return result;
        }


        /// <summary>
        /// Reports memory check codes, meaning export codes with byte values 16 to 28 inclusive.
        /// </summary>
        public bool IsMemoryCheckError(TxTELLANIAExportDesignErrorCode Code)
        {
            bool result = false;
            if ((byte)Code >= 16 && (byte)Code < 29)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Decides whether a calibration file is required. Types 1 to 3, or paving family members
        /// at version 5 or later, qualify. When the record needs grid geoid, shift grid or datum
        /// shift files, or is a special zone, a grade type still qualifies only at version 24 or
        /// later with ExtendedGridSupport, while paving members always qualify. For example, type 2
        /// at version 20 with a geoid file gives false.
        /// </summary>
        public bool ExportRequiresCAL(TMachineSystemType MachineSystemType, byte MachineSystemVersion, IRecord csRecord, bool ExtendedGridSupport)
        {
            bool isGradeSystem = (byte)MachineSystemType >= 1 && (byte)MachineSystemType < 4;
            int pavingFlags;
            if ((byte)MachineSystemType >= 16)
                pavingFlags = 0;
            else
                pavingFlags = (ushort)SVODecls.Units.SVODecls.kPavingSystemFamilyMembers & (1 << (byte)MachineSystemType);
            bool isPavingSystem = pavingFlags != 0 && MachineSystemVersion >= 5;
            bool result = isGradeSystem | isPavingSystem;
            if (result)
            {
                result = !(GarriVia.Units.GarriVia.HasGridGeoidFile(csRecord) || GarriVia.Units.GarriVia.HasShiftGridFile(csRecord) || GarriVia.Units.GarriVia.HasGridDatumShiftFiles(csRecord) || GarriVia.Units.GarriVia.IsSpecialZone(csRecord));
                if (!result)
                {
                    result = (isGradeSystem && MachineSystemVersion >= 24 && ExtendedGridSupport) || isPavingSystem;
                }
            }
            return result;
        }

        // Published declarations //////////////

        [Browsable(false)]
        public ITriangleAccumulator Triangles
        {
            // Gives callers the triangle accumulator to fill before an SVD export.
            get { ITriangleAccumulator accumulator = GetTriangleAccumulator(); return accumulator; }
        }

        [Browsable(false)]
        public ILineworkAccumulator Linework
        {
            // Gives callers the linework accumulator that feeds every SVL file type.
            get { ILineworkAccumulator accumulator = GetLineworkAccumulator(); return accumulator; }
        }

        [Browsable(false)]
        public IGuidanceAlignmentAccumulator GuidanceAlignments
        {
            // Gives callers the guidance alignment accumulator read for guidance alignment files.
            get
            {
                IGuidanceAlignmentAccumulator accumulator = GetGuidanceAlignmentAccumulator();
                return accumulator;
            }
        }



        /// <summary>
        /// Object helpers that delegate to TObjectHelper so the class offers the usual TObject
        /// members.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasTypeAttribute(typeof(ClassReference))]
        public ClassReference ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethodAttribute(4u)]
        public static string ClassName(MetaClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethodAttribute(4u)]
        public static bool ClassNameIs(MetaClass Self, [System.Runtime.InteropServices.InAttribute] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethodAttribute(4u)]
        [return: TAliasTypeAttribute(typeof(ClassReference))]
        public static ClassReference ClassParent(MetaClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethodAttribute(4u)]
        public static Type ClassInfo(MetaClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethodAttribute(4u)]
        public static bool InheritsFrom(MetaClass Self, ClassReference AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethodAttribute(4u)]
        public static MemberInfo MethodAddress(MetaClass Self, [System.Runtime.InteropServices.InAttribute] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethodAttribute(4u)]
        public static string MethodName(MetaClass Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([System.Runtime.InteropServices.InAttribute] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }



        /// <summary>
        /// Compares the folders of two paths after GetFullPath resolves relative segments such as
        /// ..\. The comparison ignores case, and any exception, for example from invalid path
        /// characters, gives false.
        /// </summary>
        private static bool IsInSameFolder(string path, string referencePath)
        {
            try
            {
                string folder = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(path));
                string referenceFolder = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(referencePath));
                return string.Compare(folder, referenceFolder, StringComparison.OrdinalIgnoreCase) == 0;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Splits the builder's text on '?' and appends every piece to list, empty pieces included,
        /// so "a??b" adds "a", "" and "b". Empty text adds nothing.
        /// </summary>
        private static void AddStringToList(StringBuilder text, StringCollection list)
        {
            string joined;
            string[] parts;
            char[] separators = new char[1];
            joined = text.ToString();
            if (!string.IsNullOrEmpty(joined))
            {
                separators[0] = '?';
                parts = joined.Split(separators);
                int partCount = parts != null ? parts.Length : 0;
                for (int index = 0; index < partCount; index++)
                {
                    list.Add(parts[index]);
                }
            }
        }

        /// <summary>
        /// Splits a '?'-separated list of file names from the native imports and appends each
        /// piece. "a.ttm?b.ttm" adds two entries, a trailing '?' adds an empty one, and a null or
        /// empty string adds nothing.
        /// </summary>
        private static void AddFilesToFileList(string fileNames, StringCollection list)
        {
            string[] parts;
            char[] separators = new char[1];
            if (!string.IsNullOrEmpty(fileNames))
            {
                separators[0] = '?';
                parts = fileNames.Split(separators);
                int partCount = parts != null ? parts.Length : 0;
                for (int index = 0; index < partCount; index++)
                {
                    list.Add(parts[index]);
                }
            }
        }
    }
}
