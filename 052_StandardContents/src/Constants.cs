/*
 * Exposes the directory of the executing assembly, computed anew on each read.
 */
using System.IO;
using System.Reflection;

namespace StandardContents {
    public class Constants {
        /// <summary>
        /// プログラム配置パス
        /// </summary>
        public static string AssemblyPath { get => Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location); }
    }
}
