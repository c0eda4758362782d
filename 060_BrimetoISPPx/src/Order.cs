using System;
using System.Text;
using System.Runtime.Serialization;
using System.Globalization;


namespace Brimeto.IS.PPx
{
    // -------------------------------------------------------------------------------------------
    //
    /// <summary>
    ///   Order info like reference number, processing state, processing error, creation time, ...
    /// </summary>
    // 
    // -------------------------------------------------------------------------------------------
    [DataContract]
    public class Order
    {
        private long m_OrderId;
        private string m_ReferenceNumber;
        private string m_OriginalFileName;
        private OrderState m_ProcessingState;
        private ErrorState m_ProcessingError;
        private Progress m_ProcessingProgress;
        /// <summary>
        /// Starts as "OK" so an order made with the upload constructor reports no error without
        /// ever touching ProcessingError.
        /// </summary>
        private string m_ProcessingErrorName = ErrorState.OK.ToString();
        private int m_UserId;
        private DateTime m_LastModificationUtc;
        private DateTime? m_UploadTime;
        /// <summary>
        /// Kept apart from m_ProcessingError so the raw number survives even when the enum value is
        /// clamped for older clients.
        /// </summary>
        private short m_ProcessingErrorNumber;


        // -------------------------------------------------------------------------------------------
        /// <summary>
        /// Used for new order with the given order number and upload time.
        /// </summary>
        /// <param name="orderId">Order number for this order</param>
        /// <param name="referenceNumber">Order reference number</param>
        /// <param name="userId">User identifier for order user</param>
        /// <param name="originalFileName">Original file name</param>
        /// <param name="uploadTime">UTC time of order upload</param>
        // -------------------------------------------------------------------------------------------
        public Order(long orderId, string referenceNumber, int userId, string originalFileName, DateTime? uploadTime)
        {
            m_OrderId = orderId;
            m_ReferenceNumber = referenceNumber;
            m_UserId = userId;
            m_OriginalFileName = originalFileName;
            m_UploadTime = uploadTime;
            // Progress is never null for new orders, so ToString and clients can read
            // OverallProgress directly.
            m_ProcessingProgress = new Progress();     // 0%
        }


        // -------------------------------------------------------------------------------------------
        /// <summary>
        /// Used to return order objects from the database.
        /// </summary>
        /// <param name="orderId">Order number for this order</param>
        /// <param name="referenceNumber">Order reference number</param>
        /// <param name="userId">User identifier for order user</param>
        /// <param name="originalFileName">Original file name</param>
        /// <param name="processingState">Current processing state</param>
        /// <param name="progress">Progress (state and file progress)</param>
        /// <param name="errorState">Error state for order if failed</param>
        /// <param name="lastModificationUtc">UTC Date and time of last modification</param>
        /// <param name="uploadTime">UTC time of order upload</param>
        // -------------------------------------------------------------------------------------------
        public Order(long orderId, string referenceNumber, int userId, string originalFileName, OrderState processingState,
            Progress progress, ErrorState errorState, DateTime lastModificationUtc, DateTime? uploadTime)
        {
            m_OrderId = orderId;
            m_ReferenceNumber = referenceNumber;
            m_UserId = userId;
            m_OriginalFileName = originalFileName;
            m_ProcessingState = processingState;
            m_ProcessingProgress = progress;
            // Goes through the property setter, not the field, so ProcessingErrorNumber and
            // ProcessingErrorName are filled in at the same time.
            this.ProcessingError = errorState;
            m_LastModificationUtc = lastModificationUtc;
            m_UploadTime = uploadTime;
        }


        // -------------------------------------------------------------------------------------------
        /// <summary>
        /// Numerical unique identifier within each gate for the order.
        /// </summary>
        [DataMember]
        public long OrderId
        {
            get { return m_OrderId; }
            set { m_OrderId = value; }
        }


        // -------------------------------------------------------------------------------------------
        /// <summary>
        /// Sent as part of upload request.
        /// </summary>
        [DataMember]
        public string ReferenceNumber
        {
            get { return m_ReferenceNumber; }
            set { m_ReferenceNumber = value; }
        }


        // -------------------------------------------------------------------------------------------
        /// <summary>
        /// Sent as part of upload request. Informational element.
        /// </summary>
        [DataMember]
        public string OriginalFileName
        {
            get { return m_OriginalFileName; }
            set { m_OriginalFileName = value; }
        }


