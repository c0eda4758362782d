namespace nsBaselineProcessor
{
    /// <summary>
    /// The kinds of message the native processor reports.
    /// </summary>
    public enum eBaselineProcessorMessageType
    {
        /// <summary>
        /// Members after this one take implicit values counting up by one, ending at 32 for
        /// eBP_NoL1OnlyFinalRunAvailable. Inserting or reordering members shifts the number of
        /// every later kind.
        /// </summary>
        eBP_UndefinedMessageType = 0,
        eBP_InsufficientAvailableSVs,
        eBP_InsufficientEnabledSVs,
        eBP_InsufficientEphemeris,
        eBP_InsufficientVisibleSVs,
        eBP_InsufficientCode,
        eBP_InsufficientPhase,
        eBP_SuspectInitialPosition,
        eBP_HighRMSWarning,
        eBP_HighRMS,
        eBP_HighPDOP,
        eBP_NoFilterUpdate,
        eBP_FilterReset,
        eBP_Sv_Disabled,
        eBP_Sv_BelowSNRMask,
        eBP_Sv_MissingBroadcastEph,
        eBP_Sv_MissingPreciseEph,
        eBP_Sv_BelowElevMask,
        eBP_Sv_CodeOutlier,
        eBBp_SV_PhaseOutlier,
        eBP_PreciseEphemerisSelected,
        eBP_BroadcastEphemerisSelected,
        eBP_MixedEphemerisSelected,
        eBP_BaseTropoScaleFactorEstimated,
        eBP_RoverTropoScaleFactorEstimated,
        eBP_ForcedFloat,
        eBP_ForcedL1Only,
        eBP_MissingAntennaDefinitionFile,
        eBP_MissingPhaseCenterTableFile,
        eBP_MissingNGSPhaseCenterTableFile,
        eBP_NoAntennaPhaseCenterCorrectionsApplied,
        eBP_SatelliteWasUsedForProcessing,
        eBP_NoL1OnlyFinalRunAvailable
    }
}
