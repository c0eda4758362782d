/*
 * Sends an input path and an output path to the native Convert routine in r2v.dll, each as a
 * zero-terminated UTF-8 byte array.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace R2VCli
{
    public static class Converter
    {
        [DllImport("r2v.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void Convert([In] byte[] input, [In] byte[] output);

        public static void ConvertFile(string input, string output)
        {
            // The appended zero byte marks where each path ends, since only the raw array is
            // passed.
            var inputBuffer = Encoding.UTF8.GetBytes(input + "\0");
            var outputBuffer = Encoding.UTF8.GetBytes(output + "\0");
            Convert(inputBuffer, outputBuffer);
        }
    }
}
