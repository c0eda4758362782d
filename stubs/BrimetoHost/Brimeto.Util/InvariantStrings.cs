// Stand-in for Brimeto.Util.InvariantStrings of the host application's SDK: the culture-invariant lines of an alignment's build log.
namespace Brimeto.Util
{
    public static class InvariantStrings
    {
        public const string ProfileHeader = "Profile\n";
        public const string AlignCreate = "Create {0} alignment\n";
        public const string AlignTypeVertical = "vertical";
        public const string AlignBegSta = "Beginning station {0}\n";
        public const string AlignBegEle = "Beginning elevation {0}\n";
        public const string AlignAppendVPI = "VPI {0} {1}\n";
        public const string AlignAppendPIVA = "VPI {0} {1} curve {2}\n";
    }
}
