/*
 * Lists the scalar and array value kinds a parameter can take.
 */
namespace Brimeto.ExternalService.Core.Activity
{
    public enum ParameterTypes
    {
        String,
        Int,
        Double,
        Bool,
        StringArray,
        IntArray,
        DoubleArray,
        BoolArray
    }
}
