// Stand-in for Brimeto.Properties.Strings of the host version 083 was written for: the host's string tables the part reads
// (texts written from their names). Kept in 083's own names assembly: in the host stand-in a class of this name would make
// other parts' Strings ambiguous.
namespace Brimeto.Properties
{
    public static class Strings
    {
        public static class Miscellaneous
        {
            public const string ObnofenRMS_NotDefined = "Not defined";
        }

        public static class Visualization
        {
            /// <summary>The label of an RMS interval: its number.</summary>
            public const string ObnofenIntervalLabelTextTemplate = "Interval {0}";
        }

        /// <summary>The side view command's key, and the same key as the host's XML command table names it.</summary>
        public const string RunSideViewCmd = "MM - &Side Views ...";

        public const string RunSideViewCmdXML = RunSideViewCmd;
    }
}
