/*
 * Holds the user info and signature strings passed to Teigha's activation call before any drawing
 * is exported.
 */
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Collections.Concurrent;

public sealed class ActivationData
{
    public const string userInfo = "YOUR_QUALENIX_USER_INFO";
    public const string userSignature = "YOUR_QUALENIX_USER_SIGNATURE";

    
}
