namespace Brimeto.MGISSDK.Correct.BladeManagedCppProcessorWrapper
{
    /// <summary>
    /// The processor engine's solution codes, as stored in its parameter and result structures.
    /// </summary>
    public enum eProcessSolutionType
    {
        eInvalid = 0,
        eAutonomous = 1,
        eDGPS = 2,
        eFloat = 3,
        eFixed = 4,
        eIFlex = 5
    }

    /// <summary>
    /// The frequency sets the processor engine can use.
    /// </summary>
    public enum eDataFreq
    {
        eL1 = 1,
        eL1L2 = 2
    }

    /// <summary>
    /// How the processor engine corrects antenna phase centres.
    /// </summary>
    public enum eAntennaCorrectionType
    {
        eNone = 0,
        eByIdent = 1,
        eByAntenna = 2
    }
}
