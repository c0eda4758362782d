// The part's string table the SDE engine settings command and panel read (Strings.*).
// Its texts are hidden resources of the protected build: each entry is looked up by its name in the part's "Strings"
// resources, which are not here, so a read fails (MissingManifestResourceException); nothing is decoded and no text is put
// in their place.
namespace Brimeto.Vce.UI.ScanningCommands
{
    internal static class Strings
    {
        private static System.Resources.ResourceManager resourceManager;

        /// <summary>
        /// Created on first read. Two threads racing on the first read may each build a manager,
        /// and the last assignment is the one kept. The base name must match the embedded
        /// resource's full name, namespace included, or every lookup fails.
        /// </summary>
        internal static System.Resources.ResourceManager ResourceManager
            => resourceManager ?? (resourceManager = new System.Resources.ResourceManager("Brimeto.Vce.UI.ScanningCommands.Strings", typeof(Strings).Assembly));

        /// <summary>
        /// Each property does a fresh lookup on every read, using the current UI culture. The key
        /// literal must stay identical to the resource entry name, suffix included. Renaming the
        /// property alone does not change the key, but editing the literal breaks the lookup. A key
        /// missing from a resource set that does exist gives null, not an exception.
        /// </summary>
        internal static string EngineClearBuffersOnHardChanges_cUlxNH => ResourceManager.GetString("EngineClearBuffersOnHardChanges_cUlxNH");
        internal static string EngineCloudCacheSize_cUlxNH => ResourceManager.GetString("EngineCloudCacheSize_cUlxNH");
        internal static string EngineEnabled_cUlxNH => ResourceManager.GetString("EngineEnabled_cUlxNH");
        internal static string EngineFillerCheckPeriod_cUlxNH => ResourceManager.GetString("EngineFillerCheckPeriod_cUlxNH");
        internal static string EngineFillerPostPeriod_cUlxNH => ResourceManager.GetString("EngineFillerPostPeriod_cUlxNH");
        internal static string EngineFrameTimeoutIdle_cUlxNH => ResourceManager.GetString("EngineFrameTimeoutIdle_cUlxNH");
        internal static string EngineFrameTimeoutMotion_cUlxNH => ResourceManager.GetString("EngineFrameTimeoutMotion_cUlxNH");
        internal static string EnginePauseHoops_cUlxNH => ResourceManager.GetString("EnginePauseHoops_cUlxNH");
        internal static string EnginePauseSde_cUlxNH => ResourceManager.GetString("EnginePauseSde_cUlxNH");
        internal static string EngineRenderCacheSize_cUlxNH => ResourceManager.GetString("EngineRenderCacheSize_cUlxNH");
        internal static string EngineRenderDelayBetweenFrames_cUlxNH => ResourceManager.GetString("EngineRenderDelayBetweenFrames_cUlxNH");
        internal static string EngineSkipPickingCalls_cUlxNH => ResourceManager.GetString("EngineSkipPickingCalls_cUlxNH");
        internal static string EngineVelocityRangeLowerUpper_cUlxNH => ResourceManager.GetString("EngineVelocityRangeLowerUpper_cUlxNH");
        internal static string EngineVideoMemorySize_cUlxNH => ResourceManager.GetString("EngineVideoMemorySize_cUlxNH");
        internal static string Engine_Config_cUlxNH => ResourceManager.GetString("Engine_Config_cUlxNH");
        internal static string SdeConfigCmdUI_cUlxNH => ResourceManager.GetString("SdeConfigCmdUI_cUlxNH");
        internal static string SdeConfigCommand_cUlxNH => ResourceManager.GetString("SdeConfigCommand_cUlxNH");
        internal static string TelemetryDrawBoundingBoxes_cUlxNH => ResourceManager.GetString("TelemetryDrawBoundingBoxes_cUlxNH");
        internal static string TelemetryDrawMetadata_cUlxNH => ResourceManager.GetString("TelemetryDrawMetadata_cUlxNH");
        internal static string TelemetryEnabled_cUlxNH => ResourceManager.GetString("TelemetryEnabled_cUlxNH");
        internal static string TelemetryFontSize_cUlxNH => ResourceManager.GetString("TelemetryFontSize_cUlxNH");
        internal static string TelemetryHistorySize_cUlxNH => ResourceManager.GetString("TelemetryHistorySize_cUlxNH");
        internal static string TelemetryImageChartHeight_cUlxNH => ResourceManager.GetString("TelemetryImageChartHeight_cUlxNH");
        internal static string TelemetryImageChartScaleX_cUlxNH => ResourceManager.GetString("TelemetryImageChartScaleX_cUlxNH");
        internal static string TelemetryImageChartScaleY_cUlxNH => ResourceManager.GetString("TelemetryImageChartScaleY_cUlxNH");
        internal static string Telemetry_Config_cUlxNH => ResourceManager.GetString("Telemetry_Config_cUlxNH");
    }
}
