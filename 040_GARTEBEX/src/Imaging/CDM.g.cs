namespace GARTEBEX.Imaging {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.ExceptionServices;
    using GARTEBEX.CDM;

public partial class CDMCrackDataWrapper : System.IDisposable {

    private unsafe GARTEBEX.CDM.CrackData* m_pImpl;

    private bool m_bSetNative;

    public unsafe CDMCrackDataWrapper(CDMCrackDataWrapper rhs) {

        m_pImpl = null;
        m_bSetNative = false;

        // new - start
        GARTEBEX.CDM.CrackData* memory = (GARTEBEX.CDM.CrackData*)Module1.AllocateMemory(32ul);
        bool constructed = false;
        GARTEBEX.CDM.CrackData* created;
        try
        {
            if (memory != null)
            {
                created = Module1.ConstructCrackData(memory, rhs.m_pImpl);
            }
            else
            {
                created = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(memory, 32ul);
            }
        }
        // new - end

        GARTEBEX.CDM.CrackData* pImpl = created;

        m_pImpl = pImpl;

        m_bSetNative = false;
    }

    public unsafe CDMCrackDataWrapper() {

        m_pImpl = null;
        m_bSetNative = false;

        // new - start
        GARTEBEX.CDM.CrackData* memory = (GARTEBEX.CDM.CrackData*)Module1.AllocateMemory(32ul);
        bool constructed = false;
        GARTEBEX.CDM.CrackData* created;
        try
        {
            if (memory != null)
            {
                created = Module1.ConstructCrackData(memory);
            }
            else
            {
                created = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(memory, 32ul);
            }
        }
        // new - end

        GARTEBEX.CDM.CrackData* pImpl = created;

        m_pImpl = pImpl;

        m_bSetNative = false;
    }

    private void __dtor() {

        Free();
    }

    private unsafe void Free() {

        // delete - start
        GARTEBEX.CDM.CrackData* current = m_pImpl;
        if (current != null && !m_bSetNative)
        {
            Module1.ReleaseCrackData(current);
            Module1.delete(current, 32ul);
            m_pImpl = null;
        }
        // delete - end
    }

    public unsafe void* Native
    {
        get
        {
            return m_pImpl;
        }
        set
        {
            {
                // delete - start
                GARTEBEX.CDM.CrackData* current = m_pImpl;
                if (current != null && !m_bSetNative)
                {
                    Module1.ReleaseCrackData(current);
                    Module1.delete(current, 32ul);
                }
                // delete - end

                m_pImpl = (GARTEBEX.CDM.CrackData*)value;
                m_bSetNative = true;
            }
        }
    }

    /// <summary>
    /// Dispose method with bool param for managed objects to call
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        Free();
    }

    /// <summary>
    /// IDispose method for users to call
    /// </summary>
    public void Dispose() 
    {
        Dispose(true);
 
        // Take yourself off the Finalization queue 
        // to prevent finalization code for this object
        // from executing a second time.
        System.GC.SuppressFinalize(this);

        // Keep Object alive for Garbage Collection (not removed by compiler)
        System.GC.KeepAlive(this);
    }

    }

public partial class CDMCrackListStorageWrapper : System.IDisposable {

    private unsafe GARTEBEX.CDM.CrackListStorage* m_pImpl;

    private bool m_bSetNative;

    public unsafe CDMCrackListStorageWrapper(CDMCrackListStorageWrapper rhs) {

        m_pImpl = null;
        m_bSetNative = false;

        m_pImpl = Module1.CreateCrackListStorage();

        m_bSetNative = false;
    }

    public unsafe CDMCrackListStorageWrapper() {

        m_pImpl = null;
        m_bSetNative = false;

        m_pImpl = Module1.CreateCrackListStorage();

        m_bSetNative = false;
    }

    private void __dtor() {

        Free();
    }

    [System.Runtime.CompilerServices.SpecialName]
    public unsafe CDMCrackListStorageWrapper op_Assign(CDMCrackListStorageWrapper rhs) {
        CDMCrackListStorageWrapper copy = new CDMCrackListStorageWrapper(rhs);
        Free();
        m_pImpl = copy.m_pImpl;
        m_bSetNative = false;
        copy.m_pImpl = null;
        return this;
    }

