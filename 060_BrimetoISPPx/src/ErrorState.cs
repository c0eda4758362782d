namespace Brimeto.IS.PPx
{
    /// <summary>
    /// Error states that are returned within the result object.
    /// </summary>
    public enum ErrorState : short
    {
        /// <summary>
        /// Values are implicit and counted from 0 as the trailing comments show, so a new state
        /// must go at the end; inserting one shifts every later number seen by existing clients.
        /// </summary>
        OK,                                 // 0 Processing was successfully completed
        Cancelled,                          // 1 Processing was cancelled by the user while it was running
        NoReferenceData,                    // 2 The reference or the UNC path on the reference station is empty - there is no file available. 
        InvalidProcessingResultStatus,      // 3 An error occurred while an attempt was made to process the data with RRD.
        NoGVRSCreated,                      // 4 The GVRS file was not created.
        RRDMemoryAllocationError,           // 5 
        RRDFileNotFound,                    // 6
        RRDFileNotSupported,                // 7
        RRDFileReadError,                   // 8
        RRDInvalidFileHandle,               // 9
        RRDInvalidIndex,                    // 10
        RRDParameterNotAvailable,           // 11
        RRDInvalidParameterType,            // 12
        RRDUnknownError,                    // 13
        NoStartTimeInUserInput,             // 14 Can not obtains session's starttime from the UserInput file.
        NoStopTimeInUserInput,              // 15 Can not obtains session's stoptime from the UserInput file.
        NoDurationInUserInput,              // 16 Can not obtains session's starttime from the UserInput file.
        NoDurationInGVRS,                   // 17 Can not get session's duration from GVRS
        PPEngineProcessAborted,             // 18 PPEngine was aborted by the processing server possibly into the calculation phase
        PPEngineInvalidParameters,          // 19 PPEngine process start failed due to invalid parameters
        PPEngineCanNotOpenRefFile,          // 20 PPEngine process start failed because the reference file cannot be open
        PPEngineCanNotOpenRovFile,          // 21 PPEngine process start failed because the rover file cannot be open
        PPEngineCanNotOpenEphFile,          // 22 PPEngine process start failed because the ephemeris file cannot be open
        PPEngineBadRefFile,                 // 23 Input reference file is wrongly formatted
        PPEngineBadRovFile,                 // 24 Input rover file is wrongly formatted
        PPEngineBadEphFile,                 // 25 Input ephemeris file is wrongly formatted
        PPEngineNoCommonData,               // 26 There is not enough common data between reference and rover files 
        PPEngineNoCommonEph,                // 27 There is not common ephemeris between reference and rover files 
        PPEngineNotEnoughMemory,            // 28 PPEngine is out of memory
        PPEngineNoIonoModel,                // 29
        NoReportCreated,                    // 30 The report file was not created.
        EmailDeliverySmtpServerError,       // 31
        EmailDeliveryGeneralFailure,        // 32
        UnzipError,                         // 33 A zip file could not be uncompressed.
        InternalError,                      // 34 An internal (and unexpected) error occurred.
        MismatchedPositions,                // 35 The files have the same station code but their positions does not match.
        MismatchedReceiverNames,            // 36 The files have the same station code but their receivers does not match.
        MismatchedAntennaIDs,               // 37 The files have the same station code but their antennas does not match.
        MismatchedAntennaHeights,           // 38 The files have the same station code but their antenna heights does not match.
        MismatchedDataIntervals,            // 39 The files have different data intervals. 
        TimeGapBetweenFilesTooLarge,        // 40 The time gap between the two files is larger than the maximum allowable time gap. 
        DataOverlap,                        // 41 The files have overlapping data.
        UnknownAntennaIGSName,              // 42 The antenna name indicated in the RINEX file doesn't match any wellknown antenna's IGS name.
        NoActiveSubscription,               // 43  The user doesn't have any active and valid subscription, so he can't order anything.
        InsufficientUsageLeftOnSubscription,// 44 The session length exceeds the user's remaining usage. 
        NotEnoughDataForReliableProcessingResults, // 45
        InvalidReceiverName,                // 46 
        InvalidAntennaName,                 // 47 
        /// <summary>
        /// Unlike the failure states, this one describes processing that is only delayed for now.
        /// </summary>
        Postponed,                          // 48 Processing is postponed due to a temporary situation, e.g. the RTX CSRS data file for the order's time frame is 
        // not yet available. 
        NotCartesianCoordinates,            // 49 the supplied coordinates are in a non-cartesian coordinate system 
        /// <summary>
        /// The stored numbers continue from 49 here; keep the numbered comments in step with the
        /// member order when editing.
        /// </summary>
        NoObservationsForSessionInUserInput,// 50  There are no observations for session in the UserInput
        NoStationCode,                      // 51 There isn't a station code in the UserInput file.
        MismatchedStationCodes,             // 52 The markername in the RINEX header doesn't match the ones given in the userInput:
        // some-station// instead of 
        // SOME_STATION0
        MinimumSessionLengthNotReached,     // 53 Observations are available beyond order's start and stop time. 
        MaximumSessionLengthExceeded,       // 54 Observations are available within order's start and stop time.  
        AtLeastTwoFrequenciesRequired,      // 55 At least two frequencies are required.
        CbcConditionFailed_MinDuration,     // 56 The check of the supplied CBC file failed, regarding to input duration.
        CbcConditionFailed_MinDataInterval, // 57 The check of the supplied CBC file failed, regarding to input data interval.
        CbcConditionFailed_MinEpochAvailability,  // 58 The check of the supplied CBC file failed, regarding to minimal epoch availability.
        CbcConditionFailed_MissingInformation, // 59 The requested processing option cannot be used until the 
        //provided data file contains the required header information fields.
        CbcConditionFailed_InternalError // 60 Failed to calculate the input conditions.
    }
}
