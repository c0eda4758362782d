namespace SetOperators.Units
{
    public sealed partial class SetOperators
    {
        /// <summary>
        /// The bits of a set held either as bytes or as a flags enum value: bit N is element N.
        /// </summary>
        private static bool InSet(object ASet, int Element, int ASetSize)
        {
            byte[] bytes = ASet as byte[];
            if (bytes != null)
                return Borland.Delphi.Units.System.__n46ad78fe9814556cf167f535(bytes, Element, ASetSize);
            ulong bits = System.Convert.ToUInt64(ASet);
            return Element < 64 && (bits & (1UL << Element)) != 0;
        }

        /// <summary>
        /// The smallest element in a set of ASetSize bytes; 0 for an empty set.
        /// </summary>
        public static byte LowestValueInSet(object ASet, int ASetSize)
        {
            for (int element = 0; element < ASetSize * 8; element++)
                if (InSet(ASet, element, ASetSize))
                    return (byte)element;
            return 0;
        }

        /// <summary>
        /// The largest element in a set of ASetSize bytes; 0 for an empty set.
        /// </summary>
        public static byte HighestValueInSet(object ASet, int ASetSize)
        {
            for (int element = ASetSize * 8 - 1; element >= 0; element--)
                if (InSet(ASet, element, ASetSize))
                    return (byte)element;
            return 0;
        }
    }
}
