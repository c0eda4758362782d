/*
 * Holds a fixed description of a digitizer: make, model, version, active size, resolution with its
 * units, connection method and battery level. Every value is given to the constructor and then
 * only read back through get-only properties. Nothing is computed or converted; the values pass
 * through exactly as supplied.
 */
namespace Brimeto.Sdk.UI
{
    using System;

    public class DigitizerInfo
    {
        /// <summary>
        /// Copies each argument straight into its field without checks, so null or empty strings
        /// and zero or negative sizes, resolution or battery level are kept unchanged.
        /// </summary>
        public DigitizerInfo(string make, string model, string version, int sizeX, int sizeY, int resolution, DigitizerResolutionUnits resolutionUnits, string connectionMethod, int batteryLevel)
        {
            this.m_Make = make;
            this.m_Model = model;
            this.m_Version = version;
            this.m_SizeX = sizeX;
            this.m_SizeY = sizeY;
            this.m_Resolution = resolution;
            this.m_ResolutionUnits = resolutionUnits;
            this.m_ConnectionMethod = connectionMethod;
            this.m_BatteryLevel = batteryLevel;
        }

        public string Make
        {
            get
            {
                return this.m_Make;
            }
        }

        public string Model
        {
            get
            {
                return this.m_Model;
            }
        }

        public string Version
        {
            get
            {
                return this.m_Version;
            }
        }

        /// <summary>
        /// SizeX and SizeY are returned as the raw integers given; no unit is attached to them
        /// here.
        /// </summary>
        public int SizeX
        {
            get
            {
                return this.m_SizeX;
            }
        }

        public int SizeY
        {
            get
            {
                return this.m_SizeY;
            }
        }

        /// <summary>
        /// Resolution is only meaningful together with ResolutionUnits; the two are stored
        /// separately and never combined or converted by this class.
        /// </summary>
        public int Resolution
        {
            get
            {
                return this.m_Resolution;
            }
        }

        public DigitizerResolutionUnits ResolutionUnits
        {
            get
            {
                return this.m_ResolutionUnits;
            }
        }

        public string ConnectionMethod
        {
            get
            {
                return this.m_ConnectionMethod;
            }
        }

        /// <summary>
        /// Battery level is the integer passed in, with no range enforced.
        /// </summary>
        public int BatteryLevel
        {
            get
            {
                return this.m_BatteryLevel;
            }
        }

        /// <summary>
        /// Only the constructor writes these fields, so an instance keeps its values for its whole
        /// lifetime.
        /// </summary>
        private string m_Make;
        private string m_Model;
        private string m_Version;
        private int m_SizeX;
        private int m_SizeY;
        private int m_Resolution;
        private DigitizerResolutionUnits m_ResolutionUnits;
        private string m_ConnectionMethod;
        private int m_BatteryLevel;
    }
}
