/*
 * Contract to set or read one T value, each call reporting success.
 */
namespace Brimeto.Vce.Data.Skp.SkpLib
{
    internal interface ITypedValueRef<T>
    {
        bool SetValue(T value);
        bool GetValue(ref T value);
    }
}
