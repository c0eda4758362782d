namespace Brimeto.IS.PPx
{
    using System.ServiceModel;

    using Brimeto.IS.PPx.MessageContracts;

    /// <summary>
    ///     Interface extension for the RTX post-processing service that exposes methods to download satellite orbit data.
    /// </summary>
    /// <remarks>
    ///     It should be public, as the compiler generates an internal proxy interface, that is used in the wcf client
    ///     proxy object.
    ///     This solution allows us to keep the main service side interface intact.
    /// </remarks>
    [ServiceContract]
    public interface IOrbitDataDownloadServiceExtension
    {
        /// <summary>
        ///     Returns the list of files that are links to zipped IGS orbit data files.
        /// </summary>
        /// <param name="request">Request message for the <see cref="GetOrbitFiles" /> method.</param>
        /// <returns>
        ///     Response message for the <see cref="GetOrbitFiles" /> operation with the list of downloadable file URLs.
        /// </returns>
        [OperationContract]
        GetOrbitFilesResponseMessage GetOrbitFiles(GetOrbitFilesRequestMessage request);
    }
}