        // -------------------------------------------------------------------------------------------
        /// <summary>
        /// Describes the current state of an order.
        /// </summary>
        [DataMember]
        public OrderState ProcessingState
        {
            get { return m_ProcessingState; }
            set { m_ProcessingState = value; }
        }


        // -------------------------------------------------------------------------------------------
        /// <summary>
        /// OBSOLETE: Describes the error type if the processing state is 'failed'
        /// </summary>
        [DataMember]
        [Obsolete("The ProcessingError property is obsolete as it is not forward compatible with new error states. Please use ProcessingErrorNumber and/or ProcessingErrorName instead.")]
        private ErrorState ProcessingError
        {
            get { return m_ProcessingError; }
            set
            {
                // Codes above 52 are mapped to InternalError so older clients never receive an
                // enum value they cannot read. Number and name below still carry the real code.
                if ((short)value > 52)
                {
                    m_ProcessingError = ErrorState.InternalError;  // closest fitting error for compatibility reasons
                }
                else
                {
                    m_ProcessingError = value;
                }

                // Always set from the original value, before clamping. Example: code 60 gives
                // m_ProcessingError = InternalError, number 60, and the name of code 60.
                this.ProcessingErrorNumber = (short)value;
                this.ProcessingErrorName = value.ToString();
            }
        }


        // -------------------------------------------------------------------------------------------
        /// <summary>
        /// Error State number 
        /// </summary>
        [DataMember]
        public short ProcessingErrorNumber
        {
            get { return m_ProcessingErrorNumber; }
            private set { m_ProcessingErrorNumber = value; }
        }


        // -------------------------------------------------------------------------------------------
        /// <summary>
        /// Error State name
        /// </summary>
        [DataMember]
        public string ProcessingErrorName
        {
            get { return m_ProcessingErrorName; }
            private set { m_ProcessingErrorName = value; }
        }


        // -------------------------------------------------------------------------------------------
        /// <summary>
        /// Can be used as an absolute measure for overall progress and per file progress.
        /// </summary>
        [DataMember]
        public Progress ProcessingProgress
        {
            get { return m_ProcessingProgress; }
            set { m_ProcessingProgress = value; }
        }


        // -------------------------------------------------------------------------------------------
        /// <summary>
        /// UTC date and time of last modification
        /// </summary>
        [DataMember]
        public DateTime LastModificationUtc
        {
            get { return m_LastModificationUtc; }
            set { m_LastModificationUtc = value; }
        }


        /// <summary>
        /// Not a DataMember, so the user id is never sent to clients and stays 0 after
        /// deserialization.
        /// </summary>
        public int UserId
        {
            get { return m_UserId; }
        }


        // -------------------------------------------------------------------------------------------
        /// <summary>
        /// UTC date and time of order upload
        /// </summary>
        public DateTime? UploadTime
        {
            get { return m_UploadTime; }
        }


        // -------------------------------------------------------------------------------------------
        /// <summary>
        /// Returns a string that represents the current order
        /// </summary>
        /// <returns>A string that represents the current order</returns>
        public override string ToString()
        {
            StringBuilder strb = new StringBuilder();
            strb.Append("Order: ");
            strb.AppendFormat("OrderId={0}", m_OrderId);
            // A null file name prints as "N/A". The reference number below prints as an empty
            // string when null.
            strb.AppendFormat(", FileName={0}", m_OriginalFileName == null ? "N/A" : m_OriginalFileName);
            strb.AppendFormat(", LastModificationUtc={0}", m_LastModificationUtc);
            strb.AppendFormat(", ProcessingErrorName={0}", m_ProcessingErrorName);
            // Progress can be null for orders loaded from storage, so it is guarded here. The
            // invariant culture keeps the number format the same in every log.
            strb.AppendFormat(", ProcessingProgress={0}", m_ProcessingProgress != null ? m_ProcessingProgress.OverallProgress.ToString(CultureInfo.InvariantCulture) : "N/A");
            strb.AppendFormat(", ProcessingState={0}", m_ProcessingState);
            strb.AppendFormat(", ReferenceNumber={0}", m_ReferenceNumber);
            // A missing upload time prints as default(DateTime), not as "N/A".
            strb.AppendFormat(", UploadTime={0}", m_UploadTime ?? default(DateTime));
            strb.AppendFormat(", UserId={0}", m_UserId);            
            return strb.ToString();
        }
    }
}
