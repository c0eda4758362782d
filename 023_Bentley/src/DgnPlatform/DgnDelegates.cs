using System;

namespace Bentley.DgnPlatform
{
    /// <summary> Action without arguments. </summary>
    public delegate void Action0 ();

    /// <summary> Action with one argument. </summary>
    public delegate void Action1<T1> (T1 arg1);

    /// <summary> Action with two arguments. </summary>
    public delegate void Action2<T1, T2> (T1 arg1, T2 arg2);
}
