// Added: the strings the rails classifier reads that the generated string table lacks.
namespace Brimeto.Vce.FeatureExtraction
{
    internal partial class StringTable
    {
        /// <summary>
        /// Each property looks its string up on every read, by a key equal to its own name, in
        /// resourceCulture; GetString returns null where the resources lack that key.
        /// </summary>
        internal static string ClassifyModel_RunEcognition => ResourceManager.GetString("ClassifyModel_RunEcognition", resourceCulture);

        internal static string ClassifierMsgBoxTitel => ResourceManager.GetString("ClassifierMsgBoxTitel", resourceCulture);

        internal static string ClassifyModel_Inference => ResourceManager.GetString("ClassifyModel_Inference", resourceCulture);

        /// <summary>
        /// The key must match the resource entry exactly, so renaming only one side makes this
        /// return null.
        /// </summary>
        internal static string ConsoleLog_PciAnalysis_PciGeometry => ResourceManager.GetString("ConsoleLog_PciAnalysis_PciGeometry", resourceCulture);

        internal static string Error_ForwardCameraRequired => ResourceManager.GetString("Error_ForwardCameraRequired", resourceCulture);
    }
}
