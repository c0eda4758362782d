namespace Brimeto.Vce.UI.ScanningCommands.DataExtraction
{
    // The point extraction panel is in fifteen files of several versions over scrambled members no file declares;
    // ExtractPointCmdUI.cs (its fields) is built, the others stay out. This piece holds what that copy and the vertical
    // clearance command name but it does not hold: the rule set type of its fields and the road opening rule sets (for
    // lidar and for terrestrial scans) the vertical clearance command makes anew when it resets.
    public partial class ExtractPointCmdUI
    {
        /// <summary>A set of extraction rules the panel runs.</summary>
        public abstract class RuleSet
        {
        }

        /// <summary>The road opening rules, for lidar (mobile) or terrestrial scans.</summary>
        public sealed class RoadOpeningRuleSet : RuleSet
        {
            public RoadOpeningRuleSet(bool terrestrial)
            {
                Terrestrial = terrestrial;
            }

            public bool Terrestrial { get; }
        }

        /// <summary>The road opening rule sets the panel runs on lidar and on terrestrial scans.</summary>
        public static RuleSet RoadOpeningRuleSetLidar { get; set; } = CreateExtractPointCmdUIOpeningRuleSetLidar();
        public static RuleSet RoadOpeningRuleSetTls { get; set; } = CreateExtractPointCmdUIOpeningRuleSetTls();

        public static RuleSet CreateExtractPointCmdUIOpeningRuleSetLidar() => new RoadOpeningRuleSet(false);

        public static RuleSet CreateExtractPointCmdUIOpeningRuleSetTls() => new RoadOpeningRuleSet(true);

        /// <summary>Resets the panel's shared state: in this copy the rule sets are all it shares, and the caller makes them anew.</summary>
        public static void Reset()
        {
        }
    }
}