    public unsafe void* Native
    {
        get
        {
            return m_pImpl;
        }
    }

    /// <summary>
    /// Dispose method with bool param for managed objects to call
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        Free();
    }

    /// <summary>
    /// IDispose method for users to call
    /// </summary>
    public void Dispose() 
    {
        Dispose(true);
 
        // Take yourself off the Finalization queue 
        // to prevent finalization code for this object
        // from executing a second time.
        System.GC.SuppressFinalize(this);

        // Keep Object alive for Garbage Collection (not removed by compiler)
        System.GC.KeepAlive(this);
    }

    }

public class CDMDetectionMeasurementParametersWrapper : System.IDisposable {

    private unsafe GARTEBEX.CDM.DetectionMeasurementParameters* m_pImpl;

    private bool m_bSetNative;

    public unsafe CDMDetectionMeasurementParametersWrapper() {

        m_pImpl = null;
        m_bSetNative = false;

        // new - start
        GARTEBEX.CDM.DetectionMeasurementParameters* memory = (GARTEBEX.CDM.DetectionMeasurementParameters*)Module1.AllocateMemory(72ul);
        bool constructed = false;
        GARTEBEX.CDM.DetectionMeasurementParameters* created;
        try
        {
            if (memory != null)
            {
                created = Module1.CloneDetectionMeasurement(memory);
            }
            else
            {
                created = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(memory, 72ul);
            }
        }
        // new - end

        GARTEBEX.CDM.DetectionMeasurementParameters* pImpl = created;

        m_pImpl = pImpl;

        m_bSetNative = false;
    }

    private void __dtor() {

        Free();
    }

    private unsafe void Free() {

        // delete - start
        GARTEBEX.CDM.DetectionMeasurementParameters* current = m_pImpl;
        if (current != null && !m_bSetNative)
        {
            Module1.delete(current, 72ul);
            m_pImpl = null;
        }
        // delete - end
    }

    public unsafe double metersPerPixel
    {
        get
        {
            double index = Module1.metersPerPixel(m_pImpl);

            GC.KeepAlive(this);
            return index;
        }
        set
        {
            Module1.metersPerPixel(m_pImpl, value);
            GC.KeepAlive(this);
        }
    }

    public unsafe bool disableTracing
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            bool index = Module1.disableTracing(m_pImpl);

