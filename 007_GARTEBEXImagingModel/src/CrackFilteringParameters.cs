/*
 * Holds crack filter file paths and their thresholds as two arrays. The copy constructor builds
 * independent arrays, so changing an element of a copy does not affect the source.
 */
namespace GARTEBEX.Imaging.Model
{
    public class CrackFilteringParameters
    {
        public CrackFilteringParameters() { }

        public CrackFilteringParameters(CrackFilteringParameters other)
        {
            DeepCloneMembers(other);
        }

        public string[] CrackFilterFilePath { get; set; }
        public double[] CrackFilterThreshold { get; set; }

        /// <summary>
        /// New arrays of the source's lengths are filled element by element. The strings are
        /// shared, which is harmless because strings are immutable. A null source array leaves this
        /// one null.
        /// </summary>
        private void DeepCloneMembers(CrackFilteringParameters other)
        {
            if (other == null)
            {
                return;
            }
            if(other.CrackFilterFilePath != null)
            {
                this.CrackFilterFilePath = new string[other.CrackFilterFilePath.Length];
                for (int i = 0; i < this.CrackFilterFilePath.Length; i++)
                {
                    this.CrackFilterFilePath[i] = other.CrackFilterFilePath[i];
                }
            }
            if(other.CrackFilterThreshold != null)
            {
                this.CrackFilterThreshold = new double[other.CrackFilterThreshold.Length];
                for (int i = 0; i < this.CrackFilterThreshold.Length; ++i)
                {
                    this.CrackFilterThreshold[i] = other.CrackFilterThreshold[i];
                }
            }
        }
    }
}
