using System.Linq;
using OBDAVIO.Foundation.Sdk;
using Brimeto.Sdk.UI.Interfaces.Commands.Response;
using Brimeto.Vce.Geometry;

namespace Brimeto.Sdk.UI.Commands.CommandLine.TransparentCommands
{
    /// <summary>
    /// Response object that returns data from a transparent command to the calling client
    /// </summary>
    public class StationOffsetTransparentCommandResponse : IPlatformResponse<Point3D, ICoordinateEditControl>
    {
        /// <summary>
        /// Until Status is assigned, this holds the default value of ResponseStatus.
        /// </summary>
        ResponseStatus m_Status;
        /// <summary>
        /// Until Value is assigned, this holds the default value of Point3D, so a caller should
        /// read Status before trusting the point.
        /// </summary>
        Point3D m_Value;
        /// <summary>
        /// Keyword and Control stay null until a caller assigns them.
        /// </summary>
        IKeyword m_Keyword;
        ICoordinateEditControl m_Control;
        /// <summary>
        /// Fixed at construction and exposed without a setter, so every reader of this response
        /// sees the same station and offset data object. The object itself can still be edited
        /// through its own members.
        /// </summary>
        readonly IStationOffsetData m_StationOffsetData;

        /// <summary>
        /// Initializes data for a new instance of the StationOffsetTransparentCommandResponse class
        /// </summary>
        public StationOffsetTransparentCommandResponse(IStationOffsetData stationOffsetData)
        {
            // No null check is made here, so a null argument is stored as is and StationOffsetData
            // then returns null.
            m_StationOffsetData = stationOffsetData;
        }

        /// <summary>
        /// Gets/sets the status of the transparent command
        /// </summary>
        public ResponseStatus Status
        {
            get
            {
                return m_Status;
            }
            set
            {
                m_Status = value;
            }
        }


        /// <summary>
        /// Gets/sets the point attained as the result of execution of the corresponding transparent command
        /// </summary>
        public Point3D Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                m_Value = value;
            }
        }


        /// <summary>
        /// Gets/sets data about the keyword of the transparent command
        /// </summary>
        public IKeyword Keyword
        {
            get
            {
                return m_Keyword;
            }
            set
            {
                m_Keyword = value;
            }
        }

        /// <summary>
        /// Gets/sets the command line control object
        /// </summary>
        public ICoordinateEditControl Control
        {
            get
            {
                return m_Control;
            }
            set
            {
                m_Control = value;
            }
        }

        /// <summary>
        /// Gets the object with all the editable data relevant to station and offset string
        /// </summary>
        public IStationOffsetData StationOffsetData
        {
            get
            {
                return m_StationOffsetData;
            }
        }
    }
}
