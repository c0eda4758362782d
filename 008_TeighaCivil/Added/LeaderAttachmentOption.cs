namespace Teigha.Civil {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Any int from the native side can still be cast to this type.
/// </summary>
public enum LeaderAttachmentOption {

}

}
