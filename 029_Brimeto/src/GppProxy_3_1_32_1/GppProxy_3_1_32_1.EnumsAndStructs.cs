using System;
using System.Runtime.InteropServices;
using System.Security;

namespace GppProxy_3_1_32_1
{
    using MGPS_WEEK = System.Int32;
    using MGPS_SECOND = System.Double;

    /// <summary>
    /// Each value is a distinct power of two, so values can be OR-ed into one mask and tested with
    /// a bitwise AND; a new record must take the next free bit, 65536.
    /// </summary>
    public enum MGpsDescriptorFields
    {
        TOW_RECORD = 1,
        FTR_RECORD = 2,
        ANT_RECORD = 4,
        MET_RECORD = 8,
        CMT_RECORD = 16,
        RID_RECORD = 32,
        ANI_RECORD = 64,
        OPR_RECORD = 128,
        PGM_RECORD = 256,
        OBS_RECORD = 512,
        INB_RECORD = 1024,
        APP_RECORD = 2048,
        PRN_RECORD = 4096,
        LSN_RECORD = 8192,
        INT_RECORD = 16384,
        WLF_RECORD = 32768
    };

    /// <summary>
    /// Values 0 to 4 are file kinds and 6 onward are processors; 5, 11 and 12 are unassigned, so
    /// code testing ranges or values must not assume the numbering is continuous.
    /// </summary>
    public enum MGPP_OBJECT_TYPE
    {
        GPP_OBJECT_RAW_FILE,
        GPP_OBJECT_RINEX_FILE,
        GPP_OBJECT_RTCM_FILE,
        GPP_OBJECT_QUARK_FILE,
        GPP_OBJECT_SIRF_FILE,

        /// <summary>
        /// The explicit 6 restarts numbering, making DIF 7, VRS 8, PRE 9 and FORMAT_CONVERTOR 10.
        /// </summary>
        GPP_OBJECT_PPP_PROC=6,
        GPP_OBJECT_DIF_PROC,
        GPP_OBJECT_VRS_PROC,
        GPP_OBJECT_PRE_PROC,
        GPP_OBJECT_FORMAT_CONVERTOR,
        /// <summary>
        /// Fixed at 13 rather than following on from 10.
        /// </summary>
        GPP_OBJECT_BLADE_PROC = 13,
    }

    /// <summary>
    /// Ordinal values do not follow the version order: 2.10 is 4 and 3.02 is 5, so compare members
    /// by name, never by size.
    /// </summary>
    public enum MGppRinexFormat
    {
        GPP_RINEX_211,
        GPP_RINEX_212,
        GPP_RINEX_300,
        GPP_RINEX_301,
        GPP_RINEX_210,
        GPP_RINEX_302,
        GPP_RINEX_303,
    }

    public enum MSystemType
    {
        GPP_GPS,
        GPP_GLONASS,
        GPP_GALILEO,
        GPP_SBAS,
        GPP_QZSS,
        GPP_BDS
    }

    public enum MRawDataType
    {
        ASHTECH,
        RINEX,
        RTCM30,
        QUARK,
        SIRF,
        T02
    }

    /// <summary>
    /// Sequential layout with Pack 8 keeps x, y and z as three consecutive doubles, 24 bytes, so
    /// the struct can cross into native code unchanged.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 8)]
    public struct MGpsCoord
    {
        public double x, y, z;
    }

	/// <summary>
	/// Members take implicit values from 0 in declaration order, so inserting one shifts every
	/// later value.
	/// </summary>
	public enum MRawFileType
	{
		BFILE,				/**< GPS Broadcast Ephemeris File */
		EFILE,				/**< GLONASS Ephemeris File */
		SFILE,  			/**< Sinex File */
		DFILE,				/**< Differential Correction File */
		WFILE,				/**< Waas Correction File */
		IONFILE,			/**< Ionospheric File */
		OBSFILE,			/**< Hionoi specific GPS Observation */
		NAVFILE,			/**< GPS Navigation Group File */
		NAVGFILE,			/**< Bets Interface GPS Navigation Group File */
		NAVHFILE,			/**< Bets Interface SBAS Navigation Group File */
		NAVEFILE,			/**< Bets Interface GLONASS Navigation Group File */
		METFILE,			/**< Meteorology File */
		SBASFILE,			/**< Highest Group Data Structure File */
		COMPOBSFILE,		/**< Complete data base file of OBS, NAV, ION, MET, IONT, OBST, SIO groups. used for passing T02 data */
		EXTOBSFILE,			/**< Observation file that contains observation and extended channel tracking information */
        RTCM30FILE,
        QUARKFILE,
        SIRFFILE,
	};

    public enum MDGpsRcvr
	{
		DGPS_RCVR_BASE,		/**< base receiver */
		DGPS_RCVR_ROVER		/**< rover receiver  */
	};

    public enum MDataType 
    { 
        L1CA,
        L1P,
        L2P,
        L2CS
    };

