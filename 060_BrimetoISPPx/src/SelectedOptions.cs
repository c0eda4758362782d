using System;
using System.Runtime.Serialization;


namespace Brimeto.IS.PPx
{
    // -------------------------------------------------------------------------------------------
    //
    /// <summary>
    ///   Currently used order settings e.g. email address, coordinate system, tectonic plate,
    ///   antenna type, ...
    /// </summary>
    // 
    // -------------------------------------------------------------------------------------------
    [DataContract]
    public class SelectedOptions
    {
        private double m_AntennaHeightMeter;
        private double[] m_RoverCoordinates;
        private string m_AntennaType;
        private string m_CoordinateSystem;
        private string m_TectonicPlate;
        private EmailOptions m_EmailDeliveryOptions;
        private ProcessingMode m_ProcessingMode;
        private DateTime? m_SessionStart;
        private DateTime? m_SessionEnd;
        /// <summary>
        /// This is the fallback for TectonicPlateModel. The processing option flags override it.
        /// </summary>
        private TectonicPlateModel m_TectonicPlateModel;


        // -------------------------------------------------------------------------------------------
        /// <summary>
        /// Ctor
        /// </summary>
        // -------------------------------------------------------------------------------------------
        public SelectedOptions(string antennaType, double antennaHeightMeter, string coordinateSystem, string tectonicPlate, double[] roverCoordinates,
                               ProcessingMode processingMode, DateTime? sessionStart, DateTime? sessionEnd, EmailOptions emailDelivery)
        {
            m_AntennaType = antennaType;
            m_AntennaHeightMeter = antennaHeightMeter;
            m_CoordinateSystem = coordinateSystem;
            m_TectonicPlate = tectonicPlate;
            m_RoverCoordinates = roverCoordinates;
            m_ProcessingMode = processingMode;
            m_SessionStart = sessionStart;
            m_SessionEnd = sessionEnd;
            m_EmailDeliveryOptions = emailDelivery;
        }


        // -------------------------------------------------------------------------------------------
        /// <summary>
        /// Defines the delivery options for the E-Mailing of the order report.
        /// </summary>
        [DataMember]
        public EmailOptions EmailDeliveryOptions
        {
            get { return m_EmailDeliveryOptions; }
            set { m_EmailDeliveryOptions = value; }
        }


        // -------------------------------------------------------------------------------------------
        /// <summary>
        /// Processing mode
        /// </summary>
        [DataMember]
        public ProcessingMode ProcessingMode
        {
            get { return m_ProcessingMode; }
            set { m_ProcessingMode = value; }
        }


        // -------------------------------------------------------------------------------------------
        /// <summary>
        /// Antenna type
        /// </summary>
        [DataMember]
        public string AntennaType
        {
            get { return m_AntennaType; }
            set { m_AntennaType = value; }
        }


        // -------------------------------------------------------------------------------------------
        /// <summary>
        /// Antenna height [meters]
        /// </summary>
        [DataMember]
        public double AntennaHeightMeter
        {
            get { return m_AntennaHeightMeter; }
            set { m_AntennaHeightMeter = value; }
        }


        // -------------------------------------------------------------------------------------------
        /// <summary>
        /// Coordinate system for post processed result.
        /// </summary>
        [DataMember]
        public string CoordinateSystem
        {
            get { return m_CoordinateSystem; }
            set { m_CoordinateSystem = value; }
        }


        // -------------------------------------------------------------------------------------------
        /// <summary>
        /// Tectonic plate for post processed.
        /// </summary>
        [DataMember]
        public string TectonicPlate
        {
            get { return m_TectonicPlate; }
            set { m_TectonicPlate = value; }
        }


        // -------------------------------------------------------------------------------------------
        /// <summary>
        /// Approximate rover coordinates XYZ for post processing
        /// </summary>
        [DataMember]
        public double[] RoverCoordinatesXyz
        {
            get { return m_RoverCoordinates; }
            set { m_RoverCoordinates = value; }
        }


