// Stand-in for Brimeto.Vce.Core.Common.LeftRight of the host application's SDK: the sides an arc's centre can lie on, as the alignment parameters' directions.
using Brimeto.Vce.Alignment.Parameters;

namespace Brimeto.Vce.Core.Common
{
    public static class LeftRight
    {
        public const Direction Left = Direction.Left;
        public const Direction Right = Direction.Right;
    }
}
