/*
 * Generic contract for getting and setting keyed values of type T, each reporting success.
 */
using System;

namespace Brimeto.Vce.Data.Skp.SkpLib
{
    internal interface IAttributeDictionary<T>
    {
        bool GetAttributeDictionary(string key, IntPtr dicPtr);
        bool GetValue(string key, ref T value);
        bool SetValue(string key, T value);
    }
}
