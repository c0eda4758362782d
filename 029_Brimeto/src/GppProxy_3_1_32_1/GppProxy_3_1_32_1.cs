using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security;
using System;
namespace GppProxy_3_1_32_1
{
	internal class StringToAnsiPtr : IDisposable
	{
		private IntPtr ptr;

		public StringToAnsiPtr(string str)
		{
			ptr = IntPtr.Zero;
			Free();
			// Any earlier buffer is released before a new one is allocated. A null input gives a
			// null pointer, which Free then skips.
			ptr = Marshal.StringToCoTaskMemAnsi(str);
		}

		public StringToAnsiPtr()
		{
			ptr = IntPtr.Zero;
		}

		public unsafe void SetString(string str)
		{
			Free();
			ptr = Marshal.StringToCoTaskMemAnsi(str);
		}

		public unsafe void Free()
		{
			if (ptr != IntPtr.Zero)
			{
				Marshal.FreeCoTaskMem(ptr);
				ptr = IntPtr.Zero;
			}
		}

		[SpecialName]
		public unsafe sbyte* op_Implicit()
		{
			// The pointer is valid only until Free or Dispose runs, and callers must not keep it
			// past that.
			return (sbyte*)(void*)ptr;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				Free();
				return;
			}
			Free();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

    /// <summary>
    /// The managed proxy class for MGpsTime
    /// </summary>
    public class MGpsTime : IDisposable
    {
        private unsafe GpsTime* time;
		
		/// <summary>
		/// Gets the C++ wrapped object
		/// </summary>
		internal unsafe GpsTime* GetWrappedObject()
		{
			return time;
		}

