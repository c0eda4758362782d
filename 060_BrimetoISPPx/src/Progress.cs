using System.Runtime.Serialization;


namespace Brimeto.IS.PPx
{
    // -------------------------------------------------------------------------------------------
    //
    /// <summary>
    ///   State and file progress.
    /// </summary>
    // 
    // -------------------------------------------------------------------------------------------
    [DataContract]
    public class Progress
    {
        /// <summary>
        /// Both values stay in 0–100. The setters drop anything larger.
        /// </summary>
        private byte m_OverallProgress;
        private byte m_FileProgress;


        // -------------------------------------------------------------------------------------------
        /// <summary>
        ///  Ctor
        /// </summary>
        // -------------------------------------------------------------------------------------------
        public Progress()
        {
        }


        // -------------------------------------------------------------------------------------------
        /// <summary>
        ///  Ctor
        /// </summary>
        // -------------------------------------------------------------------------------------------
        public Progress(byte overallProgress)
        {
            this.OverallProgress = overallProgress;
        }


        // -------------------------------------------------------------------------------------------
        // Returns the overall progress of order processing (e.g. Decoding: 100%, SignalProcessing: 30%, Reduction: 0%)
        //
        // This is a positive byte value between 0 and 100 and represents the processing percentage of the overall
        // order processing state machine.
        //
        // Since at this point of time processing retention time is within an hour, the maximum ouput of about 
        // 7 samples doesn't justify prediction of remaining time.
        // 
        // Example of a 1 Hz, 1 hour session
        // - overallProgress = OrderState index / MaxOrderState (overall progress)
        // - Decoding percentage/index for 10800 epochs resulting in 18 satellites (i.e. no decompression involved)
        //   (0 epochs => 0%, 10799 epochs => 100%)
        // - SignalProcessing percentage index for 18 satellites (0 satellites => 0%, 17 satellites => 100%)
        // So far the information is pure and allows prediction for remaining time. Furthermore Ephemeris, SinexUpdate, 
        // Calibration, Reduction, and Refinment are designed the same way to reflect each module's accomplishment
        // state. For each 100% per module an interpolation based on the module's OrderState index is applied.
        // - Decoding OrderState = 80%
        // - SignalProcessing OrderState = a whole SignalProcessing percentage belongs to a tenth of the overall percentage domain
        //   Since it is the third step: 20% + 3/7*10%
        // - The signal processing percentage is included: 24.28571 (8/18*3/7*0.1)%
        // - The overall progress result in: 80% + 3/7*10% + 8/18*3/7*0.1 = 84,28571% 
        // -------------------------------------------------------------------------------------------
        [DataMember]
        public byte OverallProgress
        {
            // Values above 100 are ignored and the previous value is kept. The lower bound always
            // holds for a byte.
            get { return m_OverallProgress; }
            set { if (value >= 0 && value <= 100) m_OverallProgress = value; }
        }


        // -------------------------------------------------------------------------------------------
        // Returns the file progress of the processing module being executed (e.g. SignalProcessing: 30%)
        //
        // It is positive byte value between 0 and 100 and indicates the progress per input source.
        // Different executables may have different mechanisms how to calculate this percentage and
        // could also contain information about internal progress.
        // -------------------------------------------------------------------------------------------
        [DataMember]
        public byte FileProgress
        {
            get { return m_FileProgress; }
            // Same rule as OverallProgress: values over 100 are silently dropped, not clamped.
            set { if (value >= 0 && value <= 100) m_FileProgress = value; }
        }
    }
}
