/*
 * Wraps native processing objects in managed classes that read and write fields of the native
 * structures directly, through pointer arithmetic at fixed byte offsets. MGpsRawFile,
 * MDGPSFileInfo, MDGPSPreProc and MGeneralFormatConverter each free their native instance in
 * Dispose through FinalizeManaged, which nulls the pointer so that a second Dispose does nothing.
 * The descriptor and pre-proc file views only hold a pointer handed to their internal constructor
 * and never free it. StartAsync on the pre-proc, process and converter wrappers starts a
 * highest-priority thread on a static Gpp procedure that calls the native routine with the wrapped
 * pointer. For the first two, that procedure stores a completion code back on the wrapper, where
 * GetCompletCode reads it.
 */
using System;
using System.Text;
using System.Runtime.ExceptionServices;

namespace GppProxy_3_1_32_1 {
    /// <summary>
    /// Read-only view over a native descriptor record that it does not own, since nothing here
    /// frees the pointer. The accessors below share one layout: a system count at 5636, one system
    /// byte per entry from 5640, and an Int32 entry count per system from 5648. Three character
    /// tables follow, starting at 5676, 7468 and 9260, each with a 256-byte row per system.
    /// </summary>
    public class MGpsDescriptorRecords {
        private unsafe GpsDescriptorRecords *descriptor;
        internal unsafe MGpsDescriptorRecords(GpsDescriptorRecords *descriptor) {
            this.descriptor = descriptor;
        }
        /// <summary>
        /// The parameterless constructor is private, so outside code can only get an instance
        /// through the internal constructor that takes a pointer.
        /// </summary>
        MGpsDescriptorRecords() {
        }
        internal unsafe GpsDescriptorRecords *GetWrappedObject() {
            return descriptor;
        }

        public unsafe double X
        {
            get
            {
                return *(Double*)((Byte*)descriptor + 808);
            }
        }

        public unsafe double Y
        {
            get
            {
                return *(Double*)((Byte*)descriptor + 816);
            }
        }

        public unsafe double Z
        {
            get
            {
                return *(Double*)((Byte*)descriptor + 824);
            }
        }

        /// <summary>
        /// Reads the count from 5636 and returns true as soon as one of the first count bytes from
        /// 5640 equals 'R'. A count of zero or below returns false without reading any byte.
        /// </summary>
        public unsafe bool IsGLN
        {
            get
            {
                Byte* _pThis;
                SByte* pGln;
                Int32 index = 0x0;
                Int32 count;
                _pThis = (Byte*)descriptor;
                count = *(Int32*)(_pThis + 5636);

                pGln = (SByte*)(_pThis + 5640);
                while (index < count)
                {
                    if (*pGln == 'R')
                        return true;
                    index = index + 0x1;
                    pGln += 0x1;
                }
                return false;
            }
        }

        /// <summary>
        /// Same scan as IsGLN over the same bytes, matching 'S' instead of 'R'.
        /// </summary>
        public unsafe bool IsWASS
        {
            get
            {
                Byte* _pThis;
                SByte* pWass;
                Int32 index = 0x0;
                Int32 count;
                _pThis = (Byte*)descriptor;
                count = *(Int32*)(_pThis + 5636);

                pWass = (SByte*)(_pThis + 5640);
                while (index < count)
                {
                    if (*pWass == 'S')
                        return true;
                    index = index + 0x1;
                    pWass += 0x1;
                }
                return false;
            }
        }

