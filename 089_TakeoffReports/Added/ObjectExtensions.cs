// AlsoDo: runs an action on a value just made and gives the value back.
using System;

namespace Takeoff.Reports
{
    internal static class ObjectExtensions
    {
        public static T AlsoDo<T>(this T value, Action<T> action)
        {
            action(value);
            return value;
        }
    }
}
