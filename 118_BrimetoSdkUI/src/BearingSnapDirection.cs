using System;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Event args that may be registered unto BearingSnap event and transmitted when a Bearing snap silently expires
    /// </summary>
    public class BearingSnapDirection : EventArgs
    {
        #region Private member variables
        double m_direction;
        IProject m_project;
        InputMethod m_inputMethod;
        #endregion

        /// <summary>
        /// Constructor for bearing snap info
        /// </summary>
        /// <param name="direction">The direction in decimaldegrees from true north</param>
        /// <param name="project">The project in which the bearing snap occurred</param>
        /// <param name="inputMethod">Mouse or keyboard</param>
        public BearingSnapDirection(double direction, IProject project, InputMethod inputMethod)
        {
            m_direction = direction;
            m_project = project;
            m_inputMethod = inputMethod;
        }

        /// <summary>
        /// Accessor for the direction property
        /// </summary>
        /// <value>The direction of the snap in decimal degrees from true north</value>
        public double Direction
        {
            get { return m_direction; }
        }

        /// <summary>
        /// Accerssor for the project property
        /// </summary>
        /// <value>The current project</value>
        public IProject Project
        {
            get { return m_project; }
        }

        /// <summary>
        /// Accessor for the input Method
        /// </summary>
        /// <value>An InputMehtod</value>
        public InputMethod InputMethod
        {
            get { return m_inputMethod; }
        }
    }
}
