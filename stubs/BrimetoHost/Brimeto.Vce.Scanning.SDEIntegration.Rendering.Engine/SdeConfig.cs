// Stand-in for Brimeto.Vce.Scanning.SDEIntegration.Rendering.Engine.SdeConfig of the host application: the settings of the
// host's point-cloud rendering engine (not here), one shared set. Each setting starts at its type's default.
using Brimeto.Sdk.Core.SerializedConfig;

namespace Brimeto.Vce.Scanning.SDEIntegration.Rendering.Engine
{
    public sealed class SdeConfig : SerializedConfigBase
    {
        public static SdeConfig Instance { get; } = new SdeConfig();

        public ConfigValue<bool> EngineEnabled { get; } = new ConfigValue<bool>();
        public ConfigValue<bool> EnginePauseSde { get; } = new ConfigValue<bool>();
        public ConfigValue<bool> EnginePauseHoops { get; } = new ConfigValue<bool>();
        public ConfigValue<int> EngineVideoMemorySize { get; } = new ConfigValue<int>();
        public ConfigValue<int> EngineRenderCacheSize { get; } = new ConfigValue<int>();
        public ConfigValue<int> EngineCloudCacheSize { get; } = new ConfigValue<int>();
        public ConfigValue<int> EngineFrameTimeoutMotion { get; } = new ConfigValue<int>();
        public ConfigValue<int> EngineFrameTimeoutIdle { get; } = new ConfigValue<int>();
        public ConfigValue<int> EngineRenderDelayBetweenFrames { get; } = new ConfigValue<int>();
        public ConfigValue<int> EngineFillerCheckPeriod { get; } = new ConfigValue<int>();
        public ConfigValue<int> EngineFillerPostPeriod { get; } = new ConfigValue<int>();
        public ConfigValue<double> EngineVelocityRangeLower { get; } = new ConfigValue<double>();
        public ConfigValue<double> EngineVelocityRangeUpper { get; } = new ConfigValue<double>();
        public ConfigValue<bool> EngineClearBuffersOnHardChanges { get; } = new ConfigValue<bool>();
        public ConfigValue<bool> EngineSkipPickingCalls { get; } = new ConfigValue<bool>();
        public ConfigValue<bool> TelemetryEnabled { get; } = new ConfigValue<bool>();
        public ConfigValue<int> TelemetryHistorySize { get; } = new ConfigValue<int>();
        public ConfigValue<int> TelemetryImageChartHeight { get; } = new ConfigValue<int>();
        public ConfigValue<double> TelemetryImageChartScaleX { get; } = new ConfigValue<double>();
        public ConfigValue<double> TelemetryImageChartScaleY { get; } = new ConfigValue<double>();
        public ConfigValue<int> TelemetryFontSize { get; } = new ConfigValue<int>();
        public ConfigValue<bool> TelemetryDrawBoundingBoxes { get; } = new ConfigValue<bool>();
        public ConfigValue<bool> TelemetryDrawMetadata { get; } = new ConfigValue<bool>();
    }
}
