// Stand-in for the host application's data messages (DataConnectMessages): the texts the mobile-mapping dialogs show.
namespace Brimeto.Vce.Data.MobileMapping
{
    public static class DataConnectMessages
    {
        /// <summary>Shown where the RMS file named for a mission does not exist.</summary>
        public const string RmsrFileReqForProj = "The RMS file does not exist.";
    }
}
