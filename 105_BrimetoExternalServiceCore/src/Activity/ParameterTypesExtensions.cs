/*
 * Decides whether a runtime value fits a declared ParameterTypes value; input validation calls it
 * once per supplied parameter.
 */
namespace Brimeto.ExternalService.Core.Activity
{
    public static class ParameterTypesExtensions
    {
        public static bool IsValueOf(this ParameterTypes type, object obj)
        {
            switch (type)
            {
                case ParameterTypes.String:
                    // Every case uses `is`, so null fails for all types.
                    return (obj is string);
                // Integer accepts int, long, short and byte; a 5L passes, while sbyte, ushort,
                // uint and ulong fail.
                case ParameterTypes.Int:
                    if (obj is int
                        || obj is long
                        || obj is short
                        || obj is byte)
                    {
                        return true;
                    }
                    break;
                // Double also accepts int and float, so 3 and 3f pass, but 3L and decimal values
                // fail.
                case ParameterTypes.Double:
                    if (obj is double
                        || obj is int
                        || obj is float)
                    {
                        return true;
                    }
                    break;
                case ParameterTypes.Bool:
                    return (obj is bool);
                // Arrays must match exactly: a List<string> or object[] holding strings fails.
                case ParameterTypes.StringArray:
                    return (obj is string[]);
                case ParameterTypes.IntArray:
                    return (obj is int[]);
                case ParameterTypes.DoubleArray:
                    return (obj is double[]);
                case ParameterTypes.BoolArray:
                    return (obj is bool[]);
                // Any enum value without a case falls through to false.
                default:
                    break;
            }
            return false;
        }
    }
}
