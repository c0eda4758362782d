/*
 * Provides a natural-order string comparison that returns a negative, zero or positive int. Nulls
 * sort last, empty strings sort first, and numeric parts compare by value. SmartCompare tries its
 * rules in order (whole integers, a percentage pattern, then a trailing digit run) and otherwise
 * falls back to a culture-sensitive comparison.
 */
using System;

namespace Brimeto.Sdk.UI
{
    public static class Compare
    {
        public static int SmartCompare(string left, string right)
        {
            if (left == null && right == null)
                return 0;
            // A null sorts after any non-null string, and an empty string sorts before any
            // non-empty one.
            if (left == null && right != null)
                return 1;
            if (right == null)
                return -1;
            if (left.Length < 1)
                return right.Length < 1 ? 0 : -1;
            if (right.Length < 1)
                return 1;
            int iComp;
            // When both strings are integers the difference decides, e.g. "9" vs "10" gives -1.
            if (Int32.TryParse(left, out iComp) && Int32.TryParse(right, out int rComp))
                return iComp - rComp;
            if (left.EndsWith("%"))
            {
                if (right.EndsWith("%"))
                {
                    // For two strings ending in '%', compares the integer segment just before the
                    // last '.' or '-', e.g. "a-10.5%" splits into a, 10 and 5% and yields 10. The
                    // do/while(false) acts as a block that any failed check breaks out of.
                    var delim = new[] { '.', '-' };
                    int lTemp, rTemp;
                    string[] leftSplit, rightSplit;
                    do
                    {
                        leftSplit = left.Split(delim);
                        rightSplit = right.Split(delim);
                        if (leftSplit.Length <= 2)
                            break;
                        if (rightSplit.Length <= 2)
                            break;
                        if (!Int32.TryParse(leftSplit[leftSplit.Length - 2], out lTemp))
                            break;
                        if (!Int32.TryParse(rightSplit[rightSplit.Length - 2], out rTemp))
                            break;
                        return lTemp - rTemp;
                    } while (false);
                }
            }

            if (char.IsNumber(left[left.Length - 1]) && (char.IsNumber(right[right.Length - 1])))
            {
                
                var index = left.Length - 1;
                for (; index >= 0; index--)
                    if (!char.IsNumber(left[index]))
                        break;
                // The loop leaves index on the last non-digit or at -1, so this moves it to the
                // first digit of the trailing run.
                if (index < 0 || !char.IsNumber(left[index]))
                    index++;
                
                var rindex = right.Length - 1;
                for (; rindex >= 0; rindex--)
                    if (!char.IsNumber(right[rindex]))
                        break;

                if (rindex < 0 || !char.IsNumber(right[rindex]))
                    rindex++;

                var sLeft = left.Substring(0, index);
                var sRight = right.Substring(0, rindex);
                var cRes = string.Compare(sLeft, sRight, StringComparison.CurrentCulture);
                if (cRes == 0)
                {
                    var numLeft = left.Substring(index, left.Length - index);
                    var numRight = right.Substring(rindex, right.Length - rindex);

                    // Equal prefixes compare by their trailing numbers, e.g. "item9" vs "item10"
                    // gives 9 - 10 = -1. If either run fails to parse, the final comparison
                    // decides.
                    if (Int32.TryParse(numLeft, out int lvalue))
                        if (Int32.TryParse(numRight, out int rvalue))
                            return lvalue - rvalue;
                }
                else
                  return cRes;
            }

            return string.Compare(left, right, StringComparison.CurrentCulture);

            
        }
    }
}
