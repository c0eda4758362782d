namespace Brimeto.Vce.InSphere.Reports
{
    public partial class SCQIRTReport
    {
        private partial class HeaderSection
        {
            // The character the section keys are split at (HeaderSection.Write reads it; no file declared it).
            private static readonly char[] Seperator = { '.' };
        }
    }
}
