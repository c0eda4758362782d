using System;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Contains info about an angle snap
    /// </summary>
    public class AngleSnapInfo : EventArgs
    {
        #region Private member variables
        double m_angle;
        IProject m_project;
        InputMethod m_inputMethod;
        #endregion

        /// <summary>
        /// Constructor for AngleSnapInfo. 
        /// </summary>
        /// <param name="angle">The value of the angle in decimal degrees</param>
        /// <param name="project">The project in which the snap was made</param>
        /// <param name="inputMethod">Keyboard or Mouse?</param>
        public AngleSnapInfo(double angle, IProject project, InputMethod inputMethod)
        {
            m_angle = angle;
            m_project = project;
            m_inputMethod = inputMethod;
        }

        /// <summary>
        /// Angle property accessor
        /// </summary>
        public double Angle
        {
            get { return m_angle; }
        }

        /// <summary>
        /// Project property accessor
        /// </summary>
        public IProject Project
        {
            get { return m_project; }
        }

        /// <summary>
        /// InputMethod property accessor
        /// </summary>
        public InputMethod InputMethod
        {
            get { return m_inputMethod; }
        }
    }
}