            GC.KeepAlive(this);
            return index;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            Module1.disableTracing(m_pImpl, value);
            GC.KeepAlive(this);
        }
    }

    public unsafe int detectionSensitivity
    {
        get
        {
            int index = Module1.detectionSensitivity(m_pImpl);

            GC.KeepAlive(this);
            return index;
        }
        set
        {
            Module1.detectionSensitivity(m_pImpl, value);
            GC.KeepAlive(this);
        }
    }

    public unsafe bool useLowLightMode
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            bool index = Module1.useLowLightMode(m_pImpl);

            GC.KeepAlive(this);
            return index;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            Module1.useLowLightMode(m_pImpl, value);
            GC.KeepAlive(this);
        }
    }

    public unsafe int lowLightMode_averageFilterSize
    {
        get
        {
            int index = Module1.lowLightMode_averageFilterSize(m_pImpl);

            GC.KeepAlive(this);
            return index;
        }
        set
        {
            Module1.lowLightMode_averageFilterSize(m_pImpl, value);
            GC.KeepAlive(this);
        }
    }

    public unsafe int lowLightMode_dilationFilterSize
    {
        get
        {
            int index = Module1.lowLightMode_dilationFilterSize(m_pImpl);

            GC.KeepAlive(this);
            return index;
        }
        set
        {
            Module1.lowLightMode_dilationFilterSize(m_pImpl, value);
            GC.KeepAlive(this);
        }
    }

    public unsafe bool ApplyGaborFiltersTwice
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            bool index = Module1.ApplyGaborFiltersTwice(m_pImpl);

            GC.KeepAlive(this);
            return index;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            Module1.ApplyGaborFiltersTwice(m_pImpl, value);
            GC.KeepAlive(this);
        }
    }

    public unsafe bool UseHessianDetection
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            bool index = Module1.UseHessianDetection(m_pImpl);

            GC.KeepAlive(this);
            return index;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            Module1.UseHessianDetection(m_pImpl, value);
            GC.KeepAlive(this);
        }
    }

    public unsafe int UserDefinedDownsampling
    {
        get
        {
            int index = Module1.UserDefinedDownsampling(m_pImpl);

            GC.KeepAlive(this);
            return index;
        }
        set
        {
            Module1.UserDefinedDownsampling(m_pImpl, value);
            GC.KeepAlive(this);
        }
    }

    public unsafe bool UseLengthFiltering
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            bool index = Module1.UseLengthFiltering(m_pImpl);

            GC.KeepAlive(this);
            return index;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            Module1.UseLengthFiltering(m_pImpl, value);
            GC.KeepAlive(this);
        }
    }

    public unsafe float LengthFilteringThreshold
    {
        get
        {
            float index = Module1.LengthFilteringThreshold(m_pImpl);

            GC.KeepAlive(this);
            return index;
        }
        set
        {
            Module1.LengthFilteringThreshold(m_pImpl, value);
            GC.KeepAlive(this);
        }
    }

    public unsafe int AreaFilteringThreshold
    {
        get
        {
            int index = Module1.AreaFilteringThreshold(m_pImpl);

            GC.KeepAlive(this);
            return index;
        }
        set
        {
            Module1.AreaFilteringThreshold(m_pImpl, value);
            GC.KeepAlive(this);
        }
    }

    public unsafe bool useLanzcoForPixelSampling
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            bool index = Module1.useLanzcoForPixelSampling(m_pImpl);

            GC.KeepAlive(this);
            return index;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            Module1.useLanzcoForPixelSampling(m_pImpl, value);
            GC.KeepAlive(this);
        }
    }

    public unsafe int crackSegmentLength
    {
        get
        {
            int index = Module1.crackSegmentLength(m_pImpl);

            GC.KeepAlive(this);
            return index;
        }
        set
        {
            Module1.crackSegmentLength(m_pImpl, value);
            GC.KeepAlive(this);
        }
    }

    public unsafe double crackSegmentDeviation
    {
        get
        {
            double index = Module1.crackSegmentDeviation(m_pImpl);

            GC.KeepAlive(this);
            return index;
        }
        set
        {
            Module1.crackSegmentDeviation(m_pImpl, value);
            GC.KeepAlive(this);
        }
    }

    public unsafe bool mergeSimilarCracksTogether
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            bool index = Module1.mergeSimilarCracksTogether(m_pImpl);

            GC.KeepAlive(this);
            return index;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            Module1.mergeSimilarCracksTogether(m_pImpl, value);
            GC.KeepAlive(this);
        }
    }

    public unsafe void* Native
    {
        get
        {
            return m_pImpl;
        }
        set
        {
            {
                // delete - start
                GARTEBEX.CDM.DetectionMeasurementParameters* current = m_pImpl;
                if (current != null && !m_bSetNative)
                    Module1.delete(current, 72ul);
                // delete - end

                m_pImpl = (GARTEBEX.CDM.DetectionMeasurementParameters*)value;
                m_bSetNative = true;
            }
        }
    }

    /// <summary>
    /// Dispose method with bool param for managed objects to call
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        Free();
    }

    /// <summary>
    /// IDispose method for users to call
    /// </summary>
    public void Dispose() 
    {
        Dispose(true);
 
        // Take yourself off the Finalization queue 
        // to prevent finalization code for this object
        // from executing a second time.
        System.GC.SuppressFinalize(this);

        // Keep Object alive for Garbage Collection (not removed by compiler)
        System.GC.KeepAlive(this);
    }

    }


public partial class CDMTrainableCrackFilterResultWrapper : System.IDisposable {

    private unsafe GARTEBEX.CDM.TrainableCrackFilterResult* m_pImpl;

    private bool m_bSetNative;

    protected unsafe CDMTrainableCrackFilterResultWrapper(CDMTrainableCrackFilterResultWrapper other) {

        m_pImpl = null;
        m_bSetNative = false;

        // new - start
        GARTEBEX.CDM.TrainableCrackFilterResult* memory = (GARTEBEX.CDM.TrainableCrackFilterResult*)Module1.AllocateMemory(24ul);
        bool constructed = false;
        GARTEBEX.CDM.TrainableCrackFilterResult* created;
        try
        {
            if (memory != null)
            {
                created = Module1.ConstructFilterResult(memory, other.m_pImpl);
            }
            else
            {
                created = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(memory, 24ul);
            }
        }
        // new - end

        GARTEBEX.CDM.TrainableCrackFilterResult* pImpl = created;

        m_pImpl = pImpl;

        m_bSetNative = false;
    }

