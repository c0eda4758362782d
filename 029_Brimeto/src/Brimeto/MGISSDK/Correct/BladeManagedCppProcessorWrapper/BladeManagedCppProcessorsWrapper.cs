/*
 * Defines processor and point-status codes, constraint, solution and ephemeris kinds, progress and
 * position callbacks, and plain structs for static occupations and per-satellite ignore windows.
 */
using System;
using System.Runtime.InteropServices;
using GppProxy_3_1_32_1;

namespace Brimeto.MGISSDK.Correct.BladeManagedCppProcessorWrapper
{
    using MGPS_WEEK = System.Int32;
    using MGPS_SECOND = System.Double;
    using MGPS_MILLISECOND = System.Double;

    public enum InternalProcessorStatus
    {
        /// <summary>
        /// Zero is kept as the invalid code, so a default-initialised status never reads as Ok.
        /// </summary>
        StatusInvalid = 0,
        Ok = 1,
        Aborted = 2,
        BadParameters = 3,
        MissingRef = 4,
        MissingRover = 5,
        Missing_Eph = 6,

        /* Base File is bad (missing rom, etc) */
        BadRef = 7,
        /* Rover File is bad (missing rom, etc) */
        BadRover = 8,
        /* Ephemeris File is bad */
        BadEph = 9,
        NoCommonData = 10,
        NoEphemeris = 11,
        NoMemory = 12,

        // Structured Exception Handling Exception
        SHException = 13,
        NoIonoModel = 14,
    };

    public enum PointOccupationStatus
    {
        Invalid = 0,
        Ok = 1,
        NotProcessed = 2,
        NoDataFound = 3,
        TooFewSats = 4,
        BadPosition = 5
    };

    public enum ConstraintType
    {
        Invalid = 0,

        /// <summary>
        /// Members after Invalid count on from zero, so Full_3D is 1, Horizontal 2, Vertical 3 and
        /// VSFB 4.
        /// </summary>
        Full_3D,
        Horizontal,
        Vertical,
        VSFB
    };

    public enum ProcessSolutionType
    {
        Invalid = 0,

        /// <summary>
        /// Autonomous is 1, and IFlex ends the run at 5.
        /// </summary>
        Autonomous,
        DGPS,
        Float,
        Fixed,
        IFlex
    };
    public enum ProcessingEphemerisType
    {
        Automatic = 0,
        Broadcast = 1,
        Precise = 2,
    };
    public delegate void SetPositionInfoDelegate(PointOccupationInfo ptInfo);

    /// <summary>
    /// The bool result is marshalled as one byte rather than the default four-byte boolean.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public delegate bool BaseLineProgressDelegate(string procphase, int donepercent);

    public struct StaticOccupation
    {
        public Double StartTime;
        public Double EndTime;
        public uint NumPositions;
    }

    public struct SvIgnoreWindows
    {
        /// <summary>
        /// The window start and end each pair a GPS week with seconds into that week.
        /// </summary>
        public struct SvIgnoreWindow
        {
            public int mGPSWeekStart;
            public double mGPSSecondsStart;
            public int mGPSWeekEnd;
            public double mGPSSecondsEnd;
        };

        public int m_SvId;
        /// <summary>
        /// Nothing here keeps this count equal to the array length, so set both together.
        /// </summary>
        public int m_SvIgnoreWindowCount;
        public SvIgnoreWindow[] m_SvIgnoreWindows;
    }  
}
