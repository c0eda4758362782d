namespace Brimeto.IS.PPx
{
    using System.ServiceModel;

    using Brimeto.IS.PPx.Messages;

    /// <summary>
    /// Extension of the IRtxPostProcessingService interface with methods related to the Code Bias Calibration
    /// </summary>
    [ServiceContract]
    public interface ICodeBiasCalibrationServiceExtension
    {
        /// <summary>
        /// Return all necessary authorization and data parameters to the client
        /// </summary>
        [OperationContract]
        CalibrationConditions GetCalibrationConditions(string userName, string password);

        /// <summary>
        /// Service to initiate code bias calibration for a certain receiver if CBC related information
        /// (i.e. firmware version and code bias correction related information) is missing
        /// </summary>
        [OperationContract]
        CalibrationStatus GetCalibrationStatus(string userName, string password, long orderId);

        /// <summary>
        /// Extension operations are exposed through IPPxGate, which inherits this contract, so
        /// renaming them changes the operation names clients call.
        /// </summary>
        [OperationContract]
        GetLatestCalibrationsResponseMessage GetLatestCalibrations(GetLatestCalibrationsRequestMessage request);

        [OperationContract]
        GetLatestReceiverCalibrationsResponseMessage GetLatestReceiverCalibrations(GetLatestReceiverCalibrationsRequestMessage request);

        /// <summary>
        /// Reuses the report request and response messages; the CbcApprovalLog report file type
        /// names this content.
        /// </summary>
        [OperationContract]
        GetReportResponseMessage GetCalibrationApprovalLog(GetReportRequestMessage request);
    }
}
