/*
 * Sorts strings by calling StrCmpLogicalW, which compares digit runs numerically, so "item2"
 * precedes "item10".
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Autofac;

namespace Brimeto.Sdk.UI
{
    public class WindowsStringComparer : IComparer<string>
    {
        [DllImport("shlwapi.dll", CharSet = CharSet.Unicode)]
        public static extern int StrCmpLogicalW(string psz1, string psz2);

        public int Compare(string x, string y)
        {
            return StrCmpLogicalW(x, y);
        }
    }
}
