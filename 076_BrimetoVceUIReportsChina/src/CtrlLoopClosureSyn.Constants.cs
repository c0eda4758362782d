namespace Brimeto.Vce.UI.ReportsChina
{
    public partial class CtrlLoopClosureSyn
    {
        // The names the class reads and no file declares: the report's data set and its parameters (named as the asynchronous
        // loop closure report names the same values).
        private const string SynTableName = "LoopClosureDataSet";
        /// <summary>
        /// Only the string values reach the report, which matches parameters by name. The constant
        /// names can change freely, but changing a value means changing the report that reads it.
        /// </summary>
        private const string PARM_ReportName = "ReportTitle";
        private const string PARM_ReportDescription = "ReportDescription";
        private const string PARM_ProjectGUID = "ProjectGUID";
        private const string PARM_LoopsPerSession = "LoopIdListSet";
        /// <summary>
        /// The ClosureMax parameters carry one loop's figures along with the criteria it was
        /// checked against.
        /// </summary>
        private const string MAX_PPM_LOOP_NUMBER = "ClosureMaxNumber";
        private const string MAX_PPM_LOOP_NAME = "ClosureMaxName";
        private const string MAX_PPM_LOOP_DELTAX = "ClosureMaxDeltaX";
        private const string MAX_PPM_LOOP_DELTAY = "ClosureMaxDeltaY";
        private const string MAX_PPM_LOOP_DELTAZ = "ClosureMaxDeltaZ";
        private const string MAX_PPM_LOOP_3D = "ClosureMaxDelta3D";
        private const string MAX_PPM_LOOP_LENGTH = "ClosureMaxLength";
        private const string MAX_PPM_LOOP_PPM = "ClosureMaxPPM";
        private const string MAX_PPM_LOOP_TOLERANCE = "ClosureMaxTolerance";
        private const string MAX_PPM_LOOP_TOLERANCE_LENGTH = "ClosureMaxToleranceLength";
        private const string MAX_PPM_LOOP_STATUS = "ClosureMaxStatus";
        private const string CRITERIA_CONST_A = "ClosureMaxConstA";
        private const string CRITERIA_THRESHOLD = "ClosureMaxPPMCriteria";
        private const string CRITERIA_LEGSINLOOP = "ClosureMaxNumberLegs";
        private const string CRITERIA_MESSAGE = "ClosureMaxPFCriteria";
    }
}
