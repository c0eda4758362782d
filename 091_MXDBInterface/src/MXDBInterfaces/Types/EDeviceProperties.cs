namespace MXDBInterfaces.Types
{
    /// <summary>
    /// Keys of a device's Properties.
    /// </summary>
    public static class EDeviceProperties
    {
        public const string Signature = "Signature";
    }
}
