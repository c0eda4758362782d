namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// No members are declared; any value is a cast number and prints as such.
/// </summary>
public enum AECGr_Result {

}

}
