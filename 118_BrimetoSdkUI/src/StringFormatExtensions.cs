using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Brimeto.Sdk.UI
{
    public static class StringFormatExtensions
    {
        [DllImport("Shlwapi.dll", EntryPoint = "StrFormatByteSize", CharSet = CharSet.Auto)]
        private static extern long StrFormatByteSize(long fileSize, StringBuilder buffer, int bufferSize);


        /// <summary>
        /// Converts the input value into a readable string of bytes e.g. 1mb
        /// </summary>
        /// <param name="fileSize">The filesize to convert.</param>
        /// <returns>Human readable value of how much information this represents.</returns>
        public static string FormatAsFilesize(this long fileSize)
        {
            //use windows method due to culture differences in localisation
            var stringBuilder = new StringBuilder();
            StrFormatByteSize(fileSize, stringBuilder, 15);
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Converts a speed of bytes per second to a readable string e.g. 10b/s
        /// </summary>
        public static string FormatAsTransferSpeed(this long bytesPerSecond)
        {
            var bitsPerSecond = bytesPerSecond * 8;

            if (bitsPerSecond < (long) Math.Pow(1024, 1))
                return $"{bitsPerSecond} b/s";

            if (bitsPerSecond < (long) Math.Pow(1024, 2))
                return $"{bitsPerSecond / (long)Math.Pow(1024, 1)} kb/s";

            if (bitsPerSecond < (long) Math.Pow(1024, 3))
                return $"{bitsPerSecond / (long)Math.Pow(1024, 2)} mb/s";

            return $"{bitsPerSecond / (long)Math.Pow(1024, 3)} gb/s";
        }

        /// <summary>
        /// Converts a time duration into human readable strings describing rough time remaining.
        /// e.g. 0 seconds etc.
        /// </summary>
        public static string FormatAsTime(this TimeSpan timeLeft)
        {
            if (timeLeft.TotalSeconds < 60)
                return string.Format(StringTable.StringFormatExtensions_FormatAsTime_Seconds, timeLeft.Seconds);

            if (timeLeft.TotalMinutes < 60)
                return string.Format(StringTable.StringFormatExtensions_FormatAsTime_MinutesSeconds, timeLeft.Minutes, timeLeft.Seconds);

            if (timeLeft.TotalHours < 24)
                return string.Format(StringTable.StringFormatExtensions_FormatAsTime_HoursMinutesSeconds, timeLeft.Hours, timeLeft.Minutes, timeLeft.Seconds);

            return string.Format(StringTable.StringFormatExtensions_FormatAsTime_DaysHoursMinutesSeconds, timeLeft.Days, timeLeft.Hours, timeLeft.Minutes, timeLeft.Seconds);
        }
    }
}
