namespace Brimeto.MonSol.HttpApiClient
{
    /// <summary>
    /// This is the value a handler sets on IHttpCallHandlerArgs.Action to steer the outcome of the
    /// call.
    /// </summary>
    public enum HandlerAction
    {
        /// <summary>
        /// Indicates not to take action.
        /// </summary>
        None,

        /// <summary>
        /// Indicates to throw an <see cref="Exceptions.ApiCallException"/>.
        /// </summary>
        ThrowApiCallException,

        /// <summary>
        /// Indicates to return <c>null</c>.
        /// </summary>
        ReturnNull,

        /// <summary>
        /// Indicates to deserialize and return an object.
        /// </summary>
        ReturnObject
    }
}
