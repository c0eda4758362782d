namespace Brimeto.IS.PPx
{
    /// <summary>
    /// Error types that represent problems related to an incorrect API usage
    /// </summary>
    public enum ClientErrorMessageType : short
    {
        /// <summary>
        /// Indicates an unexpected internal error on the service backend
        /// </summary>
        InternalError,

        /// <summary>
        /// Indicates that the supplied user name is wrong
        /// </summary>
        InvalidUserName,

        /// <summary>
        /// Indicates that the supplied password is wrong
        /// </summary>
        InvalidPassword,

        /// <summary>
        /// Indicates that the reference search string exceeds the maximum length (currently 30 characters)
        /// </summary>
        ReferenceSearchStringTooLong,

        /// <summary>
        /// Indicates that the reference search string is empty 
        /// </summary>
        ReferenceSearchStringEmpty,

        /// <summary>
        /// Indicates that the file name supplied in the PrepareOrder() request is missing, or exceeds the maximum length
        /// </summary>
        InvalidFileName,

        /// <summary>
        /// Indicates that the file stream supplied in the PrepareOrder() request is missing, or empty
        /// </summary>
        InvalidFileStream,

        /// <summary>
        /// Indicates that the supplied file type or that found in the supplied input file is either unspecified or not supported
        /// </summary>
        InvalidFileType,

        /// <summary>
        /// Indicates that the options object is missing from the request, or that it is inconsistent
        /// </summary>
        InvalidOptions,
        
        /// <summary>
        /// Indicates that the orderId field is missing from the subsequent request message
        /// </summary>
        InvalidOrderId,

        /// <summary>
        /// Indicates that the order id that was given in the request could not be matched to any Orders known to IPPx
        /// </summary>
        OrderIdNotFound,

        /// <summary>
        /// Indicates that no orders could be found for the reference search string supplied in the request
        /// </summary>
        OrdersNotFound,
        
        /// <summary>
        /// Indicates that the authenticated user has no right to perform the operation
        /// </summary>
        UserNotAuthorized,
     
        /// <summary>
        /// Indicates that an authenticated user has no usage credits left in his / her account
        /// </summary>
        UserHasNoResourceUsageLeft,

        /// <summary>
        /// The user has not the required role to do the requested operation.
        /// </summary>
        UserHasNotTheRequiredRole,

        /// <summary>
        /// Indicates that the state of the order does not allow for the order to be restarted
        /// </summary>
        OrderStateDoesNotAllowOrderRestarting,

        /// <summary>
        /// Indicates that the state of the order does not allow for the order to be cancelled
        /// </summary>
        OrderStateDoesNotAllowOrderCancelling,

        /// <summary>
        /// Indicates that the state of the order does not allow for the order to be deleted
        /// </summary>
        OrderStateDoesNotAllowOrderDeleting,

        /// <summary>
        /// Indicates that the check of the supplied file failed.
        /// </summary>
        FileCheckFailed,

         /// <summary>
        /// Indicates that an RRD error occurred while processing the supplied data.
        /// </summary>
        RRDError,

        /// <summary>
        /// Indicates that the receiver type specified in the UserInput file does not match any of the receivers supported by the processor
        /// </summary>
        InvalidReceiver,

        /// <summary>
        /// Indicates that the antenna type specified in the UserInput file does not match any of the antennas supported by the processor
        /// </summary>
        InvalidAntenna,

        /// <summary>
        /// Indicates that the session length on the order or in the UserInput file does not fall into the range supported by IPPx (usually between 900 and 14400 seconds)
        /// </summary>
        InvalidSessionLength,

        /// <summary>
        /// Indicates that the receiver type specified in the UserInput file does not match the receiver type included in the RINEX files supplied
        /// </summary>
        InvalidReceiverType,
        
        /// <summary>
        /// Indicates that the supplied trajectory is not consisted with the time of the supplied observation data.
        /// </summary>
        TrajectorySyntaxError,
         /// <summary>
        /// The check of the supplied CBC file failed, regarding to input duration.
        /// </summary>
        CbcConditionCheckFailed_MinDuration,

        /// <summary>
        /// The check of the supplied CBC file failed, regarding to input data interval.
        /// </summary>
        CbcConditionCheckFailed_MinDataInterval,

        /// <summary>
        /// The check of the supplied CBC file failed, regarding to minimal epoch availability.
        /// </summary>
        CbcConditionCheckFailed_MinEpochAvailability,

        /// <summary>
        /// The requested processing option cannot be used until the provided data file contains the required
        /// header information fields.
        /// </summary>
        CbcConditionFailed_MissingInformation,
        /// <summary>
        /// The user account does not meet the minimal age requirements
        /// </summary>
        MinAgeRequirementNotMet
    }
}
