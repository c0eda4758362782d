using System;
using System.Runtime.ExceptionServices;


namespace Brimeto.MGISSDK.Correct.BladeManagedCppProcessorWrapper 
{
    /// <summary>	
    /// This defines the constraint to be applied to a point to be initialized/known.
    /// </summary>
    [Serializable]
    public class InitializationConstraint : IDisposable
    {
        /// <summary>
        /// This is the point occupation index in the occupations array implied in the initialization constraints array.
        /// </summary>
        public Int32 m_PointOccupationIndex;

        /// <summary>
        /// This is the type of the constraint to apply to the point.
        /// </summary>
        public ConstraintType m_ConstraintType;

        /// <summary>
        /// This is the global position WGS84 of the occupied point in degrees, meters.
        /// </summary>
        public Double[] m_aPosWGS84;

        /// <summary>
        /// This is the covariance matrix on the above position.
        /// </summary>
        public Double[] m_aPosCovar;

        /// <summary>
        /// This is the horizontal distance in meters used in the VSFB constraint.
        /// </summary>
        public Double m_VSFBHorizDistance;

        /// <summary>
        /// This is the vertical distance in meters used in the VSFB constraint.
        /// </summary>
        public Double m_VSFBVertDistance;
        
        /// <summary>
        /// This is the constructor for the InitializationConstraint class.
        /// </summary>
        public InitializationConstraint() {
            // Invalid is the initial constraint type, so it must be set before the constraint
            // means anything.
            m_PointOccupationIndex = 0;
            m_ConstraintType = ConstraintType.Invalid;
            // The position is a fixed three-element latitude, longitude, height set. The
            // covariance has six entries, as a 3x3 symmetric matrix needs only its upper triangle.
            this.m_aPosWGS84 = new Double[3];
            this.m_aPosCovar = new Double[6];
            m_VSFBHorizDistance = 0.0;
            m_VSFBVertDistance = 0.0;
        }

        /// <summary>
        /// No unmanaged state is held, so disposing does nothing. The method exists so derived
        /// classes can override it and so the type fits using blocks.
        /// </summary>
        protected virtual void Dispose(Boolean disposing) {
        }
        
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Class that specifies a point occupation within the data.
    /// </summary>
    [Serializable]
    public class PointOccupationDefinition
    {
        /// <summary>
        /// This identifies the point.  Used in output.
        /// </summary>
        public UInt32 mPointIdent;

        /// <summary>
        /// This is the name of the point.
        /// </summary>
        public String mPointNumber;

        /// <summary>
        /// This is the start of the point occupation in GPS week.
        /// </summary>
        public Int32 mGPSWeekStart;

        /// <summary>
        /// This is the start of the point occupation in GPS seconds.
        /// </summary>
        public Double mGPSSecondsStart;

        /// <summary>
        /// This is the end of the point occupation in GPS week.
        /// </summary>
        public Int32 mGPSWeekEnd;

        /// <summary>
        /// This is the end of the point occupation in GPS seconds.
        /// </summary>
        public Double mGPSSecondsEnd;

        /// <summary>
        /// This is the height in meters above the ground point occupation.  Used to
        /// correct antenna-based positions to ground point occupation positions. Set
        /// to 0.0 or if not available.
        /// </summary>
        public Double mBottomOfAntennaHeightOverMarker;
    }

    /// <summary>
    /// This class defines a single point occupation result.
    /// </summary>
    [Serializable]
    public class PointOccupationResult 
    {
        /// <summary>
        /// This is the key to the given processing result (position).
        /// </summary>
        public String mProcPhaseKey;

        /// <summary>
        /// This is the status of the point occupation solution.
        /// </summary>
        public PointOccupationStatus mPointOccupationStatus;

        /// <summary>
        /// This is the position type of the point occupation solution.
        /// </summary>
        public ProcessSolutionType mPositionMode;

        /// <summary>
        /// This is the position value of the bottom of the antenna (or ground mark if available)
        /// WGS84 for the point occupation, SCALED to METERS at the listed epoch (e.g. 
        /// Lat, Lon, Alt or X, Y, Z).
        /// </summary>
        public Double[] maBottomOfAntennaPosition;

        /// <summary>
        /// This is the covariance matrix on the above position.  Delta position vector is assumed to be
        /// ScaledUWPosBOA = [POS_X SCALEDTOMETER] + [K1 K2 K3].transpose *[K1 K2 K3]
        /// from 1..3 is V,E,N
        /// </summary>
        public Double[] maCov;

        /// <summary>
        /// This is the minimum number of satellites observed during the occupation.
        /// </summary>
        public Int32 mNsatsMin;

        /// <summary>
        /// This is the maximum number of satellites observed during the occupation.
        /// </summary>
        public Int32 mNsatsMax;
        
        /// <summary>
        /// This is the minimum PDOP observed during the occupation.
        /// </summary>
        public Double mPdopMin;

        /// <summary>
        /// This is the maximum PDOP observed during the occupation.
        /// </summary>
        public Double mPdopMax;

        /// <summary>
        /// This is the number of epochs of observation within the occupation.
        /// </summary>
        public Int32 mNumEpochs;

        /// <summary>
        /// This is the number of total satellites observation within the occupation.
        /// </summary>
        public Int32 mNumSatObs;

        /// <summary>
        /// This is the number of parameters of the process solution captured in this structure.
        /// </summary>
        public Int32 mNumParameters;

        /// <summary>
        /// This is the key associated with the value for the given process
        /// </summary>
        public String[] maParameterKey;

        /// <summary>
        /// This is the value associated with the key for the given process
        /// </summary>
        public Double[] maParameterValue;

        /// <summary>
        /// Contructor for PointOccupationResult
        /// </summary>
        public PointOccupationResult()
        {
            // The lengths are fixed at 3 position values, 6 covariance entries and 10 parameter
            // slots. mNumParameters starts at 0 and must stay at most 10 to match the key and
            // value arrays.
            maBottomOfAntennaPosition = new Double[3];
            maCov = new Double[6];
            mNumParameters = 0;
            // Key i pairs with value i, and only the first mNumParameters pairs are filled.
            maParameterKey = new String[10];
            maParameterValue = new Double[10]; 
        }
    }

    /// <summary>
    /// This is the class that holds the information about a particular point occupation. that was used to 
    /// derived this solution.
    /// </summary>
    /// <remarks>
    /// Guarenteed to only contain information about the point occupation associated with observations within 
    /// the given site.
    /// </remarks>
    [Serializable]
    public class PointOccupationInfo : IDisposable
    {
        /// <summary>
        /// This is the definition of the point occupation.
        /// </summary>
        public PointOccupationDefinition m_PointOccupationDefinition;

        /// <summary>
        /// This is the results associated with the given point occupation.
        /// </summary>
        public PointOccupationResult m_PointOccupationResult;
        
        /// <summary>
        /// Constructor for PointOccupationInfo.
        /// </summary>
        public PointOccupationInfo()
        {
            // Both parts are created up front, so a new instance never has null members.
            m_PointOccupationDefinition = new PointOccupationDefinition();
            m_PointOccupationResult = new PointOccupationResult();
        }

        /// <summary>
        /// There is nothing to release. Dispose exists only to support the IDisposable pattern.
        /// </summary>
        protected virtual void Dispose(Boolean disposing) {
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
