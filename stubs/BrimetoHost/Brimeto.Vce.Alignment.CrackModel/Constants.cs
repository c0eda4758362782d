// Stand-in for Brimeto.Vce.Alignment.CrackModel.Constants of the host application's SDK: the crack model's limits.
namespace Brimeto.Vce.Alignment.CrackModel
{
    public static class Constants
    {
        /// <summary>The widest crack width the host takes, in millimetres.</summary>
        public const double MAX_CRACK_WIDTH = 99.0;
    }
}
