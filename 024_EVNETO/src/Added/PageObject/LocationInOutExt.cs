using System;

namespace EVNETO.PageObject
{
    /// <summary>
    /// The number stored in extended data for a LocationInOut; unknown numbers read as None.
    /// </summary>
    public static class LocationInOutExt
    {
        public static LocationInOut ToEnum(int value)
        {
            return Enum.IsDefined(typeof(LocationInOut), value) ? (LocationInOut)value : LocationInOut.None;
        }

        public static int ToValue(LocationInOut value)
        {
            return (int)value;
        }
    }
}
