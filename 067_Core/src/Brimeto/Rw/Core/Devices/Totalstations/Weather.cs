/*
 * Holds a fixed set of weather settings for a total station: an enabled flag, temperature,
 * pressure, atmospheric correction mode and distance scale. Values are set once by a public
 * constructor, or left at the field defaults when Undefined builds an instance.
 */
namespace Brimeto.Rw.Core.Devices.Totalstations
{
    public class Weather
    {
        private readonly bool isEnabled;
        public bool IsEnabled { 
            get { 
                return isEnabled; 
            } 
        }
        /// <summary>
        /// These defaults survive only through the private constructor; the public constructors
        /// overwrite every field.
        /// </summary>
        private readonly double temperature = 20.0;
        public double Temperature { 
            get { 
                return temperature; 
            } 
        }
        private readonly double pressure = 1013.25;
        public double Pressure { 
            get { 
                return pressure; 
            } 
        }
        private readonly AtmosphericCorrection atmosphericCorrection = AtmosphericCorrection.None;
        public AtmosphericCorrection AtmosphericCorrection { 
            get { 
                return atmosphericCorrection; 
            } 
        }
        private readonly double distanceScale = 1;
        public double DistanceScale { 
            get { 
                return distanceScale; 
            } 
        }
        /// <summary>
        /// Builds a new instance on each call, so callers never share one: disabled, temperature
        /// 20.0, pressure 1013.25, no correction, scale 1.
        /// </summary>
        public static Weather Undefined
        {
            get { return (new Weather()); }
        }
        private Weather()
        {
        }
        /// <summary>
        /// Chains to the five-argument constructor with a distance scale of 1.0.
        /// </summary>
        public Weather(bool IsEnabled, double Temperature, double Pressure, AtmosphericCorrection AtmosphericCorrection) : this(IsEnabled, Temperature, Pressure, AtmosphericCorrection, 1.0)
        {
        }
        public Weather(bool IsEnabled, double Temperature, double Pressure, AtmosphericCorrection AtmosphericCorrection, double DistanceScale)
        {
            this.isEnabled = IsEnabled;
            this.temperature = Temperature;
            this.pressure = Pressure;
            this.atmosphericCorrection = AtmosphericCorrection;
            this.distanceScale = DistanceScale;
        }
    }
}
