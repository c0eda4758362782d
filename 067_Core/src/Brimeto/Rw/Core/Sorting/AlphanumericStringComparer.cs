using System;
using System.Collections.Generic;

namespace Brimeto.Rw.Core.Sorting
{
    public class AlphanumericStringComparer: IComparer<string>
    {
        /// <summary>
        /// A null on either side compares as equal to anything, so this is not a consistent total
        /// order when nulls are present.
        /// </summary>
        public int Compare(string x, string y)
        {
            return CompareStrings(x, y);
        }

        /// <summary>
        /// Compare two strings with embedded numbers to sort properly.
        /// </summary>
        /// <param name="first">The first string.</param>
        /// <param name="second">The second string.</param>
        /// <returns>less than zero if first comes before second, sorting alphabetically with ties sorted numerically; 
        /// greater than zero if second comes before first; 
        /// zero if both strings are equal.</returns>
        public static int CompareStrings(string first, string second)
        {
            // These are the easy cases.
            if (first == null || second == null)
            {
                return 0;
            }

            int firstLength = first.Length;
            int secondLength = second.Length;
            int firstIndex = 0;
            int secondIndex = 0;

            while (true)
            {
                // These are some more easy cases.
                if (firstIndex >= firstLength)
                {
                    if (secondIndex >= secondLength)
                    {
                        // The strings are identical.
                        return 0;
                    }
                    // Once one string is used up, the order comes from the whole string lengths,
                    // not from the remaining parts.
                    return firstLength - secondLength;
                }
                if (secondIndex >= secondLength)
                {
                    return firstLength - secondLength;
                }

                // Extract the chunk at the current position.
                // We may have raw letters or and a number sequence.
                char firstChar = first[firstIndex];
                char secondChar = second[secondIndex];

                // The buffer is sized to the whole string and then filled only up to the chunk
                // length. The rest stays '\0' and becomes part of the string that gets compared.
                char[] firstChunk = new char[firstLength];
                int firstChunkLength = 0;
                do
                {
                    firstChunk[firstChunkLength++] = firstChar;
                    firstIndex++;
                    if (firstIndex >= firstLength)
                    {
                        break;
                    }
                    firstChar = first[firstIndex];
                }
                while (char.IsDigit(firstChar) == char.IsDigit(firstChunk[0]));

                char[] secondChunk = new char[secondLength];
                int secondChunkLength = 0;
                do
                {
                    secondChunk[secondChunkLength++] = secondChar;
                    secondIndex++;
                    if (secondIndex >= secondLength)
                    {
                        break;
                    }
                    secondChar = second[secondIndex];
                }
                while (char.IsDigit(secondChar) == char.IsDigit(secondChunk[0]));

                // Do the comparison of the two chunks.
                string firstString = new string(firstChunk);
                string secondString = new string(secondChunk);

                int status;
                // Digit runs compare by value, so "a9" sorts before "a10". Runs too long for Int64
                // fall back to a culture string comparison.
                if (char.IsDigit(firstChunk[0]) && char.IsDigit(secondChunk[0]))
                {
                    Int64 i1;
                    Int64 i2;
                    // Runs that differ only by leading zeros, such as "07" and "7", compare as
                    // equal here.
                    if (Int64.TryParse(firstString, out i1) && Int64.TryParse(secondString, out i2))
                    {
                        status = i1.CompareTo(i2);
                    }
                    else
                    {
                        // Numbers too large to compare as integers - compare as strings.
                        status = String.Compare(firstString, secondString, StringComparison.CurrentCulture);
                    }
                }
                else
                {
                    // Non-numbers - compare as chars.
                    status = String.Compare(firstString, secondString, StringComparison.CurrentCulture);
                }

                // If the strings are not equal, then we know the ordering of the original strings.
                if (status != 0)
                {
                    return status;
                }

                // If the numbers are equal but we ran out of characters to consume for our shorter string,
                // then we know the ordering of the original strings will be determined by length, so break out
                // of the loop.
                if (firstIndex >= firstLength || secondIndex >= secondLength)
                {
                    break;
                }
            }

            // If one string matched all characters in the other string but was shorter,
            // then the given string must come before the other.
            return firstLength - secondLength;
        }
    }
}
