// Stand-in for Brimeto.Vce.Data.MobileMapping.Registration.RegistrationInput of the host application's SDK: what a registration panel starts from: the trajectory to register, the one shown, the mode, the registration being changed and the scope.
using Brimeto.Vce.Data.MobileMapping.Traceability;

namespace Brimeto.Vce.Data.MobileMapping.Registration
{
    public class RegistrationInput
    {
        public RegistrationInput(TrajectoryVersion inputTrajectory, TrajectoryVersion selectedTrajectory, RegistrationMode mode, RegistrationBase registration, RegistrationScope scope)
        {
            InputTrajectory = inputTrajectory;
            SelectedTrajectory = selectedTrajectory;
            Mode = mode;
            Registration = registration;
            Scope = scope;
        }

        public RegistrationInput(Brimeto.Vce.Interfaces.Client.IProject project)
        {
            Project = project;
        }

        public Brimeto.Vce.Interfaces.Client.IProject Project { get; }

        /// <summary>The trajectory version the registration starts from.</summary>
        public TrajectoryVersion InputTrajectory { get; set; }

        /// <summary>The trajectory version the panel shows the targets on.</summary>
        public TrajectoryVersion SelectedTrajectory { get; set; }

        public RegistrationMode Mode { get; set; }

        /// <summary>The registration being refined or changed (null for a new one).</summary>
        public RegistrationBase Registration { get; set; }

        public RegistrationScope Scope { get; set; }
    }
}
