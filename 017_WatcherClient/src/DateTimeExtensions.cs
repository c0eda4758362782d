/*
 * Formats a DateTime as a whole-second UTC string ending in Z, the same steps as
 * ClientCommand.DateTimeToStr.
 */
using System;

namespace WatcherClient;

public static class DateTimeExtensions
{
    public static string ToLogString(this DateTime date)
    {
        var universal = date.ToUniversalTime();
        var offsetDate = new DateTimeOffset(universal);
        return offsetDate.ToString("yyyy-MM-ddTHH:mm:ssZ");
    }
}