    public unsafe CDMTrainableCrackFilterResultWrapper() {

        m_pImpl = null;
        m_bSetNative = false;

        // new - start
        GARTEBEX.CDM.TrainableCrackFilterResult* memory = (GARTEBEX.CDM.TrainableCrackFilterResult*)Module1.AllocateMemory(24ul);
        bool constructed = false;
        GARTEBEX.CDM.TrainableCrackFilterResult* created;
        try
        {
            if (memory != null)
            {
                created = Module1.ConstructFilterResult(memory);
            }
            else
            {
                created = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(memory, 24ul);
            }
        }
        // new - end

        GARTEBEX.CDM.TrainableCrackFilterResult* pImpl = created;

        m_pImpl = pImpl;

        m_bSetNative = false;
    }

    private void __dtor() {

        Free();
    }

    private unsafe void Free() {

        // delete - start
        GARTEBEX.CDM.TrainableCrackFilterResult* current = m_pImpl;
        if (current != null && !m_bSetNative)
        {
            Module1.ReleaseFilterResult(current);
            Module1.delete(current, 24ul);
            m_pImpl = null;
        }
        // delete - end
    }

    [System.Runtime.CompilerServices.SpecialName]
    public unsafe CDMTrainableCrackFilterResultWrapper op_Assign(CDMTrainableCrackFilterResultWrapper other) {
        CDMTrainableCrackFilterResultWrapper copy = new CDMTrainableCrackFilterResultWrapper(other);
        Free();
        m_pImpl = copy.m_pImpl;
        m_bSetNative = false;
        copy.m_pImpl = null;
        return this;
    }

    public unsafe void* Native
    {
        get
        {
            return m_pImpl;
        }
        set
        {
            {
                // delete - start
                GARTEBEX.CDM.TrainableCrackFilterResult* current = m_pImpl;
                if (current != null && !m_bSetNative)
                {
                    Module1.ReleaseFilterResult(current);
                    Module1.delete(current, 24ul);
                }
                // delete - end

                m_pImpl = (GARTEBEX.CDM.TrainableCrackFilterResult*)value;
                m_bSetNative = true;
            }
        }
    }

    /// <summary>
    /// Dispose method with bool param for managed objects to call
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        Free();
    }

    /// <summary>
    /// IDispose method for users to call
    /// </summary>
    public void Dispose() 
    {
        Dispose(true);
 
        // Take yourself off the Finalization queue 
        // to prevent finalization code for this object
        // from executing a second time.
        System.GC.SuppressFinalize(this);

        // Keep Object alive for Garbage Collection (not removed by compiler)
        System.GC.KeepAlive(this);
    }

    }

public partial class CDMTrainableCrackFilterWrapper : System.IDisposable {

    protected unsafe GARTEBEX.CDM.TrainableCrackFilter* m_pImpl;
    protected bool m_bSetNative;

    public unsafe CDMTrainableCrackFilterWrapper() {

        m_pImpl = null;
        m_bSetNative = false;

        m_pImpl = Module1.CreateTrainableCrackFilter();

        m_bSetNative = false;
    }

    private void __dtor() {

        Free();
    }

    public unsafe void* Native
    {
        get
        {
            return m_pImpl;
        }
    }

    public virtual void Serialize(out System.Array buffer, out ulong size) {
        buffer = null;
        size = 0;
    }

    public virtual void Deserialize(System.Array buffer, ref ulong size) {
    }

    /// <summary>
    /// Dispose method with bool param for managed objects to call
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        Free();
    }

    /// <summary>
    /// IDispose method for users to call
    /// </summary>
    public void Dispose() 
    {
        Dispose(true);
 
        // Take yourself off the Finalization queue 
        // to prevent finalization code for this object
        // from executing a second time.
        System.GC.SuppressFinalize(this);

        // Keep Object alive for Garbage Collection (not removed by compiler)
        System.GC.KeepAlive(this);
    }

    }