        // -------------------------------------------------------------------------------------------
        /// <summary>
        /// Start of Session for post processing. Null for all
        /// </summary>
        [DataMember]
        public DateTime? SessionStart
        {
            get { return m_SessionStart; }
            set { m_SessionStart = value; }
        }


        // -------------------------------------------------------------------------------------------
        /// <summary>
        /// End of Session for post processing. Null for all
        /// </summary>
        [DataMember]
        public DateTime? SessionEnd
        {
            get { return m_SessionEnd; }
            set { m_SessionEnd = value; }
        }


        // -------------------------------------------------------------------------------------------
        /// <summary>
        /// Internal field with serialized PPx processing options.
        /// </summary>
        [DataMember]
        string ReservedForInternalUse { get; set; }


        // -------------------------------------------------------------------------------------------
        /// <summary>
        /// Indicates if coordinate system was auto-detected from receiver metadata
        /// </summary>
        public bool IsCoordinateSystemAutoDetected { get; set; }


        // -------------------------------------------------------------------------------------------
        /// <summary>
        /// Indicates if tectonic plate was auto-detected from receiver metadata
        /// </summary>
        public bool IsTectonicPlateAutoDetected { get; set; }


        // -------------------------------------------------------------------------------------------
        /// <summary>
        /// Tectonic plate model (MORVEL56 or ITRF2005)
        /// </summary>
        public TectonicPlateModel TectonicPlateModel
        {
            get
            {
                var options = GetProcessingOptions();
                // ITRF2005 is checked first, so it wins when both forcing flags are set.
                if (options.HasFlag(ProcessingOptions.PO_ForceITRF2005))
                {
                    return TectonicPlateModel.ITRF2005;
                }
                if (options.HasFlag(ProcessingOptions.PO_ForceMORVEL56))
                {
                    return TectonicPlateModel.MORVEL56;
                }

                return m_TectonicPlateModel;
            }
            set { m_TectonicPlateModel = value; }
        }


        // -------------------------------------------------------------------------------------------
        /// <summary>
        /// De-serializes the encoded strings and returns a processing options object.
        /// </summary>
        /// <returns>PPx processing options.</returns>
        // -------------------------------------------------------------------------------------------
        public ProcessingOptions GetProcessingOptions()
        {
            ProcessingOptions po = ProcessingOptions.None;

            if (ReservedForInternalUse != null)
            {
                foreach (string tmp in ReservedForInternalUse.Split(','))
                {
                    ProcessingOptions opt;
                    // TryParse also accepts numbers. IsDefined then rejects any number that is not
                    // a single declared member.
                    if (Enum.TryParse<ProcessingOptions>(tmp.Trim(), out opt) && Enum.IsDefined(typeof(ProcessingOptions), opt))
                    {
                        po |= opt;
                    }
                }
            }

            return po;
        }


        // -------------------------------------------------------------------------------------------
        /// <summary>
        /// De-serializes the encoded strings and returns processing options string.
        /// </summary>
        /// <returns> Returns the processing options string.</returns>
        // -------------------------------------------------------------------------------------------
        public string GetProcessingOptionsString()
        {
            // Gives the parsed, normalised form, so tokens that were dropped do not appear here.
            return GetProcessingOptions().ToString();
        }


        // -------------------------------------------------------------------------------------------
        /// <summary>
        /// Persists specified processing options in the internal field.
        /// </summary>
        /// <param name="options">PPx processing options to set.</param>
        // -------------------------------------------------------------------------------------------
        public void SetProcessingOptions(ProcessingOptions options)
        {
            // Stores the enum's own string form. GetProcessingOptions splits it on commas to read
            // it back.
            ReservedForInternalUse = options.ToString();
        }


        // -------------------------------------------------------------------------------------------
        /// <summary>
        /// Persists specified processing options in the internal field.
        /// </summary>
        /// <param name="options">Comma-separated processing options to set.</param>
        // -------------------------------------------------------------------------------------------
        public void SetProcessingOptions(string options)
        {
            ReservedForInternalUse = options;
        }
    }
}
