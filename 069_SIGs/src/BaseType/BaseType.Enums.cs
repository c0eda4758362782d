/*
 * Declares the value types of the BaseType unit. Most are plain enumerations whose members carry
 * explicit byte numbers. Four are subrange types (pens, rowrange, colrange, sizerange) that name
 * only a MinValue and a MaxValue and repeat those bounds in a TUInt32SubrangeAttribute. Nothing
 * here runs code. Each type ties a number to a name, so values stored or compared elsewhere depend
 * on these numbers staying as written.
 */
namespace BaseType {
    using Borland.Vcl;
    [Borland.Delphi.TSubrange]
    [Borland.Delphi.TUInt32SubrangeAttribute(1u, 15u, typeof(byte))]
    [Borland.Delphi.TUnitName("BaseType")]
    public enum pens : byte {
        MinValue = 1,
        MaxValue = 15
    }
    [Borland.Delphi.TUnitName("BaseType")]
    public enum PtFileType : byte {
        /// <summary>
        /// Numbers run from 0 to 20 without gaps, so Last_PtFileType at 21 equals the count of the
        /// kinds before it.
        /// </summary>
        Allfiles = 0, Controll = 1, Field = 2, Geometry = 3, Adjusted = 4, Digitised = 5, Interpolated = 6, Imported = 7, ObsControl = 8, SuspectGPS = 9, Traverse = 10, 
        RawGPS = 11, ProcessedGPS = 12, CoreSample = 13, Runline = 14, RawHydro = 15, Tide = 16, Levelled = 17, RoadCompute = 18, RoadAlign = 19, DiffGPS = 20, 
        Last_PtFileType = 21
    }
    [Borland.Delphi.TUnitName("BaseType")]
    [Borland.Delphi.TSubrange]
    [Borland.Delphi.TUInt32SubrangeAttribute(1u, 255u, typeof(byte))]
    public enum rowrange : byte {
        MinValue = 1,
        MaxValue = 255
    }
    [Borland.Delphi.TSubrange]
    [Borland.Delphi.TUnitName("BaseType")]
    [Borland.Delphi.TUInt32SubrangeAttribute(1u, 255u, typeof(byte))]
    public enum colrange : byte {
        MinValue = 1,
        MaxValue = 255
    }
    [Borland.Delphi.TUnitName("BaseType")]
    public enum scalarmode : byte {
        lefthand = 0,
        righthand = 1
    }
    [Borland.Delphi.TSubrange][Borland.Delphi.TUInt32SubrangeAttribute(1u, 65025u, typeof(ushort))]
    [Borland.Delphi.TUnitName("BaseType")]
    public enum sizerange : ushort {
        MinValue = 1,
        MaxValue = 65025
    }
    [Borland.Delphi.TUnitName("BaseType")]
    public enum file_action_type : byte {
        reading = 0,
        overwriting = 1,
        appending = 2
    }
    [Borland.Delphi.TUnitName("BaseType")]
    public enum file_status_type : byte {
        no_file = 0,
        file_locked = 1,
        file_avail = 2
    }
    [Borland.Delphi.TUnitName("BaseType")]
    public enum rotation : byte {
        rotup = 0,
        rotdown = 1,
        rotleft = 2,
        rotright = 3
    }
    [Borland.Delphi.TUnitName("BaseType")]
    public enum scale_type : byte {
        world = 0,
        paper = 1,
        screen = 2
    }
    [Borland.Delphi.TUnitName("BaseType")]
    public enum PSsymType : byte {
        /// <summary>
        /// Numbers run unbroken from PSnul = 0 to PSSlopeLotSize = 63, so a new member needs 64 or
        /// above. Reusing a number would make two names compare equal.
        /// </summary>
        PSnul = 0, PSptNum = 1, PSpen = 2, PSlineType = 3, PSlot = 4, PSarea = 5, PStext = 6, PSendChar = 7, PSbearing = 8, PSdist = 9, 
        PSincl = 10, PSomit = 11, PSbound = 12, PSboundIncl = 13, PSboundOmit = 14, PSlineNum = 15, PScurveSt = 16, PScurveEnd = 17, PStanCurveSt = 18, PStanCurveEnd = 19, 
        PStextParam = 20, PSrepeatLen = 21, PSwidth = 22, PSannotPt = 23, PSunknown = 24, PSend = 25, PSlinetext = 26, PSlargeArc = 27, PSsymbol = 28, PSsymSize = 29, 
        PSsymRotation = 30, PSsymPen = 31, PSElipse = 32, PSradCurveSt = 33, PSradCurveEnd = 34, PSptAnOffset = 35, PSlnAnOffset = 36, PSptAnOrtn = 37, PSlnAnOrtn = 38, PSptAnTypes = 39, 
        PSlnAnTypes = 40, PSptAnDP = 41, PSlnAnDP = 42, PSanFont = 43, PSanPen = 44, PSanCharSize = 45, PStextCoords = 46, PSHatchSt = 47, PSHatchEnd = 48, PSCrossHatch = 49, 
        PSHatchAngle = 50, PSHatchSpace = 51, PSClockArc = 52, PSAntiCArc = 53, PStextDesc = 54, PSlayerName = 55, PSSlopeSt = 56, PSSlopeEnd = 57, PSSlopeBottomSt = 58, PSSlopeMajorInt = 59, 
        PSSlopeMinorInt = 60, PSSlopeMinorPct = 61, PSSlopeMaxLength = 62, PSSlopeLotSize = 63
    }
    [Borland.Delphi.TUnitName("BaseType")]
    public enum PSmodeType : byte {
        ScanFile = 0,
        ScanLine = 1
    }
    [Borland.Delphi.TUnitName("BaseType")]
    public enum SDnameType : byte {
        /// <summary>
        /// Runs from 0 to 27, and SDnul = 0 is the default of an unassigned value.
        /// </summary>
        SDnul = 0, SDlnPen = 1, SDudltLn = 2, SDpatLen = 3, SDptAnnot = 4, SDptAnDP = 5, SDlnAnnot = 6, SDlnAnDP = 7, SDptSym = 8, SDsymSize = 9, 
        SDsymPen = 10, SDchOrtn = 11, SDchSize = 12, SDchSet = 13, SDchPen = 14, SDxmax = 15, SDymax = 16, SDpapSize = 17, SDborder = 18, SDrotation = 19, 
        SDgtype = 20, SDstdHdg = 21, SDhdgSize = 22, SDpenSpeed = 23, SDoutOpt = 24, SDcom = 25, SDsymOrtn = 26, SDlnWidth = 27
    }
    [Borland.Delphi.TUnitName("BaseType")]
    public enum expression_Errors : byte {
        /// <summary>
        /// no_Error = 0 is the default, so a fresh expression_Errors value reads as no_Error until
        /// an error is assigned. FParseErrType follows the same rule with FPNoErr.
        /// </summary>
        no_Error = 0, null_string = 1, unexpected_right_paren = 2, right_paren_expected = 3, overflow = 4, divide_by_zero = 5, bad_term = 6, bad_point_pair = 7, unexpected_op = 8, op_expected = 9, 
        outside_field_limits = 10, stack_overflow = 11, bad_sign_format = 12
    }
    [Borland.Delphi.TUnitName("BaseType")]
    public enum country_type : byte {
        USA = 0, Britain = 1, New_Zealand = 2, Australia = 3, Singapore = 4, Fiji = 5, Malaysia = 6, Japan = 7, France = 8, Germany = 9, 
        Netherlands = 10, Italy = 11, Spain = 12, Switzerland = 13, South_Africa = 14, Finland = 15, Norway = 16, Sweden = 17, Denmark = 18, Canada = 19, 
        Taiwan = 20, Belgium = 21, Portugal = 22, Mexico = 23, Ireland = 24, China = 25, Vietnam = 26
    }
    [Borland.Delphi.TUnitName("BaseType")]
    public enum rounding_reqd_type : byte {
        no_rounding = 0, trunc_at_seconds_if_zero = 1, trunc_all_seconds = 2, trunc_no_minutes_or_seconds = 3
    }
    [Borland.Delphi.TUnitName("BaseType")]
    public enum FParseErrType : byte {
        FPNoErr = 0, FPCouldNotOpen = 1, FPFileEnd = 2, FPNotWord = 3, FPNotString = 4, FPNotNumber = 5, FPNotChar = 6, FPNotOperator = 7, FPBadWord = 8, FPBadString = 9, 
        FPBadNumber = 10, FPBadChar = 11, FPNotBlockStart = 12, FPNotBlockEnd = 13
    }
    [Borland.Delphi.TUnitName("BaseType")]
    public enum AngleNormalizationMethod : byte {
        NoNormalization = 0, Normalize0to360 = 1, Normalize180to180 = 2
    }
}