public partial class CDMCalibrationWrapper : System.IDisposable {

    private unsafe GARTEBEX.CDM.Calibration* m_pImpl;

    private bool m_bSetNative;

    public unsafe CDMCalibrationWrapper() {

        m_pImpl = null;
        m_bSetNative = false;

        m_pImpl = Module1.CreateCalibration();

        m_bSetNative = false;
    }

    private void __dtor() {

        Free();
    }

    public unsafe void* Native
    {
        get
        {
            return m_pImpl;
        }
    }

    /// <summary>
    /// Dispose method with bool param for managed objects to call
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        Free();
    }

    /// <summary>
    /// IDispose method for users to call
    /// </summary>
    public void Dispose() 
    {
        Dispose(true);
 
        // Take yourself off the Finalization queue 
        // to prevent finalization code for this object
        // from executing a second time.
        System.GC.SuppressFinalize(this);

        // Keep Object alive for Garbage Collection (not removed by compiler)
        System.GC.KeepAlive(this);
    }

    }

public partial class CDMThreadSafeUtilityWrapper : System.IDisposable {

    private unsafe GARTEBEX.CDM.ThreadSafeUtility* m_pImpl;

    private bool m_bSetNative;

    public unsafe CDMThreadSafeUtilityWrapper() {

        m_pImpl = null;
        m_bSetNative = false;

        m_pImpl = Module1.CreateThreadSafeUtility();

        GC.KeepAlive(this);
    }

    private void __dtor() {

        Free();
    }

    public unsafe void* Native
    {
        get
        {
            return m_pImpl;
        }
    }

    /// <summary>
    /// Dispose method with bool param for managed objects to call
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        Free();
    }

    /// <summary>
    /// IDispose method for users to call
    /// </summary>
    public void Dispose() 
    {
        Dispose(true);
 
        // Take yourself off the Finalization queue 
        // to prevent finalization code for this object
        // from executing a second time.
        System.GC.SuppressFinalize(this);

        // Keep Object alive for Garbage Collection (not removed by compiler)
        System.GC.KeepAlive(this);
    }

    }

public unsafe class CDMUtilityFunctions
{
}

public class PixelBGRWrapper : System.IDisposable {

    private unsafe GARTEBEX.CDM.PixelBGR* m_pImpl;

    private bool m_bSetNative;

    public unsafe PixelBGRWrapper(byte b, byte g, byte r) {

        m_pImpl = null;
        m_bSetNative = false;

        // new - start
        GARTEBEX.CDM.PixelBGR* memory = (GARTEBEX.CDM.PixelBGR*)Module1.AllocateMemory(3ul);
        bool constructed = false;
        GARTEBEX.CDM.PixelBGR* created;
        try
        {
            if (memory != null)
            {
                created = Module1.ConstructPixelBgr(memory, b, g, r);
            }
            else
            {
                created = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(memory, 3ul);
            }
        }
        // new - end

        GARTEBEX.CDM.PixelBGR* pImpl = created;

        m_pImpl = pImpl;

        m_bSetNative = false;
    }

    public unsafe PixelBGRWrapper() {

        m_pImpl = null;
        m_bSetNative = false;

        // new - start
        GARTEBEX.CDM.PixelBGR* memory = (GARTEBEX.CDM.PixelBGR*)Module1.AllocateMemory(3ul);
        bool constructed = false;
        GARTEBEX.CDM.PixelBGR* created;
        try
        {
            if (memory != null)
            {
                created = Module1.ConstructPixelBgr(memory);
            }
            else
            {
                created = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(memory, 3ul);
            }
        }
        // new - end

        GARTEBEX.CDM.PixelBGR* pImpl = created;

        m_pImpl = pImpl;

        m_bSetNative = false;
    }

    private void __dtor() {

        Free();
    }

    private unsafe void Free() {

        // delete - start
        GARTEBEX.CDM.PixelBGR* current = m_pImpl;
        if (current != null && !m_bSetNative)
        {
            Module1.delete(current, 3ul);
            m_pImpl = null;
        }
        // delete - end
    }

    public unsafe byte Blue
    {
        get
        {
            return *(byte*)m_pImpl;
        }
        set
        {
            *(byte*)m_pImpl = value;
        }
    }

