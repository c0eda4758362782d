namespace System.Runtime.Versioning
{
    /// <summary>
    /// The platform annotation of newer frameworks, which .NET Framework 4.8 does not hold. It only
    /// marks code; nothing reads it.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    internal sealed class SupportedOSPlatformAttribute : Attribute
    {
        public SupportedOSPlatformAttribute(string platformName)
        {
            PlatformName = platformName;
        }

        public string PlatformName { get; }
    }
}
