/*
 * Device and app details that are copied into the mobile init event under snake_case keys.
 */
namespace ZensaRix.src.model
{
    public class MobileParameters
    {
        public string AppName { get; set; }

        public string DeviceModel { get; set; }

        public string OsVersion { get; set; }

        public string DevicePlatform { get; set; }
    }
}
