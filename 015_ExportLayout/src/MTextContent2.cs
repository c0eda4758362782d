/*
 * Strips inline formatting codes from text content and splits it into paragraphs of plain text
 * chunks in a single pass over the characters. A backslash sets the escaping flag, and the letter
 * after it picks the code. A code that takes an argument turns on skip mode, and characters are
 * then dropped until a semicolon. The \S code sets owOrU so the next '#', '/' or '^' splits its
 * two parts. Each code or unescaped brace ends the current chunk, and \P ends the current
 * paragraph.
 */
using System.Collections.Generic;

namespace ExportLayout
{
    internal static class MTextContent
    {
        /// <summary>
        /// For "ab\Pcd" this returns two paragraphs with chunks "ab" and "cd". For "\H2.5x;Text",
        /// '2.5x' is skipped as the argument and the result is one chunk "Text".
        /// </summary>
        internal static List<MTextParagraph> GetParagraphs(string content)
        {
            var result = new List<MTextParagraph>();

            // Null or empty content gives an empty list, never null.
            if (string.IsNullOrEmpty(content))
                return new List<MTextParagraph>();

            // Set by one backslash and cleared by most of the cases it changes, so it acts on the
            // next character.
            bool escaping = false;
            // Set by \S and cleared by the first '#', '/' or '^' that follows, which ends the
            // first part without being kept.
            bool owOrU = false;
            // While true, ordinary characters and the letters above are dropped as the argument of
            // a code.
            bool fHTAQCW = false;
            var chars = new List<char>();
            // Counts open codes so that only the ';' closing the outermost one ends skip mode.
            var formatCharsStack = new Stack<char>();
            var paragraph = new MTextParagraph();
            foreach (var c in content)
            {
                switch(c)
                {
                    case '{':
                    case '}':
                        // braces are escapeable
                        if(escaping)
                        {
                            chars.Add(c);
                            escaping = false;
                        }
                        else
                        {
                            // braces would make the contents unreadable
                            AddChunk(chars, paragraph);
                            // The buffer is cleared after each chunk is added, so text on either
                            // side of a brace becomes separate chunks.
                            chars.Clear();
                        }
                        break;
                    case '\\':
                        // escape character is special character, in case there are multiple, all escapes the following
                        if (escaping)
                        {
                            // A double backslash becomes one literal backslash.
                            chars.Add('\\');
                            escaping = false;
                        }
                        else
                        {
                            escaping = true;
                        }
                        break;
                    case 'K':
                    case 'L':
                    case 'O':
                    case 'k':
                    case 'l':
                    case 'o':
                        // administers text decorations (strike, underline, overline) these are disregarded
                        if (escaping)
                        {
                            // The code letter itself is dropped, and text on either side ends up
                            // in separate chunks.
                            AddChunk(chars, paragraph);
                            chars.Clear();
                            escaping = false;
                        }
                        else if (!fHTAQCW)
                        {
                            chars.Add(c);
                        }
                        break;
                    case '~':
                        // handles non break spaces (these should not be dropped)
                        if (escaping)
                        {
                            // An escaped '~' becomes a plain space, while an unescaped one is kept
                            // as is.
                            chars.Add(' ');
                            escaping = false;
                        }
                        else
                        {
                            chars.Add(c);
                        }
                        break;
                    case 'S':
                        if (escaping)
                        {
                            AddChunk(chars, paragraph);
                            chars.Clear();
                            // stacks may be nested
                            owOrU = true;
                            escaping = false;
                            // Pushed so that the ';' ending the stack pops it. For "\S1/2;", "1"
                            // and "2" become separate chunks, and the '/' is dropped.
                            formatCharsStack.Push(c);
                        }
                        else
                        {
                            chars.Add(c);
                        }
                        break;
                    case '#':
                    case '/':
                    case '^':
                        if(owOrU)
                        {
                            AddChunk(chars, paragraph);
                            chars.Clear();
                            owOrU = false;
                        }
                        else
                        {
                            chars.Add(c);
                        }
                        break;
                    case 'A':
                    case 'C':
                    case 'F':
                    case 'H':
                    case 'Q':
                    case 'T':
                    case 'W':
                        if (escaping)
                        {
                            AddChunk(chars, paragraph);
                            chars.Clear();
                            escaping = false;
                            formatCharsStack.Push(c);
                            // Characters from here until the matching ';' are not added.
                            fHTAQCW = true;
                        }
                        else if (fHTAQCW)
                        {
                            // we don't consider args for F; it should be handled along with the contents
                            continue;
                        }
                        else
                        {
                            chars.Add(c);
                        }
                        break;
                    case 'P':
                        if (escaping)
                        {
                            AddChunk(chars, paragraph);
                            chars.Clear();
                            escaping = false;
                            // A paragraph is added even with no chunks, so "\P\P" yields an empty
                            // paragraph between the two.
                            result.Add(paragraph);
                            paragraph = new MTextParagraph();
                        }
                        else if (fHTAQCW)
                        {
                            // just skip
                            continue;
                        }
                        else
                        {
                            chars.Add(c);
                        }
                        break;
                    case ';':
                        // A ';' with no open code is kept as text.
                        if(formatCharsStack.Count > 0)
                        {
                            formatCharsStack.Pop();
                            // formatting may be nested, escape only on first
                            if (formatCharsStack.Count < 1)
                            {
                                fHTAQCW = false;
                            }
                        }
                        else
                        {
                            chars.Add(c);
                        }
                        break;
                    default:
                        if (!fHTAQCW)
                        {
                            chars.Add(c);
                        }
                        break;
                }
            }
            // Flushes text left over after the last code.
            AddChunk(chars, paragraph);
            // A trailing \P therefore adds no empty final paragraph.
            if (paragraph.Chunks.Count > 0)
            {
                result.Add(paragraph);
            }
            return result;
        }

        /// <summary>
        /// Joins the buffered characters into one string and does nothing when the buffer is empty.
        /// </summary>
        private static void AddChunk(List<char> chars, MTextParagraph paragraph)
        {
            if (chars.Count > 0)
            {
                var chunk = string.Join("", chars);
                paragraph.Add(chunk);
            }
        }
    }

    /// <summary>
    /// One paragraph as an ordered list of text chunks.
    /// </summary>
    internal class MTextParagraph
    {
        private List<string> _chunks;

        internal List<string> Chunks { get { return _chunks; } }
        /// <summary>
        /// Chunks are joined with no separator.
        /// </summary>
        internal string Text { get { return string.Join("", _chunks); } }

        internal MTextParagraph()
        {
            _chunks = new List<string>();
        }

        internal void Add(string chunk)
        {
            // Chunks that fail the IsNotEmpty check are not stored.
            if (!chunk.IsNotEmpty())
            {
                return;
            }
            _chunks.Add(chunk);
        }
    }
}
