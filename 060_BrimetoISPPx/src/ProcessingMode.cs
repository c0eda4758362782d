namespace Brimeto.IS.PPx
{
    /// <summary>
    /// Enum type for the selectable processing modes, which are values of the ProcOptMode on UserInput file
    /// and the directory name of specific processing files (refer to DataValiter.cs).
    /// </summary>
    public enum ProcessingMode
    {
        /// <summary>
        /// Kinematic => Dynamic 0, otherwise => Static 1, <seealso cref="ProcOptMode"/>
        /// </summary>
        Kinematic = 0,

        /// <summary>
        /// Static 1 <seealso cref="ProcOptMode"/>
        /// </summary>
        Static = 1
    }
}
