namespace Brimeto.IS.PPx
{
    using System.ServiceModel;

    using Brimeto.IS.PPx.MessageContracts;
    using Brimeto.IS.PPx.Messages;

    /// <summary>
    /// IPPxGate service interface of the post-processing for use by client applications.
    /// </summary>
    [ServiceContract]
    public interface IPPxGate : ICodeBiasCalibrationServiceExtension, IOrbitDataDownloadServiceExtension
    {
        /// <summary>
        /// This interface method is deprecated. The RTX post-processing service supports all receivers and antennas. 
        /// For backward compatibility reasons, this interface methods returns the devices supported as of Dec 2013. 
        /// </summary>
        [OperationContract]
        [System.Obsolete("This interface method is deprecated. The RTX post-processing service supports all receivers and antennas. For backward compatibility reasons, this interface methods returns the devices supported as of Dec 2013.")]
        SupportedDevices GetSupportedDevices();

        /// <summary>
        /// Operations without a summary still form part of the published contract; their names and
        /// signatures must stay stable for existing clients.
        /// </summary>
        [OperationContract]
        AvailableOptions GetAvailableOptions();

        /// <summary>
        /// Initiate the processing for a given processing order.
        /// </summary>
        [OperationContract]
        StartOrderResponseMessage StartOrder(StartOrderRequestMessage request);

        /// <summary>
        /// PrepareOrder and StartPreparedOrder together split the single StartOrder call into a
        /// submit step and a start step.
        /// </summary>
        [OperationContract]
        PrepareOrderResponseMessage PrepareOrder(PrepareOrderRequestMessage request);

        /// <summary>
        /// Returns the same response type as StartOrder, so clients can handle both start paths
        /// with one result handler.
        /// </summary>
        [OperationContract]
        StartOrderResponseMessage StartPreparedOrder(StartPreparedOrderRequestMessage request);

        /// <summary>
        /// Performs multiple search on the orders of DB for a given request
        /// Request should contain a valid session date (referenceSearch string)
        /// </summary>
        [OperationContract]
        Result[] GetOrders(string userName, string password, string referenceSearchString);

        /// <summary>
        /// Perform single search on both SubmittedOrders and Orders
        /// </summary>
        [OperationContract]
        Result GetOrder(string userName, string password, long orderId);

        /// <summary>
        /// Retrieve the CSV/XML processing report for a given request
        /// </summary>
        [OperationContract]
        GetReportResponseMessage GetReport(GetReportRequestMessage request);

        /// <summary>
        /// Retrieve the ZIPPED CSV/XML Kinematic results file for a given request  
        /// </summary>
        [OperationContract]
        GetReportResponseMessage GetKinematicResults(GetReportRequestMessage request);

        /// <summary>
        /// Retrieve the ZIPPED GVRS results file for a given request  
        /// </summary>
        [OperationContract]
        GetReportResponseMessage GetGVRSResults(GetReportRequestMessage request);

        /// <summary>
        /// Cancel any type of job that was initiated
        /// Can not cancel order that is in Aborting State
        /// </summary>
        [OperationContract]
        Result CancelOrder(string userName, string password, long orderId);

        /// <summary>
        /// Can delete any type of order 
        /// (either it is a filed job or requested job)
        /// </summary>
        [OperationContract]
        Result DeleteOrder(string userName, string password, long orderId);

        /// <summary>
        /// Reprocess any type of order
        /// </summary>
        [OperationContract]
        Result RestartOrder(string userName, string password, long orderId);

        /// <summary>
        /// Checks if the give e-mail address is authorized to invoke methods
        /// </summary>
        [OperationContract]
        OperationState VerifyUserByEmail(string email);

        /// <summary>
        /// Performs registration test without actually modifying any data in the liferay DB
        /// Checks all registration elements 
        /// Registers restriction agreement if necessary
        /// </summary>
        [OperationContract]
        RegistrationResponseMessage RegisterUser(RegistrationRequestMessage message);
    }
}
