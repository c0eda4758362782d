// Stand-in for Brimeto.DiskIO.AccessRights of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.IO;

namespace Brimeto.DiskIO
{
    public static class AccessRights
    {
        /// <summary>Whether a file can be created in the folder (tried with a scratch file).</summary>
        public static bool CanWrite(string folder)
        {
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder)) return false;
            string probe = Path.Combine(folder, Path.GetRandomFileName());
            try
            {
                File.WriteAllBytes(probe, new byte[0]);
                File.Delete(probe);
                return true;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                return false;
            }
        }
    }
}