    public unsafe void* Native
    {
        get
        {
            return m_pImpl;
        }
        set
        {
            {
                // delete - start
                GARTEBEX.CDM.PixelBGR* current = m_pImpl;
                if (current != null && !m_bSetNative)
                    Module1.delete(current, 3ul);
                // delete - end

                m_pImpl = (GARTEBEX.CDM.PixelBGR*)value;
                m_bSetNative = true;
            }
        }
    }

    /// <summary>
    /// Dispose method with bool param for managed objects to call
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        Free();
    }

    /// <summary>
    /// IDispose method for users to call
    /// </summary>
    public void Dispose() 
    {
        Dispose(true);
 
        // Take yourself off the Finalization queue 
        // to prevent finalization code for this object
        // from executing a second time.
        System.GC.SuppressFinalize(this);

        // Keep Object alive for Garbage Collection (not removed by compiler)
        System.GC.KeepAlive(this);
    }

    }

public class ImageBGRWrapper : System.IDisposable {

    private unsafe GARTEBEX.CDM.ImageBGR* m_pImpl;

    private bool m_bSetNative;

    public unsafe ImageBGRWrapper(int width, int height) {

        m_pImpl = null;
        m_bSetNative = false;

        // new - start
        GARTEBEX.CDM.ImageBGR* memory = (GARTEBEX.CDM.ImageBGR*)Module1.AllocateMemory(16ul);
        bool constructed = false;
        GARTEBEX.CDM.ImageBGR* created;
        try
        {
            if (memory != null)
            {
                created = Module1.ConstructImageBgr(memory, width, height);
            }
            else
            {
                created = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(memory, 16ul);
            }
        }
        // new - end

        GARTEBEX.CDM.ImageBGR* pImpl = created;

        m_pImpl = pImpl;

        m_bSetNative = false;
    }

    public unsafe ImageBGRWrapper(ImageBGRWrapper other) {

        m_pImpl = null;
        m_bSetNative = false;

        // new - start
        GARTEBEX.CDM.ImageBGR* memory = (GARTEBEX.CDM.ImageBGR*)Module1.AllocateMemory(16ul);
        bool constructed = false;
        GARTEBEX.CDM.ImageBGR* created;
        try
        {
            if (memory != null)
            {
                created = Module1.ConstructImageBgr(memory, other.m_pImpl);
            }
            else
            {
                created = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(memory, 16ul);
            }
        }
        // new - end

        GARTEBEX.CDM.ImageBGR* pImpl = created;

        m_pImpl = pImpl;

        m_bSetNative = false;
    }

    public unsafe ImageBGRWrapper() {

        m_pImpl = null;
        m_bSetNative = false;

        // new - start
        GARTEBEX.CDM.ImageBGR* memory = (GARTEBEX.CDM.ImageBGR*)Module1.AllocateMemory(16ul);
        bool constructed = false;
        GARTEBEX.CDM.ImageBGR* created;
        try
        {
            if (memory != null)
            {
                created = Module1.ConstructImageBgr(memory);
            }
            else
            {
                created = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(memory, 16ul);
            }
        }
        // new - end

        GARTEBEX.CDM.ImageBGR* pImpl = created;

        m_pImpl = pImpl;

        m_bSetNative = false;
    }

    private void __dtor() {

        Free();
    }

    [System.Runtime.CompilerServices.SpecialName]
    public unsafe ImageBGRWrapper op_Assign(ImageBGRWrapper other) {
        ImageBGRWrapper copy = new ImageBGRWrapper(other);
        Free();
        m_pImpl = copy.m_pImpl;
        m_bSetNative = false;
        copy.m_pImpl = null;
        return this;
    }

    public unsafe void Resize(int width, int height) {

        Module1.ResizeImageBgr(m_pImpl, width, height);

        GC.KeepAlive(this);
    }

    public unsafe void SetPixel(int x, int y, PixelBGRWrapper pixel) {

        Module1.SetPixelBgr(m_pImpl, x, y, *(GARTEBEX.CDM.PixelBGR*)pixel.Native);

        GC.KeepAlive(this);
    }

    private unsafe void Free() {

        // delete - start
        GARTEBEX.CDM.ImageBGR* current = m_pImpl;
        if (current != null && !m_bSetNative)
        {
            Module1.ReleaseImageBgr(current);
            Module1.delete(current, 16ul);
            m_pImpl = null;
        }
        // delete - end
    }

