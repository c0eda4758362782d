// Stand-in for Brimeto.CoreX.StringConstants of the host application's SDK: names of the coordinate library's data folders.
namespace Brimeto.CoreX
{
    public static class StringConstants
    {
        /// <summary>The folder (under the library's data folder) of the reference frames SBET trajectories come in.</summary>
        public const string SBET_FRAMES_DIRECTORY_NAME = "SbetFrames";
    }
}