        /// <summary>
        /// Builds a text summary by walking every system and, inside each one, every entry of that
        /// system. For example, system byte 'X' with entries typed 'C' then 'L' (band '1',
        /// attribute 'Q'), followed by system 'Y' with no 'L' or 'E' entries, gives "X L1Q / Y".
        /// </summary>
        public unsafe StringBuilder Measurements
        {
            get
            {
                StringBuilder desc = new StringBuilder();
                Byte* _pThis = (Byte*)descriptor;
                Int32 blockOffset;
                Int32 gnssBlockCount;
                Int32 attrOffset;
                Int32 blockCountOffset;
                Int32 gnssIndex;
                SByte attrType;

                // Returns an empty builder when the count is zero or negative; without this guard
                // the do/while loop below would run once before testing its condition.
                if (0x0 < *(Int32*)(_pThis + 5636))
                {
                    // Three cursors advance together for each system: gnssIndex by one,
                    // blockCountOffset by 4 to the next Int32 entry count, and blockOffset by 256
                    // to the next row of each character table.
                    blockOffset = 0x0;
                    blockCountOffset = 5648;
                    gnssIndex = 0x0;
                    do
                    {
                        // The separator goes before every system but the first, because each pass
                        // appends at least the system letter.
                        if (desc.Length > 0x0)
                            desc.Append(" / ");

                        desc.Append((Char)(*(SByte*)(_pThis + gnssIndex + 5640)), 0x1);

                        attrOffset = 0x0;
                        gnssBlockCount = *(Int32*)(_pThis + blockCountOffset);
                        // Same guard for the inner loop, so a system with zero entries adds only
                        // its letter.
                        if (0x0 < gnssBlockCount)
                        {
                            do
                            {
                                attrType = *(SByte*)(_pThis + blockOffset + attrOffset + 5676);
                                // Only entries whose type byte is 'L' or 'E' are written. Each is
                                // written as a space followed by the type, band and attribute
                                // bytes from the same position in the three tables.
                                if (attrType == 'L' || attrType == 'E')
                                {
                                    desc.Append(" ");
                                    desc.Append((Char)(*(SByte*)(_pThis + blockOffset + attrOffset + 5676)), 0x1);
                                    desc.Append((Char)(*(SByte*)(_pThis + blockOffset + attrOffset + 7468)), 0x1);
                                    desc.Append((Char)(*(SByte*)(_pThis + blockOffset + attrOffset + 9260)), 0x1);
                                }
                                // The loop tests reread the entry count and the system count from
                                // native memory on each pass rather than using gnssBlockCount.
                                attrOffset = attrOffset + 0x1;
                            }
                            while (attrOffset < *(Int32*)(_pThis + blockCountOffset));
                        }
                        
                        gnssIndex = gnssIndex + 0x1;
                        blockCountOffset = blockCountOffset + 4;
                        blockOffset = blockOffset + 256;
                    }
                    while (gnssIndex < *(Int32*)(_pThis + 5636));
                }

                return desc;
            }
        }

        /// <summary>
        /// This is the count that the scans and Measurements loop over. Measurements only uses
        /// system indexes from 0 to NumSystems - 1, while the accessors below do no range check.
        /// </summary>
        public unsafe Int32 NumSystems
        {
            get
            {
                return *(Int32*)((Byte*)descriptor + 5636);
            }
        }

        /// <summary>
        /// Reads the system byte at 5640 + index, the same byte that IsGLN and Measurements read.
        /// </summary>
        public unsafe SByte get_System(Int32 index)
        {
            return *(SByte*)((Byte*)descriptor + index + 5640);
        }

        /// <summary>
        /// Entry count for one system, an Int32 at 5648 + 4 * index; for example, index 2 reads
        /// offset 5656.
        /// </summary>
        public unsafe Int32 get_NumMeas(Int32 index)
        {
            return *(Int32*)((Byte*)descriptor + index * 4 + 5648);
        }

        /// <summary>
        /// Type byte at 5676 + 256 * constellation + index, from the table that Measurements
        /// filters on; for example, constellation 1 with index 3 reads offset 5935.
        /// </summary>
        public unsafe Char get_MeasType(Int32 constellation, Int32 index)
        {
            return (Char)(*(SByte*)((Byte*)descriptor + constellation * 256 + index + 5676));
        }

        /// <summary>
        /// Band byte from the second table, using the same indexing from 7468.
        /// </summary>
        public unsafe Char get_MeasBand(Int32 constellation, Int32 index)
        {
            return (Char)(*(SByte*)((Byte*)descriptor + constellation * 256 + index + 7468));
        }

        /// <summary>
        /// Attribute byte from the third table, using the same indexing from 9260, exposed as an
        /// indexer named MeasAttribute.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("MeasAttribute")]
        public unsafe Char this[Int32 constellation, Int32 index]
        {
            get
            {
                return (Char)(*(SByte*)((Byte*)descriptor + constellation * 256 + index + 9260));
            }
        }

