namespace SetOperators.Units {
    public sealed partial class SetOperators {
        static SetOperators() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SetOperators).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            InitialiseSetOperators();
        }
        /// <summary>
        /// Counts set bits in a set held as bytes, ASetSize bytes long.
        /// </summary>
        public static byte NumberOfItemsInSet([System.Runtime.InteropServices.In] object ASet, [System.Runtime.InteropServices.In] int ASetSize) {
            int lastIndex, index;
            byte count = 0;
            int firstIndex = 0;
            // Bit indices run from 0 to ASetSize*8 - 1, covering each bit of every byte.
            lastIndex = (ASetSize << 3) - 1;
            index = firstIndex;
            // A size of zero tests no index; the count is a byte, so more than 255 members
            // wraps around.
            if (lastIndex >= index) {
                lastIndex++;
                do {
                    if (Borland.Delphi.Units.System.__n46ad78fe9814556cf167f535(ASet as byte[], index, 32)) {
                        count++;
                    }
                    index++;
                } while (index != lastIndex);
            }
            return count;
        }
        public static void InitialiseSetOperators() {
        }
    }
}
