namespace Brimeto.IS.PPx
{
    /// <summary>
    /// AuthState describes the service states according to authentication result messages that are given via GetStatus() in Login.cs
    /// </summary>
    public enum OperationState
    {
        /// <summary>
        /// Indicates a successfully anwered request
        /// </summary>
        Success,

        /// <summary>
        /// Indicates invalid credentials 
        /// </summary>
        NotAuthenticated,

        /// <summary>
        /// Indicates that the user is not authorized to perform the operation
        /// </summary>
        NotAuthorized,

        /// <summary>
        /// Indicates that an order request could not be answered because no order with the given search key was found in the DB
        /// </summary>
        OrderNotFound,

        /// <summary>
        /// Indicates that the requested report could not be found at designated location any more
        /// </summary>
        ReportNotFound,

        /// <summary>
        /// Indicates that the requested state change is invalid in context of the current order state
        /// </summary>
        InvalidOperation,

        /// <summary>
        /// Indicates that the given operation has caused an internal server error.
        /// </summary>
        InternalServerError
    }
}
