namespace Brimeto.IS.PPx
{
    /// <summary>
    /// Enum type for the types of User Input files (which contains needed data to do a post-processing):
    /// a RINEX file containing observations and a (Kinematic) Trajectory file containing coordinates.
    /// See DataValidator.Validate(...) for more details.
    /// </summary>
    public enum UserInputType
    {
        /// <summary>
        /// Implicit values: Observations is 0 and Trajectory is 1.
        /// </summary>
        Observations,
        Trajectory
    }
}