        /// <summary>
        /// Constructor
        /// </summary>
		/// <param name="wn">GPS Week Number in GPS time</param>
		/// <param name="sec">Seconds in Week in GPS time</param>
        public unsafe MGpsTime(int wn, double sec)
        {
			// The 16 bytes requested here must match the native object's size. The flag is set on
			// both branches, so the finally block only frees the memory if the native constructor
			// throws.
			GpsTime* ptr = (GpsTime*)Module1.@new(16u);
			bool constructed = false;
			GpsTime* nativeTime;
			try
			{
				if (ptr != null)
				{
					nativeTime = Module1.GpsTime_ctor(ptr, wn, sec);
					constructed = true;
				}
				else
				{
					nativeTime = null;
					constructed = true;
				}
			}
			finally
			{
				// This runs only when the native constructor threw partway through, so the raw
				// allocation is not leaked. On success, ownership passes to this.time.
				if (!constructed)
				{
					Module1.delete(ptr);
				}
			}
            this.time = nativeTime;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public unsafe MGpsTime()
        {
			GpsTime* ptr = (GpsTime*)Module1.@new(16u);
			bool constructed = false;
			GpsTime* nativeTime;
			try
			{
				if (ptr != null)
				{
					nativeTime = Module1.GpsTime_ctor(ptr);
					constructed = true;
				}
				else
				{
					nativeTime = null;
					constructed = true;
				}
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete(ptr);
				}
			}
            this.time = nativeTime;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Destructor
        /// </summary>
        private unsafe void __dtor_impl()
        {
            // The pointer is cleared after delete, so calling Dispose twice does not free the same
            // memory twice.
            GpsTime* ptr = this.time;
            if (ptr != null)
            {
                Module1.delete(ptr);
                this.time = null;
            }
            GC.KeepAlive(this);
        }

		/// <param name="wn">GPS week number</param>
		/// <param name="sec">Seconds in week</param>
        public unsafe void Set(int wn, double sec)
        {
			Module1.set(this.time, wn, sec);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Is time valid
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsValid()
        {
            bool result = Module1.IsValid(this.time);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// GPS week number
        /// </summary>
        public unsafe int Week
        {
            get
            {
                int result = Module1.GpsTime_getWeek(this.time);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Seconds in week
        /// </summary>
        public unsafe double SecOfWeek
        {
            get
            {
                double result = Module1.GpsTime_getSeconds(this.time);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Get difference second
        /// </summary>
		/// <param name="mtime1">the first time</param>
		/// <param name="mtime2">the second time</param>
		/// <returns>the difference of two time in second</returns>
        public static unsafe double operator -(MGpsTime mtime1, MGpsTime mtime2)
        {
			GpsTime* stime;
			GpsTime* ftime = mtime1.time;
			stime = mtime2.time;
			// 604800 is the number of seconds in a week (7 * 86400). Week differences are turned
			// into seconds before the seconds-of-week difference is added, so week 2001 at 10 s
			// minus week 2000 at 604790 s gives 604800 + (10 - 604790) = 20 s.
			double weekSeconds = (Module1.GpsTime_getWeek(ftime) - Module1.GpsTime_getWeek(stime)) * 604800;
			// A positive result means mtime1 is later than mtime2. Neither operand is checked for
			// null or for a disposed wrapper.
			return Module1.GpsTime_getSeconds(ftime) - Module1.GpsTime_getSeconds(stime) + weekSeconds;
        }

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
                this.__dtor_impl();
				return;
			}
            this.__dtor_impl();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

    /// <summary>
    /// the managed proxy class for MDGPSAntInfo
    /// </summary>
    public class MDGPSAntInfo : IDisposable
    {
        private unsafe DGPSAntInfo* antInfo;

        /// <summary>
		/// Gets the C++ wrapped object
		/// </summary>
		internal unsafe DGPSAntInfo* GetWrappedObject()
		{
			return antInfo;
		}

        /// <summary>
		/// Copy constructor
		/// </summary>
		/// <param name="ai">the other antenna information</param>
        public unsafe MDGPSAntInfo(MDGPSAntInfo ai)
        {
			// The native object is 248 bytes. Its copy constructor copies from ai's native object,
			// which must still be alive, since ai is not checked for null.
			DGPSAntInfo* ptr = (DGPSAntInfo*)Module1.@new(248u);
			bool constructed = false;
			DGPSAntInfo* nativeAntInfo;
			try
			{
				if (ptr != null)
				{

                    nativeAntInfo = Module1.DGPSAntInfo_ctor(ptr, ai.antInfo);
					constructed = true;
				}
				else
				{
					nativeAntInfo = null;
					constructed = true;
				}
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete(ptr);
				}
			}
            this.antInfo = nativeAntInfo;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Constructor
		/// Creates a invalid antenna information object
        /// </summary>
        public unsafe MDGPSAntInfo()
        {
			DGPSAntInfo* ptr = (DGPSAntInfo*)Module1.@new(248u);
			bool constructed = false;
			DGPSAntInfo* nativeAntInfo;
			try
			{
				if (ptr != null)
				{
					nativeAntInfo = Module1.DGPSAntInfo_ctor(ptr);
					constructed = true;
				}
				else
				{
					nativeAntInfo = null;
					constructed = true;
				}
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete(ptr);
				}
			}
            this.antInfo = nativeAntInfo;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Destructor
        /// </summary>
        private unsafe void __dtor_impl()
        {
            DGPSAntInfo* ptr = this.antInfo;
            if (ptr != null)
            {

                DGPSAntInfo* ptr2 = ptr;
                // Unlike the plain delete used by the other wrappers, this object runs its native
                // destructor before the memory is freed. That suggests the object holds resources
                // of its own, so the two calls must stay in this order.
                Module1.DGPSAntInfo_dtor(ptr2);
                Module1.delete(ptr2);
                this.antInfo = null;
            }
            GC.KeepAlive(this);
        }
		
        /// <summary>
        /// Set model and radius/SHMP offset 
        /// </summary>
		/// <param name="radius">
		/// PCO [m] - 
		/// Here, PCO means distance between SHMP and L1 phase center, so PCO may be negative for some antenna
		/// </param>
		/// <param name="offset">
		/// SHMP vertical offset [m] -
		/// vertical distance from monument to SHMP
		/// </param>
        public unsafe void SetRadiusOffset(double radius, double offset)
        {
			Module1.set(this.antInfo, radius, offset);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Set antenna model
        /// </summary>
        /// <param name="antModel">
        /// The receiver antenna model name
        /// consisting of maximum SV_ANT_MODEL_NAME (=20) characters
        /// followed by the antenna reference point (ARP) code which
        /// unambiguously identifies the type of calibration modelling.
        /// </param>
        public unsafe void SetAntModel(string antModel)
        {
            // The ANSI copy is passed straight to native code and is freed only when the
            // StringToAnsiPtr is disposed.
            StringToAnsiPtr str = new StringToAnsiPtr(antModel);
			Module1.set(this.antInfo, str.op_Implicit());
            GC.KeepAlive(this);
        }

        /// <summary>
        /// set the zenith grid
        /// </summary>
		/// <param name="ZEN1">
		/// Initial value of the zenith angle grid [degrees]
		/// </param>
		/// <param name="ZEN2">
		/// Final value of the zenith angle grid [degrees]
		/// </param>
		/// <param name="DZEN">
		/// Step size in zenith direction [degrees]
		/// </param>
        public unsafe void SetZenithGrid(double ZEN1, double ZEN2, double DZEN)
        {
			Module1.MDGPSAntinfo_setZenithGrid(this.antInfo, ZEN1, ZEN2, DZEN);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// set azimuth grid
        /// </summary>
        public unsafe void SetAzimuthGrid(double DAZI)
        {
			Module1.MDGPSAntinfo_setAzimuthGrid(this.antInfo, DAZI);
            GC.KeepAlive(this);
        }

		/// <summary>
		/// set the antenna information
		/// </summary>
		/// <param name="ai">the other antenna information</param>
        public unsafe void SetAntInfo(MDGPSAntInfo ai)
        {
			Module1.MDGPSAntinfo_setAntInfo(this.antInfo, ai.antInfo);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// back to invalid status
        /// </summary>
        public unsafe void Clear()
        {
			Module1.MDGPSAntinfo_clear(this.antInfo);
            GC.KeepAlive(this);
        }

        /// <summary>
        ///  antenna model type
        /// </summary>
        public unsafe string GetAntModel()
        {
            // The returned string is copied into managed memory at once, so the result stays valid
            // after this object is disposed.
            IntPtr ptr = new IntPtr(Module1.MDGPSAntinfo_getAntModel(this.antInfo));
            string result = Marshal.PtrToStringAnsi(ptr);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// antenna radius
        /// </summary>
        public unsafe double GetRadius()
        {
			double result = Module1.MDGPSAntinfo_getRadius(this.antInfo);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// SHMP offset
        /// </summary>
        public unsafe double GetOffsetSHMP()
        {
			double result = Module1.MDGPSAntinfo_getOffsetSHMP(this.antInfo);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// if it is azimuth antenna
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsAzimuth()
        {
            bool result = Module1.MDGPSAntinfo_isAzimuth(this.antInfo);
            GC.KeepAlive(this);
            return result;
        }

        [HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
                this.__dtor_impl();
				return;
			}
            this.__dtor_impl();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
    /// Biases from OSB-CSB SINEX messages
    /// </summary>
    public class MDGPSBiasInfo
    {
        /// <summary>
        /// This count matches the fixed length of both arrays created in the constructor.
        /// </summary>
        public static int BiasCount = 16;

		/// <summary>
		/// L1 biases
		/// </summary>
		public double[] dBiasL1;

		/// <summary>
		/// L2 biases
		/// </summary>
        public double[] dBiasL2;

        /// <summary>
        /// The default constructor
        /// </summary>
        public MDGPSBiasInfo()
        {
            dBiasL1 = new double[16];
            dBiasL2 = new double[16];
        }
    }

    /// <summary>
    /// The managed proxy class for MObservationCode
    /// </summary>
    public struct MObservationCode
    {
        /// <summary>
        /// Attribute or channel indentifier
        /// </summary>
        public char n;
		/// <summary>
		/// Kind of observation identifier
		/// </summary>
		public char a;

		internal unsafe MObservationCode(ObservationCode* ObsCode)
        {
            this.n = (char)(*(sbyte*)ObsCode);
            this.a = (char)((sbyte*)ObsCode)[1];
        }

        /// <summary>
        /// Constructor, does not check validation
        /// </summary>
        public MObservationCode([MarshalAs(UnmanagedType.U2)] char n, [MarshalAs(UnmanagedType.U2)] char a)
        {
            this.n = n;
            this.a = a;
        }

        /// <summary>
        /// The Equal operator
        /// must have upper letters
        /// </summary>
        /// <param name="moc">The ObservationCode</param>
        [SpecialName]
        [return: MarshalAs(UnmanagedType.U1)]
        public bool op_Equality(MObservationCode moc)
        {
			int equal;
			if (this.n == moc.n && this.a == moc.a)
            {
				equal = 1;
			}
			else
			{
				equal = 0;
			}
			return (byte)equal != 0;
        }
    }
	
    /// <summary>
    /// The managed proxy class for MGpsMeasData
    /// </summary>
    public class MGpsMeasData : IDisposable
    {
        /// <summary>
        /// This pointer may point into a satellite record owned by another object, as set by
        /// GetSlotByNumber, GetSlot and AddSlot.
        /// </summary>
        private unsafe GpsMeasData* gpsMeasData;

        /// <summary>
        /// True when the pointer lies inside memory owned by another object.
        /// </summary>
        internal bool borrowed;

        internal unsafe MGpsMeasData(GpsMeasData* gpsMeasData)
        {
            this.gpsMeasData = gpsMeasData;
        }

        /// <summary>
        /// Destructor
        /// </summary>
        private unsafe void __dtor_impl()
        {
            GpsMeasData* ptr = this.gpsMeasData;
            if (ptr != null)
            {
                if (!this.borrowed)
                    Module1.delete(ptr);
                this.gpsMeasData = null;
            }
            GC.KeepAlive(this);
        }

		/// <summary>
		/// pseudorange in range-unit (meters)
		/// </summary>
		public unsafe double rawRange
		{
			get
			{
				return *(double*)((byte*)this.gpsMeasData + 8);
			}
		}

		/// <summary>
		/// carrier-phase in cycles
		/// </summary>
		public unsafe double carPhase
		{
			get
			{
				return *(double*)((byte*)this.gpsMeasData + 16);
			}
		}

		/// <summary>
		/// polarity of the carrier is known or not
		/// </summary>
		public unsafe byte polarity
		{
			get
			{
				return *((byte*)this.gpsMeasData + 24);
			}
		}

		/// <summary>
		/// true if any observation has been flagged as loss-of-lock since the last time loss-of-lock was cleared
		/// </summary>
		public unsafe byte cumLossOfLock
		{
			get
			{
				return *((byte*)this.gpsMeasData + 25);
			}
		}

		/// <summary>
		/// Doppler [Hz]
		/// </summary>
		public unsafe double doppler
		{
			get
			{
				return *(double*)((byte*)this.gpsMeasData + 32);
			}
		}

		/// <summary>
		/// signal to noise ratio
		/// </summary>
		public unsafe byte snr
		{
			get
			{
				return *((byte*)this.gpsMeasData + 40);
			}
		}

		/// <summary>
		/// the channel id
		/// </summary>
		public unsafe byte uiChanId
		{
			get
			{
				return *((byte*)this.gpsMeasData + 41);
			}
		}

		/// <summary>
		/// correction to range due to smoothing
		/// </summary>
		public unsafe double smthCorr
		{
			get
			{
				return *(double*)((byte*)this.gpsMeasData + 48);
			}
		}

		/// <summary>
		/// smoothing counter
		/// </summary>
		public unsafe ushort smthCount
		{
			get
			{
				return *(ushort*)((byte*)this.gpsMeasData + 56);
			}
		}

		/// <summary>
		/// warning indicator
		/// </summary>
		public unsafe byte warning
		{
			get
			{
				return *((byte*)this.gpsMeasData + 58);
			}
		}

		/// <summary>
		/// flags
		/// </summary>
		public unsafe byte flags
		{
			get
			{
				return *((byte*)this.gpsMeasData + 59);
			}
		}

		/// <summary>
		/// ionosphere phase delay
		/// (only valid if the ionosphere model has been applied, which means obs.warning &amp; EW_OBSWRN_APPLYIONO == TRUE)
		/// </summary>
		public unsafe double ionospherePhaseDelay
		{
			get
			{
				return *(double*)((byte*)this.gpsMeasData + 64);
			}
		}

        /// <summary>
        /// Is the range valid
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsRangeValid()
        {
			int valid;
			// Validity is shown only by the stored value being nonzero. A measured value of
			// exactly 0.0 cannot be told apart from an absent one.
			if (*(double*)((byte*)this.gpsMeasData + 8) != 0.0)
            {
				valid = 1;
			}
			else
			{
				valid = 0;
			}
			GC.KeepAlive(this);
			return (byte)valid != 0;
        }

        /// <summary>
        /// Is the phase valid
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsPhaseValid()
        {
			int valid;
			if (*(double*)((byte*)this.gpsMeasData + 16) != 0.0)
            {
				valid = 1;
			}
			else
			{
				valid = 0;
			}
			GC.KeepAlive(this);
			return (byte)valid != 0;
        }

        /// <summary>
        /// a range measurement is questionable
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsRangeQuestionable()
        {
            // The warning byte at offset 58 packs several flags. Bit 2 means phase questionable,
            // bit 3 range questionable, bit 4 range unstable, bit 6 cycle slip and bit 7 loss of
            // lock.
            bool result = (*((byte*)this.gpsMeasData + 58) >> 3 & 1) != 0;
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// range measurement is unstable
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsRangeUnstable()
        {
            bool result = (*((byte*)this.gpsMeasData + 58) >> 4 & 1) != 0;
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// a phase measurement is questionable
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsPhaseQuestionable()
        {
            bool result = (*((byte*)this.gpsMeasData + 58) >> 2 & 1) != 0;
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// A previous loss-of-lock event has occured
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsLossOfLock()
        {
            // Bit 7 is the byte's top bit, so a plain shift with no mask is enough.
            bool result = (*((byte*)this.gpsMeasData + 58) >> 7) != 0;
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// a cycle slip has occured probably due to loss of lock
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsCycleSlip()
        {
            bool result = (*((byte*)this.gpsMeasData + 58) >> 6 & 1) != 0;
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Has the polarity of the carrier been successfully identified (applies to GPS on L1 only)
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsPolarityKnown()
        {
			int known;
			// Only the low four bits of the polarity byte count. Any nonzero value there means the
			// polarity is known.
			if ((byte)(*((byte*)this.gpsMeasData + 24) & 15) == 0)
            {
				known = 0;
			}
			else
			{
				known = 1;
			}
			GC.KeepAlive(this);
			return (byte)known != 0;
        }

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
                this.__dtor_impl();
				return;
			}
            this.__dtor_impl();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
	
    /// <summary>
    /// The managed proxy class for MGpsSatData
    /// </summary>
    public class MGpsSatData : IDisposable
    {
        private unsafe GpsSatData* satData;

        /// <summary>
        /// True when the pointer lies inside memory owned by another object.
        /// </summary>
        internal bool borrowed;

        internal unsafe MGpsSatData(GpsSatData* satData)
        {
            this.satData = satData;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public unsafe MGpsSatData()
        {
			// Instead of calling a native constructor, this allocates 1496 bytes, zeroes them and
			// writes the first int, the system field, as 7. The other fields, including the slot
			// count at offset 124, start at zero.
			GpsSatData* ptr = (GpsSatData*)Module1.@new(1496u);
			bool constructed = false;
			GpsSatData* satData;
			try { 
            if (ptr != null)
            {
                    for (int k = 0; k < 1496; k++) ((byte*)ptr)[k] = 0;
                    *(int*)(void*)ptr = 7;
                    satData = ptr;
					constructed = true;
				}
                else
                {
                    satData = null;
					constructed = true;
				}
            }
            finally
			{
				if (!constructed)
				{
					Module1.delete(ptr);
				}
			}
            this.satData = satData;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Destructor
        /// </summary>
        private unsafe void __dtor_impl()
        {
            GpsSatData* ptr = this.satData;
            if (ptr != null)
            {
                if (!this.borrowed)
                    Module1.delete(ptr);
                this.satData = null;
            }
            GC.KeepAlive(this);
        }

		/// <summary>
		/// Gets the C++ wrapped object
		/// </summary>
		internal unsafe GpsSatData* GetWrappedObject()
		{
			return satData;
		}
		
		/// <summary>
		/// GNSS satellite system
		/// </summary>
		public unsafe sbyte system
		{
			get
			{
				// The system is stored as an int but exposed as an sbyte, so values outside the
				// sbyte range are truncated.
				return (sbyte)(*(int*)this.satData);
			}
		}

		/// <summary>
		/// Satellite ID
		/// </summary>
		public unsafe int idSat
		{
			get
			{
				return *(int*)((byte*)this.satData + 4);
			}
		}

		/// <summary>
		/// Elevation [degree]
		/// Elevation&lt;j&gt; = Elevation[degree] * 1000
		/// </summary>
		public unsafe int elev
		{
			get
			{
				return *(int*)((byte*)this.satData + 8);
			}
		}

		/// <summary>
		/// Azimuth [degree]
		/// Azimuth&lt;j&gt; = Azimuth[degree] * 1000
		/// </summary>
		public unsafe int azim
		{
			get
			{
				return *(int*)((byte*)this.satData + 12);
			}
		}

		/// <summary>
		/// Issue of Data
		/// </summary>
		public unsafe int iod
		{
			get
			{
				return *(int*)((byte*)this.satData + 16);
			}
		}

		/// <summary>
		/// Sv clock bias [s]
		/// </summary>
		public unsafe double dtsv
		{
			get
			{
				return *(double*)((byte*)this.satData + 96);
			}
		}

		/// <summary>
		/// Total group delay
		/// only valid for GPS tgd = dtsv[L1].
		/// </summary>
		public unsafe double tgd
		{
			get
			{
				return *(double*)((byte*)this.satData + 104);
			}
		}

		/// <summary>
		/// Indicate orbit and dtsv are broadcast or precise
		/// </summary>
		public unsafe MDGPSOrbitType type
		{
			get
			{
				return (MDGPSOrbitType)(*(int*)((byte*)this.satData + 112));
			}
		}

		/// <summary>
		/// Validation of Waas correction
		/// </summary>
		public unsafe MDGPSWaasCorrType status
		{
			get
			{
				return (MDGPSWaasCorrType)(*(int*)((byte*)this.satData + 116));
			}
		}

		/// <summary>
		/// Accuracy Estimate [cm]
		/// </summary>
		public unsafe short accuracy
		{
			get
			{
				return *(short*)((byte*)this.satData + 120);
			}
		}
		
		/// <summary>
        /// Set the satData invalid
        /// </summary>
        public unsafe void MInvalidate()
        {
            // Zeroing the satellite ID, azimuth, elevation and slot count is what marks the record
            // invalid. Because the slot count becomes 0, GetSlotByNumber returns null for every
            // index afterwards.
            GpsSatData* satData = this.satData;
            *(int*)((byte*)satData + 4) = 0;
            *(int*)((byte*)satData + 12) = 0;
            *(int*)((byte*)satData + 8) = 0;
            *(int*)((byte*)satData + 124) = 0;
        }

		/// <summary>
		/// Gets the number of measurement slots
		/// </summary>
		public unsafe int slotSize
        {
            get
            {
                // The slot count is read from offset 124, the same field MInvalidate clears, and
                // GetSlotByNumber checks indexes against it.
                int result = *(int*)((byte*)this.satData + 124);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
		/// Gets the sv' measurement by numbers
		/// Usage:
		/// for(int i=0; i &lt; satData.slotSize; i++)
		/// {
		///     MGpsMeasData mProxy = satData.GetSlotByNumber(i);
		/// }
		/// </summary>
		/// <param name="i">the slot index</param>
		/// <returns>the MGpsMeasData measurement object proxy</returns> 
        public unsafe MGpsMeasData GetSlotByNumber(int i)
        {
            GpsMeasData* ptr;
            GpsSatData* satData = this.satData;
            // The slot count at offset 124 bounds the lookup. A zero count, as after MInvalidate,
            // makes every index miss.
            if (i < *(int*)((byte*)satData + 124))
            {
                // Each measurement slot is 72 bytes and the slot array starts 128 bytes into the
                // satellite record, so slot 2 sits at offset 2 * 72 + 128 = 272. Only the upper
                // bound is checked; a negative index is not rejected here.
                ptr = (GpsMeasData*)((byte*)satData + i * 72 + 128);
                if (ptr != null)
                {
                    GC.KeepAlive(this);
                    // The returned proxy points into this satellite's native memory, so it is only
                    // usable while this satellite object still holds that memory.
                    return new MGpsMeasData(ptr) { borrowed = true };
                }
            }
            GC.KeepAlive(this);
            return null;
        }

		/// <summary>
        /// Gets the sv's measurement slot,
        /// returns null if the measurement is not found.
        /// Usage:
        /// MGpsMeasData mProxy = satData.GetSlot(MGpsMeasDataType.GpsL1C);
        /// </summary>
        /// <param name="type">Measured data type</param>
        /// <returns>MGpsMeasData object proxy</returns> 
        public unsafe MGpsMeasData GetSlot(int type)
        {
            GpsMeasData* ptr = Module1.GpsSatData_find(this.satData, type);
            if (ptr != null)
            {
                GC.KeepAlive(this);
                return new MGpsMeasData(ptr) { borrowed = true };
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// Gets the measurement slot, if not exisited, create one and return
        ///  
        /// Usage:
        /// MGpsMeasData mProxy = satData.AddSlot(MGpsMeasDataType.GpsL1C);
        /// </summary>
        /// <param name="type">Measured data type</param>
        /// <returns>MGpsMeasData object proxy</returns> 
        public unsafe MGpsMeasData AddSlot(int type)
        {
            // AddSlot goes through a different native call than GetSlot's find and is described as
            // creating the slot when it is absent. The returned proxy points into this satellite's
            // memory.
            MGpsMeasData result = new MGpsMeasData(Module1.get(this.satData, type)) { borrowed = true };
            GC.KeepAlive(this);
            return result;
        }

		/// <summary>
        /// Is the range valid
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsRangeValid(int type)
        {
            // Returns false when no slot of this type exists, instead of failing.
            GpsMeasData* ptr = Module1.GpsSatData_findConst(this.satData, type);
            bool result;
            if (ptr != null)
            {
				int obj;
				// A range of exactly 0.0 counts as invalid, matching MGpsMeasData.IsRangeValid.
				if (*(double*)((byte*)ptr + 8) != 0.0)
                {
					obj = 1;
				}
				else
				{
					obj = 0;
				}
				result = ((byte)obj != 0);
			}
			else
			{
				result = false;
			}
			GC.KeepAlive(this);
			return result;
        }

        /// <summary>
        /// Is the phase valid
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsPhaseValid(int type)
        {
            GpsMeasData* ptr = Module1.GpsSatData_findConst(this.satData, type);
            bool result;
            if (ptr != null)
            {
				int obj;
				if (*(double*)((byte*)ptr + 16) != 0.0)
                {
					obj = 1;
				}
				else
				{
					obj = 0;
				}
				result = ((byte)obj != 0);
			}
			else
			{
				result = false;
			}
			GC.KeepAlive(this);
			return result;
        }

		/// <summary>
        /// the sv is from GPS system
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsSvGps()
        {
			int obj;
			// Subtracting 1 and comparing as unsigned tests for an ID between 1 and 32 in one
			// comparison. An ID of 0 wraps to a large value and is rejected, so an invalidated
			// record reports as not GPS.
			if ((uint)(*(int*)((byte*)this.satData + 4) - 1) >= 32u)
            {
				obj = 0;
			}
			else
			{
				obj = 1;
			}
			GC.KeepAlive(this);
			return (byte)obj != 0;
        }

        /// <summary>
        /// the sv is from GLN system
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsSvGln()
        {
			int obj;
			// Same unsigned range test, but for IDs 33 through 64.
			if ((uint)(*(int*)((byte*)this.satData + 4) - 33) >= 32u)
            {
				obj = 0;
			}
			else
			{
				obj = 1;
			}
			GC.KeepAlive(this);
			return (byte)obj != 0;
        }

        /// <summary>
        /// the sv is from SBAS system
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsSvSbas()
        {
			int obj;
			// Same unsigned range test, but for IDs 65 through 96.
			if ((uint)(*(int*)((byte*)this.satData + 4) - 65) >= 32u)
            {
				obj = 0;
			}
			else
			{
				obj = 1;
			}
			GC.KeepAlive(this);
			return (byte)obj != 0;
        }
		
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
                this.__dtor_impl();
				return;
			}
            this.__dtor_impl();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
	
    /// <summary>
    /// The managed proxy class for MGpsRawData
    /// </summary>
    public class MGpsRawData : IDisposable
    {
        private unsafe GpsRawData* rawData;

        /// <summary>
        /// Destructor
        /// </summary>
        private unsafe void __dtor_impl()
        {
            // Proxies that the indexer creates point inside this record, so disposing the record
            // leaves them pointing at freed memory.
            GpsRawData* ptr = this.rawData;
            if (ptr != null)
            {
                Module1.delete(ptr);
                this.rawData = null;
            }
            GC.KeepAlive(this);
        }
		
		/// <summary>
		///  receiver time
		/// </summary>
		public unsafe MGpsTime rcvTime
		{
			get
			{
                // Each read makes a new MGpsTime with its own native copy. Changes to the returned
                // object do not reach this record, and the caller owns and should dispose it.
                MGpsTime result = new MGpsTime(Module1.GpsTime_getWeek((GpsTime*)this.rawData), Module1.GpsTime_getSeconds((GpsTime*)this.rawData));
                GC.KeepAlive(this);
                return result;
            }
			set
			{
				// The receiver time occupies the first bytes of the record, which is why the
				// record pointer can be used directly as a GpsTime.
				Module1.set((GpsTime*)this.rawData, value.Week, value.SecOfWeek);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// the wgs84 position is valid
		/// </summary>
		public unsafe bool bIsValidWGS84Pos
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// The six validity flags are single bytes at offsets 16 through 21, just after the
				// time.
				return *((byte*)this.rawData + 16) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				*(bool*)((byte*)this.rawData + 16) = value;
			}
		}

		/// <summary>
		/// the wgs84 velocity is valid
		/// </summary>
		public unsafe bool bIsValidWGS84Vel
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return *((byte*)this.rawData + 17) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				*(bool*)((byte*)this.rawData + 17) = value;
			}
		}

		/// <summary>
		/// the clock is valid
		/// </summary>
		public unsafe bool bIsValidClock
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return *((byte*)this.rawData + 18) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				*(bool*)((byte*)this.rawData + 18) = value;
			}
		}

		/// <summary>
		/// the local coordinate position is valid
		/// </summary>
		public unsafe bool bIsValidLocalPos
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return *((byte*)this.rawData + 19) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				*(bool*)((byte*)this.rawData + 19) = value;
			}
		}

		public unsafe bool bIsValidLocalVel
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return *((byte*)this.rawData + 20) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				*(bool*)((byte*)this.rawData + 20) = value;
			}
		}

		public unsafe bool bIsValidPdop
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return *((byte*)this.rawData + 21) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				*(bool*)((byte*)this.rawData + 21) = value;
			}
		}

		/// <summary>
		/// position x-coordinate in metres
		/// </summary>
		public unsafe double navX
		{
			get
			{
				return *(double*)((byte*)this.rawData + 24);
			}
			set
			{
				*(double*)((byte*)this.rawData + 24) = value;
			}
		}

		/// <summary>
		/// position y-coordinate in metres
		/// </summary>
		public unsafe double navY
		{
			get
			{
				return *(double*)((byte*)this.rawData + 32);
			}
			set
			{
				*(double*)((byte*)this.rawData + 32) = value;
			}
		}

		/// <summary>
		/// position z-coordinate in metres
		/// </summary>
		public unsafe double navZ
		{
			get
			{
				return *(double*)((byte*)this.rawData + 40);
			}
			set
			{
				*(double*)((byte*)this.rawData + 40) = value;
			}
		}

		/// <summary>
		/// velocity x-coordinate in m/s
		/// </summary>
		public unsafe double navXdot
		{
			get
			{
				return *(double*)((byte*)this.rawData + 48);
			}
			set
			{
				*(double*)((byte*)this.rawData + 48) = value;
			}
		}

		/// <summary>
		/// velocity y-coordinate in m/s
		/// </summary>
		public unsafe double navYdot
		{
			get
			{
				return *(double*)((byte*)this.rawData + 56);
			}
			set
			{
				*(double*)((byte*)this.rawData + 56) = value;
			}
		}

		/// <summary>
		/// velocity z-coordinate in m/s
		/// </summary>
		public unsafe double navZdot
		{
			get
			{
				return *(double*)((byte*)this.rawData + 64);
			}
			set
			{
				*(double*)((byte*)this.rawData + 64) = value;
			}
		}

		/// <summary>
		/// receiver clock bias in metres
		/// </summary>
		public unsafe double navT
		{
			get
			{
				return *(double*)((byte*)this.rawData + 72);
			}
			set
			{
				*(double*)((byte*)this.rawData + 72) = value;
			}
		}

		/// <summary>
		/// receiver clock drift in metres/s
		/// </summary>
		public unsafe double navTdot
		{
			get
			{
				return *(double*)((byte*)this.rawData + 80);
			}
			set
			{
				*(double*)((byte*)this.rawData + 80) = value;
			}
		}

		/// <summary>
		/// the local coordinate system -- the datum type
		/// see EW_DATUMTYPE
		/// </summary>
		public unsafe int iDatum
		{
			get
			{
				return *(int*)((byte*)this.rawData + 88);
			}
			set
			{
				*(int*)((byte*)this.rawData + 88) = value;
			}
		}

		/// <summary>
		/// the longitude of wgs84 coordinate system
		/// </summary>
		public unsafe double Lon
		{
			get
			{
				return *(double*)((byte*)this.rawData + 96);
			}
			set
			{
				*(double*)((byte*)this.rawData + 96) = value;
			}
		}

		/// <summary>
		/// the latitude of wgs84 coordinate system
		/// </summary>
		public unsafe double Lat
		{
			get
			{
				return *(double*)((byte*)this.rawData + 104);
			}
			set
			{
				*(double*)((byte*)this.rawData + 104) = value;
			}
		}

		/// <summary>
		/// the ellipsoidal height of wgs84-coordinate system
		/// </summary>
		public unsafe double Alt
		{
			get
			{
				return *(double*)((byte*)this.rawData + 112);
			}
			set
			{
				*(double*)((byte*)this.rawData + 112) = value;
			}
		}

		/// <summary>
		/// the averaging time for static solution calculated
		/// </summary>
		public unsafe int averagingTime
		{
			get
			{
				return *(int*)((byte*)this.rawData + 120);
			}
			set
			{
				*(int*)((byte*)this.rawData + 120) = value;
			}
		}

		/// <summary>
		/// the antenna height
		/// </summary>
		public unsafe double antHeight
		{
			get
			{
				return *(double*)((byte*)this.rawData + 128);
			}
			set
			{
				*(double*)((byte*)this.rawData + 128) = value;
			}
		}

		/// <summary>
		/// the horizontal offset between the monument and Antenna
		/// </summary>
		public unsafe double horizontalOffset
		{
			get
			{
				return *(double*)((byte*)this.rawData + 136);
			}
			set
			{
				*(double*)((byte*)this.rawData + 136) = value;
			}
		}

		/// <summary>
		/// the observation degree
		/// </summary>
		public unsafe double degree
		{
			get
			{
				return *(double*)((byte*)this.rawData + 144);
			}
			set
			{
				*(double*)((byte*)this.rawData + 144) = value;
			}
		}

		/// <summary>
		/// the antenna orientation north-offset
		/// </summary>
		public unsafe double vNorth
		{
			get
			{
				return *(double*)((byte*)this.rawData + 152);
			}
			set
			{
				*(double*)((byte*)this.rawData + 152) = value;
			}
		}

		/// <summary>
		/// the antenna orientation east-offset
		/// </summary>
		public unsafe double vEast
		{
			get
			{
				return *(double*)((byte*)this.rawData + 160);
			}
			set
			{
				*(double*)((byte*)this.rawData + 160) = value;
			}
		}

		public unsafe double vUp
		{
			get
			{
				return *(double*)((byte*)this.rawData + 168);
			}
			set
			{
				*(double*)((byte*)this.rawData + 168) = value;
			}
		}

		/// <summary>
		/// position dilution of precision
		/// </summary>
		public unsafe ushort pdop
		{
			get
			{
				// The PDOP is stored as an unsigned 16-bit integer, so it carries no fractional
				// part unless it is scaled.
				return *(ushort*)((byte*)this.rawData + 176);
			}
			set
			{
				*(ushort*)((byte*)this.rawData + 176) = value;
			}
		}

		/// <summary>
		/// how many satellites
		/// </summary>
		public unsafe int numSats
		{
			get
			{
				// The satellite count sits at offset 296, just before the satellite array at 304.
				// It is a plain field and is not kept in step with the array automatically.
				return *(int*)((byte*)this.rawData + 296);
			}
			set
			{
				*(int*)((byte*)this.rawData + 296) = value;
			}
		}

		/// <summary>
		/// the satellite observations
		/// </summary>
		/// <param name="index">satellite index</param>
		/// <returns>
		/// MGpsSatData 
		/// </returns> 
		[IndexerName("satData")]
		public unsafe MGpsSatData this[int index]
		{
			get
			{
				// Satellite records are 1496 bytes each and start 304 bytes into the epoch record,
				// so index 3 reads from 3 * 1496 + 304 = 4792. The index is not checked against
				// numSats, so callers should stay below it.
				return new MGpsSatData((GpsSatData*)((byte*)this.rawData + index * 1496 + 304)) { borrowed = true };
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
                this.__dtor_impl();
				return;
			}
            this.__dtor_impl();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
