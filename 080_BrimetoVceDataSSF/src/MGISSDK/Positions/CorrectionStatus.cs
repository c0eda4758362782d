// The correction state of one GNSS position, as the SDK's position model holds it (SsfBaseReader.GetPositionStatus
// makes it).
namespace Brimeto.MGISSDK.Positions
{
    /// <summary>
    /// The default value has Time.None, Type.Age, Source.Unknown and Occupation.LogAndEnd, the
    /// first member of each enum.
    /// </summary>
    public struct CorrectionStatus
    {
        public enum Time { None, Current, Age }

        public enum Type
        {
            Age,
            LBand_RangeAndValidity_Forward,
            LBand_RangeAndValidity_Backward,
            XFillValiditity_Forward,
            XFillValiditity_Backward
        }

        public enum Source { Unknown, External, WAAS, VSS }

        public enum Occupation { LogAndEnd, StartAndEnd }

        /// <summary>
        /// default(Type) is Age, the first member, so this gives Age, Unknown and LogAndEnd.
        /// </summary>
        public CorrectionStatus(Time time) : this(time, default(Type), Source.Unknown, Occupation.LogAndEnd) { }

        public CorrectionStatus(Time time, Type type, Source source, Occupation occupation)
        {
            CorrectionTime = time;
            CorrectionType = type;
            CorrectionSource = source;
            CorrectionOccupation = occupation;
        }

        public Time CorrectionTime { get; }
        public Type CorrectionType { get; }
        public Source CorrectionSource { get; }
        public Occupation CorrectionOccupation { get; }
    }
}