    public unsafe void* Native
    {
        get
        {
            return m_pImpl;
        }
        set
        {
            {
                // delete - start
                GARTEBEX.CDM.ImageBGR* current = m_pImpl;
                if (current != null && !m_bSetNative)
                {
                    Module1.ReleaseImageBgr(current);
                    Module1.delete(current, 16ul);
                }
                // delete - end

                m_pImpl = (GARTEBEX.CDM.ImageBGR*)value;
                m_bSetNative = true;
            }
        }
    }

    public unsafe int Width
    {
        get
        {
            int index = Module1.GetImageBgrHeight(m_pImpl);

            GC.KeepAlive(this);
            return index;
        }
    }

    public unsafe int Height
    {
        get
        {
            int index = Module1.GetImageBgrWidth(m_pImpl);

            GC.KeepAlive(this);
            return index;
        }
    }

    /// <summary>
    /// Dispose method with bool param for managed objects to call
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        Free();
    }

    /// <summary>
    /// IDispose method for users to call
    /// </summary>
    public void Dispose() 
    {
        Dispose(true);
 
        // Take yourself off the Finalization queue 
        // to prevent finalization code for this object
        // from executing a second time.
        System.GC.SuppressFinalize(this);

        // Keep Object alive for Garbage Collection (not removed by compiler)
        System.GC.KeepAlive(this);
    }

    }

public partial class ImageStitchingParametersWrapper : System.IDisposable {

    private unsafe GARTEBEX.CDM.ImageStitchingParameters* m_pImpl;

    private bool m_bSetNative;

    public unsafe ImageStitchingParametersWrapper() {

        m_pImpl = null;
        m_bSetNative = false;

        m_pImpl = Module1.CreateImageStitchingParameters();

        m_bSetNative = false;
    }

    private void __dtor() {

        Free();
    }

    public unsafe void* Native
    {
        get
        {
            return m_pImpl;
        }
    }

    /// <summary>
    /// Dispose method with bool param for managed objects to call
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        Free();
    }

    /// <summary>
    /// IDispose method for users to call
    /// </summary>
    public void Dispose() 
    {
        Dispose(true);
 
        // Take yourself off the Finalization queue 
        // to prevent finalization code for this object
        // from executing a second time.
        System.GC.SuppressFinalize(this);

        // Keep Object alive for Garbage Collection (not removed by compiler)
        System.GC.KeepAlive(this);
    }

    }

public partial class OrthographicCorrectionParametersWrapper : System.IDisposable {

    private unsafe GARTEBEX.CDM.OrthographicCorrectionParameters* m_pImpl;

    private bool m_bSetNative;

    private string m_LoggerPath;

    public unsafe OrthographicCorrectionParametersWrapper(double sensitivity, double keypointDownsampling, double overlapThreshold) {

        m_pImpl = null;
        m_bSetNative = false;
        m_LoggerPath = "output.txt";

        m_pImpl = Module1.CreateOrthographicCorrectionParameters(sensitivity, keypointDownsampling, overlapThreshold);

        m_bSetNative = false;
    }

    public unsafe OrthographicCorrectionParametersWrapper() {

        m_pImpl = null;
        m_bSetNative = false;
        m_LoggerPath = "output.txt";

        m_pImpl = Module1.CreateOrthographicCorrectionParameters();

        m_bSetNative = false;
    }

    private void __dtor() {

        Free();
    }

    public unsafe void* Native
    {
        get
        {
            return m_pImpl;
        }
    }

    public string LoggerPath
    {
        get
        {
            return m_LoggerPath;
        }
        set
        {
            m_LoggerPath = value;
        }
    }

    /// <summary>
    /// Dispose method with bool param for managed objects to call
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        Free();
    }

    /// <summary>
    /// IDispose method for users to call
    /// </summary>
    public void Dispose() 
    {
        Dispose(true);
 
        // Take yourself off the Finalization queue 
        // to prevent finalization code for this object
        // from executing a second time.
        System.GC.SuppressFinalize(this);

        // Keep Object alive for Garbage Collection (not removed by compiler)
        System.GC.KeepAlive(this);
    }

    }


}
