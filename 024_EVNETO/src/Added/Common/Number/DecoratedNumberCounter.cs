using System.Text.RegularExpressions;

namespace EVNETO.Common.Number
{
    /// <summary>
    /// A text made of a header, a number and a footer ("TB-012A"): the number can be counted up,
    /// keeping its width.
    /// </summary>
    public class DecoratedNumberCounter
    {
        private static readonly Regex Pattern = new Regex(@"^(?<h>.*?)(?<n>[0-9]+)(?<f>[^0-9]*)$");

        private DecoratedNumberCounter(string raw)
        {
            RawText = raw ?? string.Empty;
        }

        public string RawText { get; }
        public string Header { get; private set; }
        public string Number { get; private set; }
        public string Footer { get; private set; }

        /// <summary>The text holds a number.</summary>
        public bool IsCountable => Number != null;

        public static DecoratedNumberCounter Parse(string text)
        {
            var counter = new DecoratedNumberCounter(text);
            var m = Pattern.Match(counter.RawText);
            if (m.Success)
            {
                counter.Header = m.Groups["h"].Value;
                counter.Number = m.Groups["n"].Value;
                counter.Footer = m.Groups["f"].Value;
            }
            return counter;
        }

        /// <summary>The number's value (0 when there is none; long so that long runs of digits fit).</summary>
        public decimal GetCurrentValue()
        {
            return IsCountable ? decimal.Parse(Number) : 0;
        }

        /// <summary>The text with the number one higher (same width at least), or the text itself.</summary>
        public string GetNext(bool countUp)
        {
            if (!countUp || !IsCountable)
            {
                return RawText;
            }
            var next = (GetCurrentValue() + 1).ToString().PadLeft(Number.Length, '0');
            return Header + next + Footer;
        }
    }
}
