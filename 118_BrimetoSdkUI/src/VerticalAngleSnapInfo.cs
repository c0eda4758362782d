/*
 * Event payload bundling a vertical angle, an IProject and an InputMethod, each set once by the
 * constructor and read through expression-bodied properties.
 */
using System;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Sdk.UI
{
    public class VerticalAngleSnapInfo : EventArgs
    {
        private double verticalAngle;

        private IProject project;

        private InputMethod inputMethod;

        public double VerticalAngle => this.verticalAngle;

        public IProject Project => this.project;

        public InputMethod InputMethod => this.inputMethod;

        /// <summary>
        /// Stores the arguments as given, with no range test on the angle and no null test on
        /// project.
        /// </summary>
        public VerticalAngleSnapInfo(double verticalAngle, IProject project, InputMethod inputMethod)
        {
            this.verticalAngle = verticalAngle;
            this.project = project;
            this.inputMethod = inputMethod;
        }
    }
}
