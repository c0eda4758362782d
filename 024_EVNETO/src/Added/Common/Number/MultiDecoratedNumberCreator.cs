using System;
using System.Linq;
using System.Text;

namespace EVNETO.Common.Number
{
    /// <summary>
    /// Makes a run of wire numbers "header + number + footer". Any of the three parts can count
    /// up (a number part by one, a text part by its last letter or digit: A→B, Z→AA, 9→10). The
    /// number is written in base 8, 10 or 16 or as letters (count-up type 0 to 3), as wide as
    /// the first number given. The run starts before its first value: the first Next gives it.
    /// NumUnit is the size of the phase groups the numbers are shown in (-1 for none).
    /// </summary>
    public class MultiDecoratedNumberCreator
    {
        private readonly string _header;
        private readonly string _footer;
        private readonly int _width;
        private readonly long _firstNumber;
        private long _step = -1;

        public MultiDecoratedNumberCreator(string header, string number, string footer, int numUnit)
        {
            _header = header ?? string.Empty;
            _footer = footer ?? string.Empty;
            number = string.IsNullOrEmpty(number) ? "1" : number;
            _width = number.Length;
            _firstNumber = long.Parse(number);
            NumUnit = numUnit;
            IncrementNumber = true;
        }

        public int NumUnit { get; }
        public bool IncrementHeader { get; set; }
        public bool IncrementNumber { get; set; }
        public bool IncrementFooter { get; set; }

        /// <summary>The text parts that count up can be counted (they end with a letter or digit).</summary>
        public bool CountableText
            => (!IncrementHeader || Countable(_header)) && (!IncrementFooter || Countable(_footer));

        private static bool Countable(string text) => text.Length > 0 && char.IsLetterOrDigit(text[text.Length - 1]);

        private long Step => Math.Max(0, _step);

        public void Next()
        {
            _step++;
        }

        public string NextAndGetValue(int countUpType)
        {
            Next();
            return GetCurrentHeaderValue() + FormatNumber(GetCurrentNumber(), countUpType) + GetCurrentFooterValue();
        }

        public int GetCurrentNumber()
        {
            return (int)(IncrementNumber ? _firstNumber + Step : _firstNumber);
        }

        public string GetCurrentNumberValue()
        {
            return GetCurrentNumber().ToString().PadLeft(_width, '0');
        }

        public string GetCurrentHeaderValue()
        {
            return IncrementHeader ? Advance(_header, Step) : _header;
        }

        public string GetCurrentFooterValue()
        {
            return IncrementFooter ? Advance(_footer, Step) : _footer;
        }

        private string FormatNumber(long value, int countUpType)
        {
            switch (countUpType)
            {
                case 0:
                    return Convert.ToString(value, 8).PadLeft(_width, '0');
                case 2:
                    return Convert.ToString(value, 16).ToUpperInvariant().PadLeft(_width, '0');
                case 3:
                    return ToLetters(value);
                default:
                    return value.ToString().PadLeft(_width, '0');
            }
        }

        private static string ToLetters(long value)
        {
            var sb = new StringBuilder();
            while (value > 0)
            {
                value--;
                sb.Insert(0, (char)('A' + value % 26));
                value /= 26;
            }
            return sb.ToString();
        }

        /// <summary>Counts the text's last letter or digit up the given number of times.</summary>
        private static string Advance(string text, long times)
        {
            var chars = text.ToList();
            for (long t = 0; t < times && chars.Count > 0; t++)
            {
                int i = chars.Count - 1;
                while (true)
                {
                    char c = chars[i];
                    if (c == 'z' || c == 'Z' || c == '9')
                    {
                        chars[i] = c == '9' ? '0' : (char)(c - 25);
                        if (i == 0 || !char.IsLetterOrDigit(chars[i - 1]))
                        {
                            chars.Insert(i, c == '9' ? '1' : (char)(c - 25));
                            break;
                        }
                        i--;
                        continue;
                    }
                    if (char.IsLetterOrDigit(c))
                    {
                        chars[i] = (char)(c + 1);
                    }
                    break;
                }
            }
            return new string(chars.ToArray());
        }
    }
}
