using System;
using System.Collections;
using System.Windows.Forms;

namespace Bentley.Markup
    {
    public class Utilities
        {
        /// <summary> Trims quotes from the specified string. </summary>
        public static string TrimQuotes(string str)
            {
            if (string.IsNullOrEmpty(str))
                {
                return str;
                }
            // Strips any mix of double quotes and spaces from both ends only. For example, " my
            // file.dgn " becomes my file.dgn.
            return str.Trim(new char[] { '"', ' ' });
            }

        /// <summary> Parses the specified command line into an array. </summary>
        public static string[] ParseCmdLine(string str)
            {
            if (string.IsNullOrEmpty(str))
                {
                // Null or empty input yields an empty array, never null.
                return new string[0];
                }
            int fileEnd = str.Trim().IndexOf(" ");
            if (fileEnd == -1)
                {//there is only one item in the command line
                // With no space, the whole string is a single item with quotes and spaces trimmed.
                return new string[] { TrimQuotes(str) };
                }
            //find first qualified space character
            int quoteSkipPos = 0;
            int len = str.Length;
            ArrayList cmdLineArgs = new ArrayList();
            while (len > 0)
                {
                //look for opening quote
                if ('"' == str[0])
                    {
                    // A quoted item runs to its closing quote. Quotes preceded by a backslash are
                    // skipped, so spaces inside the quotes do not split the item.
                    quoteSkipPos = str.IndexOf("\"", 1, str.Length - 1);
                    //an escaped quote does not close the item; need to look for next one
                    while (quoteSkipPos > 0 && '\\' == str[quoteSkipPos - 1])
                        {
                        int nextQuotePos = str.IndexOf("\"", quoteSkipPos + 1, str.Length - quoteSkipPos - 1);
                        //with no later quote, a quote after a trailing backslash closes the item
                        if (nextQuotePos == -1)
                            break;
                        quoteSkipPos = nextQuotePos;
                        }
                    //an unclosed quote runs to the end of the string
                    if (quoteSkipPos == -1)
                        quoteSkipPos = str.Length - 1;
                    // The cut falls just past the closing quote. For "a b" c, quoteSkipPos is 4
                    // and fileEnd is 5, giving the items a b and c.
                    fileEnd = (quoteSkipPos + 1);
                    }
                //extract first item from string
                String cmdLineArg = str.Substring(0, fileEnd);
                //after extraction, update len and str
                len = len - fileEnd;
                // The remainder is trimmed so that the next item starts at index 0, which the
                // opening-quote check relies on.
                str = str.Substring(fileEnd, len).Trim();
                cmdLineArgs.Add(TrimQuotes(cmdLineArg));
                //update len; add only if no more spaces follow; ignore last trailing space
                len = str.Length;
                fileEnd = str.IndexOf(" ");
                if (fileEnd == -1)
                    {//there are no more spaces
                    string cmdLineNextArg = TrimQuotes(str);
                    // A final item that is empty after trimming is dropped.
                    if (cmdLineNextArg.Length > 0)
                        cmdLineArgs.Add(cmdLineNextArg);
                    break;
                    }
                }
            // ToArray with a String element type produces a string[], so the cast succeeds.
            return (string[])cmdLineArgs.ToArray(Type.GetType("System.String"));
            }

        /// <summary> Displays the wait cursor. </summary>
        public static void BeginWaitCursor()
            {
            Cursor.Current = Cursors.WaitCursor;
            }
        /// <summary> Displays the default cursor. </summary>
        public static void EndWaitCursor()
            {
            Cursor.Current = Cursors.Default;
            }
        }
    }
