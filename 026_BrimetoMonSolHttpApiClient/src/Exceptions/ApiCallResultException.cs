namespace Brimeto.MonSol.HttpApiClient.Exceptions
{
    using System;
    using System.Net;
    using System.Runtime.Serialization;
    using System.Security.Permissions;

    /// <summary>
    /// An exception thrown by <see cref="IHttpApiClient"/> that includes
    /// the result object.
    /// </summary>
    /// <typeparam name="T">Type of result object</typeparam>
    [Serializable]
    public class ApiCallResultException<T> : ApiCallException
    {
        /// <summary>
        /// Initializes an instance of <see cref="ApiCallResultException{T}"/>.
        /// </summary>
        /// <param name="statusCode">HTTP status code</param>
        /// <param name="obj">Result object</param>
        public ApiCallResultException(HttpStatusCode statusCode, T obj)
            : base(statusCode, string.Format("Result object of type {0}", typeof(T)))
        {
            // Result may be null or default(T). The message names only typeof(T), never the result
            // value.
            Result = obj;
        }

        /// <summary>
        /// Result object
        /// </summary>
        public T Result
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes an instance of <see cref="ApiCallResultException{T}"/>.
        /// </summary>
        /// <param name="info">Serialization info</param>
        /// <param name="context">Serialization context</param>
        protected ApiCallResultException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // This reads the value stored under "ResultObject" by GetObjectData. T must itself be
            // serializable for the round trip to work.
            Result = (T)info.GetValue("ResultObject", typeof(T));
        }

        /// <summary>
        /// Gets the object data for serialization.
        /// </summary>
        /// <param name="info">Serialization info</param>
        /// <param name="context">Serialization context</param>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
                throw new ArgumentNullException("info");

            // The key must match the one read in the serialization constructor. The base status
            // code is added afterwards.
            info.AddValue("ResultObject", Result);
            base.GetObjectData(info, context);
        }
    }
}