    /// <summary>
    /// Implicit numbering from 0 puts DGPS_ORB_NONE at 9; new kinds belong at the end to keep the
    /// existing values.
    /// </summary>
    public enum MDGPSOrbitType
    {
        DGPS_ORB_BCAST,			/**< Use broadcast ephemeris */
        DGPS_ORB_SP3,			/**< Use SP3 orbits */
        DGPS_ORB_EF18,			/**< Use Expanded F18 orbits */		
        DGPS_ORB_SP3_RCLK,		/**< Use SP3 with Clock */
        DGPS_ORB_SP3_APC,       /**< Use SP3 with APC corrections */
        DGPS_ORB_SP3_RCLK_APC,  /**< Use SP3 with Clock and APC corrections */
        DGPS_ORB_WAAS_CORR,		/**< Use WAAS corrections */
        DGPS_ORB_SP3_RCLK_DCB,	/**< Use SP3 with Clock, DCB */
        DGPS_ORB_SP3_RCLK_DCB_APC, /**< Use SP3 with Clock, DCB and APC */
        DGPS_ORB_NONE			/**< Dont correct satellite position */
    };

    /// <summary>
    /// DGPS_ABSENT_FREQUENCY is pinned at 0, so a default-initialized field reads as absent and
    /// DGPS_G01 is 1.
    /// </summary>
    public enum MDGPSAntFrequencyType
    {
	    DGPS_ABSENT_FREQUENCY=0,	/** For some antennas no PCV is available -
 												   which is the PCV for it? We use
												   antenna NONE			  */
	    DGPS_G01, /** GPS L1 carrier */
	    DGPS_G02, /** GPS L2 carrier */
	    DGPS_G05,  /** GPS L5 carrier */	     
	    DGPS_R01, /** GLO L1 carrier */
	    DGPS_R02, /** GLO L2 carrier */
	    DGPS_E01, /** GAL L1 carrier - Brimeto specific             */
	    DGPS_E05, /** not official - Galileo E5-a (1176.45 MHz)      */
	    DGPS_E07, /** not official - Galileo E5-b (1207.14 MHz)      */
	    DGPS_E08, /** not official - Galileo E5 = E5-a+E5-b          */
	    DGPS_E06, /** not official - Galileo E6 (1278.75 MHz)       */
	    DGPS_C01, /** BDS B1 carrier                                */
        DGPS_C02, /** BDS B2 carrier                                */
	    DGPS_C07, /** BDS B2-2 carrier, aka fifth-generation        */
	    DGPS_C06, /** BDS B3 carrier                                */
	    DGPS_J01, /** QZSS 1 carrier, based on 20100309 PCV Printout, L1        */
        DGPS_J02, /** QZSS 2 carrier, based on 20100309 PCV Printout, L2        */
        DGPS_J05, /** QZSS 5 carrier, based on 20100309 PCV Printout, L5        */
        DGPS_J06, /** QZSS 6 carrier, based on 20100309 PCV Printout, L6        */
        DGPS_S01, /** SBAS 1 carrier L1, verifed to meet expected values for PCV vs Zenith angle. */
        DGPS_S05, /** SBAS 5 carrier L5-I, verifed to meet expected values for PCV vs Zenith angle. */
    };

    public enum MDGPSAntPCVType
{
	DGPS_ABSENT_PCV,       /** invalid PCV or N/A (none) antenna */
	DGPS_RELATIVE_PCV,     /** W04, C, C1, PCV vars are used */
	DGPS_ABSOLUTE_PCV,     /** A, A2, PCV vars are used */
	DGPS_INTERNAL_PCV      /** I, I2, PCV vars are used */
};
    public enum MDGPSWaasCorrType
    {
        DGPS_STATUS_NOT_CORRECTED,
        DGPS_STATUS_RANGE_FAST_CORRECTED,
        DGPS_STATUS_RANGE_IONO_CORRECTED,
        DGPS_STATUS_RANGE_FULL_CORRECTED,
    };

    /// <summary>
    /// Week plus SecOfWeek together form the epoch; a second count alone is ambiguous across week
    /// boundaries.
    /// </summary>
    public struct MDGPSSolution
    {
        public MGPS_WEEK Week;
        public MGPS_SECOND SecOfWeek;
        public bool IsValidLocalCoord;
        public double Lon;
        public double Lat;
        public double Alt;
        public double VerticalOffset;
        public double HorizontalOffset;
        public double Degree;
        public double X;
        public double Y;
        public double Z;
        public double DeltaX;
        public double DeltaY;
        public double DeltaZ;
        public double ErrorX;
        public double ErrorY;
        public double ErrorZ;
        public double CorrelXY;
        public double CorrelYZ;
        public double CorrelXZ;
        public int Sats;
        public double PDOP;
        public double PostFitResid;
        public bool Fixed;
        public int Status;
        public int Epoch;
        public double Span;
    };

    /// <summary>
    /// A window runs from WeekStart/SecStart to WeekEnd/SecEnd; both halves of each end are needed
    /// when it crosses a week.
    /// </summary>
    public struct MDGPSDataSection
    {
        public int WeekStart;
        public double SecStart;
        public int WeekEnd;
        public double SecEnd;
        public int SV;
    }

    /// <summary>
    /// Week and SecOfWeek form one epoch, as in the solution record.
    /// </summary>
    public struct MDGPSObsInfo
    {
        public int Week;
        public double SecOfWeek;
        public bool IsMoving;
        public int SiteId;
        public double AntHeight;
    }
}
