using System;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Connection to a digitizer device, which can also be switched into a mode where it drives the
    /// mouse.
    /// </summary>
    public interface IDigitizerProvider
    {
        /// <summary>
        /// Takes an int handle; ConnectedChanged is the event to watch rather than polling
        /// Connected.
        /// </summary>
        void Connect(int handle);
        void Disconnect();
        bool Connected { get; }
        event EventHandler ConnectedChanged;
        event DigitizerEventHandler ControlChanged;
        void EnableMouseMode();
        void DisableMouseMode();
        bool MouseMode { get; }

        /// <summary>
        /// Get the current digitizer info, including the control type and the capabilities.
        /// </summary>
        /// <returns>Information about the current digitizer control and capabilities</returns>
        DigitizerInfo GetInfo();
    }
}