        /// <summary>
        /// Tests the flag word at 216916 against the enum value with a bitwise AND. A value that
        /// combines several flags returns true if any one of them is set, and zero always returns
        /// false. GC.KeepAlive keeps the wrapper reachable until the read is done.
        /// </summary>
        public unsafe Boolean ExistDataForField(MGpsDescriptorFields index)
        {
            Boolean res;
            res = ((*(Int32*)((Byte*)descriptor + 216916) & (Int32)index) != 0x0);
            GC.KeepAlive(this);
            return res;
        }
    }

    /// <summary>
    /// Owns one native object created with the given type; gppType keeps that type so the delete
    /// call receives the same type that was used at creation.
    /// </summary>
    public class MGpsRawFile : IDisposable {
        unsafe GpsRawFile *rawFile;
        int gppType;
        
        public unsafe MGpsRawFile(MGPP_OBJECT_TYPE type) {
            gppType = (int)type;
            rawFile = (GpsRawFile*)Module1.GppCreateObject((int)type);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Deletes the native object once and nulls the pointer, so repeated Dispose calls skip the
        /// delete.
        /// </summary>
        unsafe void FinalizeManaged() {
            GpsRawFile *_pThis;
            Int32 tmpType;
            _pThis = rawFile;

            if (_pThis != null) {
                tmpType = gppType;
                Module1.GppDeleteObject(tmpType, _pThis);
                rawFile = null;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The disposing flag is ignored, so both paths run FinalizeManaged.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(Boolean disposing) {
            FinalizeManaged();
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this); 
        }
    }

    /// <summary>
    /// Holds a pointer to a native pre-proc file that it never frees. The three satellite-number
    /// tests below are plain range checks on the id.
    /// </summary>
    public class MDGPSPreProcFile {
        private unsafe DGPSPreProcFile *preProcFile;
        internal unsafe MDGPSPreProcFile(DGPSPreProcFile *preProcFile) {
            this.preProcFile = preProcFile;
        }
        MDGPSPreProcFile() {
        }

        /// <summary>
        /// The unsigned cast folds the two-sided test 1 &lt;= idSat &lt;= 32 into one compare. For
        /// example, idSat 0 becomes 4294967295 and fails, while idSat 32 gives 31 and passes.
        /// </summary>
        public Boolean IsSvGps(Int32 idSat)
        {
            Boolean boolean1;
            boolean1 = ((UInt32)(idSat - 1) <= 31u);
            GC.KeepAlive(this);
            return boolean1;
        }

        /// <summary>
        /// Same unsigned compare, for ids 33 to 64.
        /// </summary>
        public Boolean IsSvGln(Int32 idSat)
        {
            Boolean boolean1;
            boolean1 = ((UInt32)(idSat - 33) <= 31u);
            GC.KeepAlive(this);
            return boolean1;
        }

        /// <summary>
        /// Same unsigned compare, for ids 65 to 96.
        /// </summary>
        public Boolean IsSvSbas(Int32 idSat)
        {
            Boolean boolean1;
            boolean1 = ((UInt32)(idSat - 65) <= 31u);
            GC.KeepAlive(this);
            return boolean1;
        }
    }

    /// <summary>
    /// Typed view over a native block of consecutive Int32 fields from offset 0 to 56, followed by
    /// an Int32 array from 60. Every setter writes straight into the native block, and
    /// FinalizeManaged frees the block with Module1.delete rather than GppDeleteObject.
    /// </summary>
    public class MDGPSFileInfo : IDisposable {
        private unsafe DGPSFileInfo *fileInfo;

        /// <summary>
        /// Frees the block once and nulls the pointer, so a second Dispose skips the delete.
        /// </summary>
        unsafe void FinalizeManaged()
        {
            DGPSFileInfo* fileInfo;
            fileInfo = this.fileInfo;

            if (fileInfo != null) {
                Module1.delete(fileInfo);
                this.fileInfo = null;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// This field and the ones below sit four bytes apart in declaration order, so each offset
        /// is the previous one plus 4.
        /// </summary>
        public unsafe Int32 invalidEpoch
        {
            get
            {
                return *(Int32 *)fileInfo;
            }
            set
            {
                *(Int32 *)fileInfo = value;
            }
        }

        public unsafe Int32 svNumber
        {
            get
            {
                return *(Int32 *)((Byte*)fileInfo + 4);
            }
            set
            {
                *(Int32 *)((Byte*)fileInfo + 4) = value;
            }
        }

        public unsafe Int32 svZeroElevNumber
        {
            get
            {
                return *(Int32 *)((Byte*)fileInfo + 8);
            }
            set
            {
                *(Int32 *)((Byte*)fileInfo + 8) = value;
            }
        }

        public unsafe Int32 absentOrbitNumber
        {
            get
            {
                return *(Int32 *)((Byte*)fileInfo + 12);
            }
            set
            {
                *(Int32 *)((Byte*)fileInfo + 12) = value;
            }
        }

        public unsafe Int32 absentCode1number
        {
            get
            {
                return *(Int32 *)((Byte*)fileInfo + 16);
            }
            set
            {
                *(Int32 *)((Byte*)fileInfo + 16) = value;
            }
        }

        public unsafe Int32 absentCarr1number
        {
            get
            {
                return *(Int32 *)((Byte*)fileInfo + 20);
            }
            set
            {
                *(Int32 *)((Byte*)fileInfo + 20) = value;
            }
        }

        public unsafe Int32 warning1CS
        {
            get
            {
                return *(Int32 *)((Byte*)fileInfo + 24);
            }
            set
            {
                *(Int32 *)((Byte*)fileInfo + 24) = value;
            }
        }

        public unsafe Int32 warning1LL
        {
            get
            {
                return *(Int32 *)((Byte*)fileInfo + 28);
            }
            set
            {
                *(Int32 *)((Byte*)fileInfo + 28) = value;
            }
        }

        public unsafe Int32 warning1PQ
        {
            get
            {
                return *(Int32 *)((Byte*)fileInfo + 32);
            }
            set
            {
                *(Int32 *)((Byte*)fileInfo + 32) = value;
            }
        }

        public unsafe Int32 absentCode2number
        {
            get
            {
                return *(Int32 *)((Byte*)fileInfo + 36);
            }
            set
            {
                *(Int32 *)((Byte*)fileInfo + 36) = value;
            }
        }

        public unsafe Int32 absentCarr2number
        {
            get
            {
                return *(Int32 *)((Byte*)fileInfo + 40);
            }
            set
            {
                *(Int32 *)((Byte*)fileInfo + 40) = value;
            }
        }

        public unsafe Int32 warning2CS
        {
            get
            {
                return *(Int32 *)((Byte*)fileInfo + 44);
            }
            set
            {
                *(Int32 *)((Byte*)fileInfo + 44) = value;
            }
        }

        public unsafe Int32 warning2LL
        {
            get
            {
                return *(Int32 *)((Byte*)fileInfo + 48);
            }
            set
            {
                *(Int32 *)((Byte*)fileInfo + 48) = value;
            }
        }
        public unsafe Int32 warning2PQ
        {
            get
            {
                return *(Int32 *)((Byte*)fileInfo + 52);
            }
            set
            {
                *(Int32 *)((Byte*)fileInfo + 52) = value;
            }
        }
        public unsafe Int32 numberSvAvailable
        {
            get
            {
                return *(Int32 *)((Byte*)fileInfo + 56);
            }
            set
            {
                *(Int32 *)((Byte*)fileInfo + 56) = value;
            }
        }
        /// <summary>
        /// Element index lives at 60 + 4 * index, so index 2 is at offset 68. The index is not
        /// checked against numberSvAvailable or any other bound.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("listSvAvailable")]
        public unsafe Int32 this[Int32 index]
        {
            get
            {
                return *(Int32 *)((Byte*)fileInfo + index * 4 + 60);
            }
            set
            {
                *(Int32 *)((Byte*)fileInfo + index * 4 + 60) = value;
            }
        }

        /// <summary>
        /// The disposing flag is ignored, so both paths run FinalizeManaged.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(Boolean disposing) {
            FinalizeManaged();
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this); 
        }
    }

    public partial class MDGPSPreProc : IDisposable {
        /// <summary>
        /// Owns a native pre-proc object. completCode holds the result of the last asynchronous
        /// run: -1 while it is pending or has never run, 1 when the native thread routine returned
        /// 0, and 0 otherwise.
        /// </summary>
        private unsafe DGPSPreProc *preProc;
        private Int32 completCode;

        internal unsafe DGPSPreProc *GetWrappedObject() {
            return preProc;
        }

        /// <summary>
        /// Called by Gpp.MDGPSPreProcThreadProc on the worker thread to publish the result.
        /// </summary>
        internal void SetCompletCode(Int32 code) {
            completCode = code;
        }

        public unsafe MDGPSPreProc() {
            preProc = (DGPSPreProc*)Module1.GppCreateObject((int)MGPP_OBJECT_TYPE.GPP_OBJECT_PRE_PROC);
            completCode = -0x1;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Deletes the object once, using the same fixed GPP_OBJECT_PRE_PROC type the constructor
        /// used, then nulls the pointer.
        /// </summary>
        unsafe void FinalizeManaged() {
            DGPSPreProc *_pThis;
            Int32 tmpType;
            _pThis = preProc;

            if (_pThis != null) {
                tmpType = (Int32)MGPP_OBJECT_TYPE.GPP_OBJECT_PRE_PROC;
                Module1.GppDeleteObject(tmpType, _pThis);
                preProc = null;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Read by callers after StartAsync; a value of -1 means the worker has not yet stored a
        /// result.
        /// </summary>
        public Int32 GetCompletCode() {
            return completCode;
        }

        /// <summary>
        /// Synchronous path that returns true when InitBfiles returns 0; it leaves completCode
        /// unchanged.
        /// </summary>
        public Boolean Start() {
            Boolean boolean1;
            boolean1 = (0x0 == InitBfiles());
            return boolean1;
        }

        /// <summary>
        /// Resets completCode to -1 before starting, so a result left from an earlier run is not
        /// mistaken for this one. The thread receives this wrapper as its argument and runs at
        /// highest priority.
        /// </summary>
        public void StartAsync() {
            completCode = -0x1;
            System.Threading.Thread thread;
            thread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(Gpp.MDGPSPreProcThreadProc));
            thread.Priority = System.Threading.ThreadPriority.Highest;
            thread.Start(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(Boolean disposing) {
            FinalizeManaged();
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }    
    }

    public partial class MDGPSProcess : IDisposable {
        /// <summary>
        /// Follows the same completion-code pattern as MDGPSPreProc; objectType records whether
        /// GPP_OBJECT_DIF_PROC or GPP_OBJECT_BLADE_PROC was created.
        /// </summary>
        private unsafe DGPSProcess *process;
        private Int32 completCode;
        private Int32 objectType;

        internal unsafe DGPSProcess *GetWrappedObject() {
            return process;
        }

        internal void SetCompletCode(Int32 code) {
            completCode = code;
        }
        
        /// <summary>
        /// The default constructor always creates GPP_OBJECT_DIF_PROC, the same as passing false to
        /// the constructor below.
        /// </summary>
        public unsafe MDGPSProcess() {
            objectType = (int)MGPP_OBJECT_TYPE.GPP_OBJECT_DIF_PROC;
            process = (DGPSProcess*)Module1.GppCreateObject((int)MGPP_OBJECT_TYPE.GPP_OBJECT_DIF_PROC);
            completCode = -0x1;
            GC.KeepAlive(this);
        }

        public unsafe MDGPSProcess(Boolean bBLadeObject) {
            if (bBLadeObject) {
                objectType = (int)MGPP_OBJECT_TYPE.GPP_OBJECT_BLADE_PROC;
            }
            else {
                objectType = (int)MGPP_OBJECT_TYPE.GPP_OBJECT_DIF_PROC;
            }

            process = (DGPSProcess*)Module1.GppCreateObject(objectType);
            completCode = -0x1;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The two-argument form delegates with DGPS_RELATIVE_PCV as the PCV type.
        /// </summary>
        public void SetAntInfo(MDGpsRcvr rcvr, MDGPSAntInfo antInfo) {
            SetAntInfo(rcvr, antInfo, MDGPSAntPCVType.DGPS_RELATIVE_PCV);
        }

        /// <summary>
        /// Same reset-then-start sequence as MDGPSPreProc.StartAsync, with MDGPSProcessThreadProc
        /// as the worker.
        /// </summary>
        public void StartAsync() {
            completCode = -0x1;
            System.Threading.Thread thread;
            thread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(Gpp.MDGPSProcessThreadProc));
            thread.Priority = System.Threading.ThreadPriority.Highest;
            thread.Start(this);
        }

        public Int32 GetCompletCode() {
            return completCode;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(Boolean disposing) {
            FinalizeManaged();
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    public partial class MGeneralFormatConverter : IDisposable {
        /// <summary>
        /// Owns a native format converter; unlike the processing wrappers, it keeps no completion
        /// code.
        /// </summary>
        private unsafe GeneralFormatConverter *converter;

        internal unsafe GeneralFormatConverter *GetWrappedObject() {
            return converter;
        }

        public unsafe MGeneralFormatConverter() {
            converter = (GeneralFormatConverter*)Module1.GppCreateObject((int)MGPP_OBJECT_TYPE.GPP_OBJECT_FORMAT_CONVERTOR);
            GC.KeepAlive(this);
        }

        unsafe void FinalizeManaged() {
            GeneralFormatConverter *_pThis;
            Int32 tmpType;
            _pThis = converter;

            if (_pThis != null) {
                tmpType = (Int32)MGPP_OBJECT_TYPE.GPP_OBJECT_FORMAT_CONVERTOR;
                Module1.GppDeleteObject(tmpType, _pThis);
                converter = null;
            }
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Starts the converter on a highest-priority thread; nothing records when it finishes or
        /// what the native routine returned.
        /// </summary>
        public void StartAsync() {
            System.Threading.Thread thread;
            thread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(Gpp.MFormatConverterThreadProc));
            thread.Priority = System.Threading.ThreadPriority.Highest;
            thread.Start(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(Boolean disposing) {
            FinalizeManaged();
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this); 
        }
    }

    public static partial class Gpp {
        /// <summary>
        /// Each check method passes the path through StringToAnsiPtr and returns the native result
        /// unchanged.
        /// </summary>
        public static unsafe Int32 MCheckBfile(String path) {
            Int32 type = 0;
            type = Module1.CheckBfile(new StringToAnsiPtr(path));
            return type;
        }

        public static unsafe Int32 MCheckObsFileExt(String path) {
            Int32 type = 0;
            type = Module1.CheckObsFileExt(new StringToAnsiPtr(path));
            return type;
        }

        public static unsafe Int32 MCheckQuarkfile(String path) {
            Int32 type = 0;
            type = Module1.CheckQuarkfile(new StringToAnsiPtr(path));
            return type;
        }

        public static unsafe Int32 MCheckSirffile(String path) {
            Int32 type = 0;
            type = Module1.CheckSirffile(new StringToAnsiPtr(path));
            return type;
        }

        public static unsafe Int32 MCheckPromarkfile(String path) {
            Int32 type = 0;
            type = Module1.CheckPromarkfile(new StringToAnsiPtr(path));
            return type;
        }

        /// <summary>
        /// Runs on the StartAsync thread and maps the native return value to a completion code: 0
        /// becomes 1, and any other value becomes 0. Storing it on the wrapper ends the -1 pending
        /// state.
        /// </summary>
        public static unsafe void MDGPSPreProcThreadProc(Object param) {
            MDGPSPreProc tmp = (MDGPSPreProc)param;
            Int32 completCode = 0;
            if (Module1.DGPSPreProcThreadProc(tmp.GetWrappedObject()) == 0x0) {
                completCode = 0x1;
            }
            else {
                completCode = 0x0;
            }

            tmp.SetCompletCode(completCode);
        }

        /// <summary>
        /// Same mapping as the pre-proc procedure, applied to MDGPSProcess.
        /// </summary>
        public static unsafe void MDGPSProcessThreadProc(Object param) {
            MDGPSProcess tmp = (MDGPSProcess)param;
            Int32 completCode = 0;
            if (Module1.DGPSProcessThreadProc(tmp.GetWrappedObject()) == 0x0) {
                completCode = 0x1;
            }
            else {
                completCode = 0x0;
            }

            tmp.SetCompletCode(completCode);
        }

        /// <summary>
        /// Discards the native return value, because the converter wrapper has no field to store it
        /// in.
        /// </summary>
        public static unsafe void MFormatConverterThreadProc(Object param) {
            Module1.FormatConverterThreadProc(((MGeneralFormatConverter)param).GetWrappedObject());
        }

        /// <summary>
        /// Forwards the year, month, day and leap-second value to the native leap-second history
        /// unchanged.
        /// </summary>
        public static void MAddToLeapSecondHistory(Int32 year, Int32 month, Int32 day, Int32 leapSecond) { 
            Module1.AddToLeapSecondHistory(year, month, day, leapSecond);
        }
    }
}
